using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Threading;

namespace KCF600.Tests
{
    /// <summary>
    /// The stand-in KC600 (stubs/KC600Device) started on a loopback address for one test, with its
    /// own state folder; state.txt there tells what the device holds.
    /// </summary>
    public sealed class Device : IDisposable
    {
        private static readonly string Exe = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory,
            "..", "..", "..", "..", "..", "stubs", "KC600Device", "bin", "Debug", "net48", "KC600Device.exe"));

        public readonly string StateDir = Path.Combine(Path.GetTempPath(), "kc600dev-" + Guid.NewGuid().ToString("N").Substring(0, 8));
        private readonly Process process;

        /// <param name="busyPolls">How many 02 polls after each 01 the device answers "not yet".</param>
        public Device(string address = "127.0.0.1", int busyPolls = 0)
        {
            process = Process.Start(new ProcessStartInfo("mono", "\"" + Exe + "\" " + address + " " + StateDir + " " + busyPolls)
            {
                UseShellExecute = false,
                RedirectStandardOutput = true
            });
            process.OutputDataReceived += (s, e) => { };
            process.BeginOutputReadLine();
            for (int i = 0; i < 100; i++)
            {
                if (process.HasExited)
                    throw new InvalidOperationException("the stand-in device stopped (its ports taken?)");
                try
                {
                    using (new TcpClient(address, 8080))
                        return;
                }
                catch (SocketException)
                {
                    Thread.Sleep(100);
                }
            }
            throw new InvalidOperationException("the stand-in device did not start");
        }

        public string State => File.ReadAllText(Path.Combine(StateDir, "state.txt"));

        /// <summary>One line of state.txt without its kind ("clock", "zone", "lightLevels"...).</summary>
        public string StateLine(string kind)
        {
            return File.ReadAllLines(Path.Combine(StateDir, "state.txt")).First(l => l.StartsWith(kind + " ")).Substring(kind.Length + 1);
        }

        public void Dispose()
        {
            if (!process.HasExited)
                process.Kill();
            process.WaitForExit();
        }
    }
}
