// The FTP side of the plain KC600 stand-in (a device, for tries and tests): a minimal server on
// port 21 with the commands the program's FTP client sends (passive mode, binary files), serving
// the device's state folder with the controller's two accounts.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace KC600Device
{
    class FtpServer
    {
        // Account -> password, and the files each account may fetch (RETR) and store (STOR).
        static readonly Dictionary<string, string> Passwords = new Dictionary<string, string> { { "ftp", "ftp" }, { "update", "update" } };
        static readonly Dictionary<string, string[]> Gets = new Dictionary<string, string[]>
        {
            { "ftp", new[] { "cfgCurrent.xml", "cfgDownloaded.xml", "log.txt" } }, { "update", new string[0] }
        };
        static readonly Dictionary<string, string[]> Puts = new Dictionary<string, string[]>
        {
            { "ftp", new[] { "cfgDownloaded.xml" } }, { "update", new[] { "AppKC600.zip" } }
        };

        readonly Device device;
        readonly IPAddress address;

        public FtpServer(Device device, IPAddress address)
        {
            this.device = device;
            this.address = address;
        }

        public void Start()
        {
            TcpListener listener = new TcpListener(address, 21);
            listener.Start();
            new Thread(() =>
            {
                while (true)
                {
                    TcpClient client = listener.AcceptTcpClient();
                    new Thread(() => Session(client)) { IsBackground = true }.Start();
                }
            }) { IsBackground = true }.Start();
        }

        void Session(TcpClient client)
        {
            string who = "21 " + client.Client.RemoteEndPoint;
            string user = null, account = null;
            TcpListener passive = null;
            try
            {
                NetworkStream stream = client.GetStream();
                StreamReader reader = new StreamReader(stream, Encoding.ASCII);
                StreamWriter writer = new StreamWriter(stream, Encoding.ASCII) { NewLine = "\r\n", AutoFlush = true };
                Action<string> reply = text =>
                {
                    Console.WriteLine(who + " > " + text);
                    writer.WriteLine(text);
                };
                reply("220 KC600 stand-in");
                string line;
                while ((line = reader.ReadLine()) != null)
                {
                    Console.WriteLine(who + " < " + line);
                    int space = line.IndexOf(' ');
                    string verb = (space < 0 ? line : line.Substring(0, space)).ToUpperInvariant();
                    string arg = space < 0 ? "" : line.Substring(space + 1);
                    string name = arg.TrimStart('/');
                    if (verb == "USER")
                    {
                        user = arg;
                        account = null;
                        reply("331 Password required");
                    }
                    else if (verb == "PASS")
                    {
                        string password;
                        account = user != null && Passwords.TryGetValue(user, out password) && password == arg ? user : null;
                        reply(account != null ? "230 Logged in" : "530 Login incorrect");
                    }
                    else if (verb == "QUIT")
                    {
                        reply("221 Bye");
                        break;
                    }
                    else if (account == null)
                    {
                        reply("530 Not logged in");
                    }
                    else if (verb == "PWD")
                    {
                        reply("257 \"/\" is the current directory");
                    }
                    else if (verb == "CWD")
                    {
                        reply(name == "" ? "250 OK" : "550 No such directory");
                    }
                    else if (verb == "TYPE" || verb == "NOOP")
                    {
                        reply("200 OK");
                    }
                    else if (verb == "PASV")
                    {
                        if (passive != null)
                        {
                            passive.Stop();
                        }
                        passive = new TcpListener(address, 0);
                        passive.Start();
                        int port = ((IPEndPoint)passive.LocalEndpoint).Port;
                        reply("227 Entering Passive Mode (" + address.ToString().Replace('.', ',') + "," + (port >> 8) + "," + (port & 0xFF) + ")");
                    }
                    else if ((verb == "RETR" && Array.IndexOf(Gets[account], name) >= 0 && File.Exists(device.FilePath(name)))
                        || (verb == "STOR" && Array.IndexOf(Puts[account], name) >= 0))
                    {
                        if (passive == null)
                        {
                            reply("425 Use PASV first");
                            continue;
                        }
                        reply("150 Opening BINARY mode data connection for " + name);
                        long size;
                        using (TcpClient data = passive.AcceptTcpClient())
                        using (FileStream file = verb == "RETR" ? File.OpenRead(device.FilePath(name)) : File.Create(device.FilePath(name)))
                        {
                            if (verb == "RETR")
                            {
                                file.CopyTo(data.GetStream());
                            }
                            else
                            {
                                data.GetStream().CopyTo(file);
                            }
                            size = file.Length;
                        }
                        passive.Stop();
                        passive = null;
                        reply("226 Transfer complete, " + size + " bytes");
                        if (verb == "STOR")
                        {
                            device.Stored(name, size);
                        }
                    }
                    else if (verb == "RETR" || verb == "STOR")
                    {
                        reply("550 " + name + ": not available");
                    }
                    else
                    {
                        reply("502 Command not implemented");
                    }
                }
            }
            catch (Exception e)
            {
                Console.WriteLine(who + " " + e.Message);
            }
            if (passive != null)
            {
                passive.Stop();
            }
            client.Close();
        }
    }
}
