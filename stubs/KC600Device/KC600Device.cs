// A plain stand-in for a KC600 controller (a device), for tries and tests. It answers the commands
// of shared/DEVICE.md on TCP 8080 and serves its files over FTP (port 21, see FtpServer.cs),
// computing each reply from its own state.
// Usage: mono KC600Device.exe [listen address, default 127.0.0.1] [state folder] [busy polls]
// Busy polls (default 0): how many 02 polls after each 01 are answered "not yet" (0x01).
// The state folder (default <temp>/KC600Device_<address>) holds cfgCurrent.xml (the sample
// KC600_1001.xml with <ipAddr> set to the listen address, at each start), the files uploaded to
// it, log.txt and state.txt, which is rewritten after each command. Every command and its reply
// are printed on stdout.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Xml;

namespace KC600Device
{
    class Program
    {
        static void Main(string[] args)
        {
            string address = args.Length > 0 ? args[0] : "127.0.0.1";
            string folder = args.Length > 1 ? args[1] : Path.Combine(Path.GetTempPath(), "KC600Device_" + address);
            IPAddress ip = IPAddress.Parse(address);
            Device device = new Device(address, folder) { BusyPolls = args.Length > 2 ? int.Parse(args[2]) : 0 };

            new FtpServer(device, ip).Start();
            TcpListener listener = new TcpListener(ip, 8080);
            listener.Start();
            Console.WriteLine("KC600 stand-in on " + address + " (TCP 8080, FTP 21), state in " + folder);
            while (true)
            {
                Socket socket = listener.AcceptSocket();
                new Thread(() => device.Serve(socket)) { IsBackground = true }.Start();
            }
        }
    }

    /// <summary>One BACnet object of the configuration (or a hardware input) and its present value.</summary>
    class Point
    {
        public int Instance;
        public int Value;
    }

    class Device
    {
        // The zones the program sends with "dt" (Util.timeZones, without its repeats).
        static readonly string[] TimeZones =
        {
            "NST03:30NDT02:30,M3.2.0/00:01,M11.1.0/00:01", "AST04ADT03,M3.2.0/2,M11.1.0/2",
            "EST05EDT04,M3.2.0/2,M11.1.0/2", "CST06CDT05,M3.2.0/2,M11.1.0/2", "MST07MDT6,M3.2.0/2,M11.1.0/2",
            "CST06", "PST08PDT07,M3.2.0/2,M11.1.0/2", "MST07MDT06,M3.2.0/2,M11.1.0/2", "MST07",
            "AKST09AKDT08,M3.2.0/2,M11.1.0/2", "usae10usad09,M3.2.0/2,M11.1.0/2", "HST10"
        };

        public readonly string Folder;
        readonly string address;
        // Root and section names of the sample: an upload must have them to be a configuration.
        readonly string rootName;
        readonly string[] sectionNames;

        // Session flags: 01 prepares the download, 04 checks the upload, 08 applies the update.
        bool prepared, uploadChecked, updateOk;
        // The 02 polls answered "not yet" after each 01 (command line), and those left now.
        public int BusyPolls;
        int busyLeft;
        TimeSpan clockOffset = TimeSpan.Zero;
        string zone = "EST05EDT04,M3.2.0/2,M11.1.0/2";

        // Modbus cards (ID -> type) and the objects of the current configuration, in file order.
        Dictionary<int, string> cards;
        List<Point> inputs, kamInputs, outputs, lamps, scenes, setpoints, lightLevels;

        public Device(string address, string folder)
        {
            this.address = address;
            Folder = folder;
            Directory.CreateDirectory(folder);

            XmlDocument sample = new XmlDocument { PreserveWhitespace = true };
            sample.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "KC600_1001.xml"));
            rootName = sample.DocumentElement.Name;
            sectionNames = sample.DocumentElement.ChildNodes.OfType<XmlElement>().Select(e => e.Name).ToArray();
            sample.SelectSingleNode("//ipAddr").InnerText = address;
            sample.Save(FilePath("cfgCurrent.xml"));
            foreach (string old in new[] { "cfgDownloaded.xml", "AppKC600.zip", "log.txt" })
            {
                File.Delete(FilePath(old));
            }
            LoadConfig(FilePath("cfgCurrent.xml"), true);
            WriteState();
        }

        public string FilePath(string name)
        {
            return Path.Combine(Folder, name);
        }

        /// <summary>One TCP 8080 session: each receive is one command, each reply one write.</summary>
        public void Serve(Socket socket)
        {
            string who = "8080 " + socket.RemoteEndPoint;
            byte[] buffer = new byte[256];
            try
            {
                int count;
                while ((count = socket.Receive(buffer)) > 0)
                {
                    byte[] command = buffer.Take(count).ToArray();
                    byte[] reply;
                    lock (this)
                    {
                        reply = Handle(command);
                        WriteState();
                    }
                    Console.WriteLine(who + " < " + Show(command) + "  > " + (reply == null ? "(no reply)" : Show(reply)));
                    if (reply != null && reply.Length > 0)
                    {
                        socket.Send(reply);
                    }
                }
            }
            catch (SocketException)
            {
            }
            catch (Exception e)
            {
                Console.WriteLine(who + " " + e);
            }
            socket.Close();
        }

        /// <summary>Called by the FTP server once a file is stored.</summary>
        public void Stored(string name, long size)
        {
            lock (this)
            {
                Console.WriteLine("stored " + name + ", " + size + " bytes");
                WriteState();
            }
        }

        /// <summary>The reply to one command, null for the commands that have none.</summary>
        byte[] Handle(byte[] c)
        {
            string text = Encoding.ASCII.GetString(c);
            if (c.Length == 1)
            {
                switch (c[0])
                {
                    case 0x01: prepared = true; busyLeft = BusyPolls; return null;
                    case 0x02: return new byte[] { (byte)(prepared && busyLeft-- <= 0 ? 0x02 : 0x01) };
                    case 0x03: prepared = false; return null;
                    case 0x07:
                        File.Delete(FilePath("cfgDownloaded.xml"));
                        uploadChecked = false;
                        return null;
                    case 0x04: uploadChecked = LoadConfig(FilePath("cfgDownloaded.xml"), false); return null;
                    case 0x05: return new byte[] { (byte)(ApplyUpload() ? 0x05 : 0x00) };
                    case 0x08: Update(); return null;
                    case (byte)'l': return new byte[] { (byte)(updateOk ? 0x00 : 0x01) };
                }
            }
            else if (text.StartsWith("read ") && c.Length >= 10)
            {
                return Read(text.Substring(5, 2), text.Substring(8));
            }
            else if (text.StartsWith("so ") && c.Length == 9)
            {
                Point output = Find(outputs, text.Substring(3, 4));
                if (output != null && (text[8] == '0' || text[8] == '1'))
                {
                    output.Value = text[8] - '0';
                    return new byte[] { 0x01 };
                }
            }
            else if (text.StartsWith("ao ") && c.Length == 6)
            {
                return Set(lamps, 30000 + c[3], c[5], 0, 200);
            }
            else if (text.StartsWith("co ") && c.Length == 6)
            {
                return Set(scenes, 31000 + c[3], c[5], 1, 255);
            }
            else if (text.StartsWith("bo ") && c.Length == 7)
            {
                return Set(setpoints, 32000 + c[3], (c[5] << 8) | c[6], 0, 65000);
            }
            else if (text.StartsWith("dt "))
            {
                return new byte[] { (byte)(SetClock(text.Substring(3)) ? 0x01 : 0x00) };
            }
            return new byte[] { 0x00 };
        }

        /// <summary>"read KIND NN": the states of card NN (inputs, outputs) or of the controller.</summary>
        byte[] Read(string kind, string card)
        {
            int id;
            if (!int.TryParse(card, out id))
            {
                return new byte[] { 0x00 };
            }
            string type;
            cards.TryGetValue(id, out type);
            if (kind == "in" && (id == 0 || type == "KC621"))
            {
                return Encoding.ASCII.GetBytes(string.Concat(inputs.Where(p => p.Instance / 100 == id).Select(p => p.Value)));
            }
            if (kind == "ou" && (id == 0 || type == "KC631"))
            {
                // The 16 relays of the card, on when a configured output is on.
                return Enumerable.Range(id * 100 + 1, 16).Select(i => (byte)(outputs.Any(p => p.Instance == i && p.Value == 1) ? '1' : '0')).ToArray();
            }
            if (id == 0)
            {
                switch (kind)
                {
                    case "ki": return Encoding.ASCII.GetBytes(kamInputs.Count == 0 ? "2" : string.Concat(kamInputs.Select(p => p.Value)));
                    case "ao": return lamps.Select(p => (byte)p.Value).ToArray();
                    case "sc": return scenes.Select(p => (byte)p.Value).ToArray();
                    case "ls": return setpoints.SelectMany(p => new[] { (byte)(p.Value >> 8), (byte)p.Value }).ToArray();
                    case "ll": return lightLevels.SelectMany(p => new[] { (byte)(p.Value >> 8), (byte)p.Value }).ToArray();
                }
            }
            return new byte[] { 0x00 };
        }

        static Point Find(List<Point> points, string instance)
        {
            int number;
            return int.TryParse(instance, out number) ? points.Find(p => p.Instance == number) : null;
        }

        static byte[] Set(List<Point> points, int instance, int value, int min, int max)
        {
            Point point = points.Find(p => p.Instance == instance);
            if (point == null || value < min || value > max)
            {
                return new byte[] { 0x00 };
            }
            point.Value = value;
            return new byte[] { 0x01 };
        }

        /// <summary>"YYYY-MM-DD HH:MM:SS TZ": sets the clock and the zone when both are valid.</summary>
        bool SetClock(string value)
        {
            DateTime time;
            if (value.Length < 21 || value[19] != ' ' || !TimeZones.Contains(value.Substring(20))
                || !DateTime.TryParseExact(value.Substring(0, 19), "yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture, DateTimeStyles.None, out time))
            {
                return false;
            }
            clockOffset = time - DateTime.Now;
            zone = value.Substring(20);
            return true;
        }

        /// <summary>After 04 found it valid, the upload becomes the configuration.</summary>
        bool ApplyUpload()
        {
            if (!uploadChecked)
            {
                return false;
            }
            uploadChecked = false;
            File.Copy(FilePath("cfgDownloaded.xml"), FilePath("cfgCurrent.xml"), true);
            return LoadConfig(FilePath("cfgCurrent.xml"), true);
        }

        /// <summary>08: "installs" AppKC600.zip when it is a zip file, and logs the result.</summary>
        void Update()
        {
            string zip = FilePath("AppKC600.zip");
            byte[] head = new byte[4];
            if (File.Exists(zip))
            {
                using (FileStream file = File.OpenRead(zip))
                {
                    file.Read(head, 0, 4);
                }
            }
            updateOk = Encoding.ASCII.GetString(head) == "PK\x03\x04";
            File.AppendAllText(FilePath("log.txt"), DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " update with AppKC600.zip ("
                + (File.Exists(zip) ? new FileInfo(zip).Length + " bytes" : "missing") + "): " + (updateOk ? "OK" : "failed, not a zip file") + "\r\n");
        }

        /// <summary>
        /// Reads a configuration file: its root and sections must be those of the sample. With
        /// apply, it becomes the configuration; the objects it keeps keep their values, new ones
        /// start from their relinquish default. Returns false when the file is not a configuration.
        /// </summary>
        bool LoadConfig(string path, bool apply)
        {
            try
            {
                XmlDocument doc = new XmlDocument { XmlResolver = null };
                doc.Load(path);
                if (doc.DocumentElement.Name != rootName || sectionNames.Any(s => doc.DocumentElement[s] == null))
                {
                    return false;
                }
                // Cards are runs of modbusID_READonly, typeOfCardKC6XX_READonly, softVersion_READonly.
                Dictionary<int, string> newCards = new Dictionary<int, string>();
                int cardId = 0;
                string cardType = "";
                foreach (XmlElement e in doc.DocumentElement["kc600modbusCards"].ChildNodes.OfType<XmlElement>())
                {
                    if (e.Name == "modbusID_READonly") cardId = int.Parse(e.InnerText);
                    if (e.Name == "typeOfCardKC6XX_READonly") cardType = e.InnerText;
                    if (e.Name == "softVersion_READonly" && cardId != 0 && cardType != "") newCards[cardId] = cardType;
                }
                // Hardware inputs: 2 on the controller, 16 on each KC621 card; odd ones start on.
                List<Point> newInputs = new List<Point>();
                foreach (int card in new[] { 0 }.Concat(newCards.Where(k => k.Value == "KC621").Select(k => k.Key)))
                {
                    foreach (int i in Enumerable.Range(card * 100 + 1, card == 0 ? 2 : 16))
                    {
                        newInputs.Add(new Point { Instance = i, Value = Old(inputs, i, i % 2) });
                    }
                }
                List<Point> newKam = Points(doc, "kamBinaryInput", kamInputs, (e, n) => (n + 1) % 2);
                List<Point> newOutputs = Points(doc, "bacBinaryOutput", outputs, (e, n) => e["relinquishDefault"].InnerText == "On" ? 1 : 0);
                List<Point> newLamps = Points(doc, "bacLampOutput", lamps, (e, n) => (int)Math.Round(Math.Min(100, Math.Max(0, Number(e))) * 2));
                List<Point> newScenes = Points(doc, "bacSceneOutput", scenes, (e, n) => Math.Max(1, Math.Min(255, (int)Number(e))));
                List<Point> newSetpoints = Points(doc, "bacLuxSetpointOutput", setpoints, (e, n) => Math.Max(0, Math.Min(65000, (int)Number(e))));
                List<Point> newLevels = Points(doc, "bacLuxLevelInput", lightLevels, (e, n) => 300 * (n + 1));
                if (apply)
                {
                    cards = newCards;
                    inputs = newInputs;
                    kamInputs = newKam;
                    outputs = newOutputs;
                    lamps = newLamps;
                    scenes = newScenes;
                    setpoints = newSetpoints;
                    lightLevels = newLevels;
                }
                return true;
            }
            catch (Exception e)
            {
                Console.WriteLine(Path.GetFileName(path) + " is not a configuration: " + e.Message);
                return false;
            }
        }

        /// <summary>The elements named tag in file order, each keeping its old value if it had one.</summary>
        static List<Point> Points(XmlDocument doc, string tag, List<Point> old, Func<XmlElement, int, int> initial)
        {
            List<Point> points = new List<Point>();
            foreach (XmlElement e in doc.GetElementsByTagName(tag))
            {
                int instance = int.Parse(e["instanceNb"].InnerText);
                points.Add(new Point { Instance = instance, Value = Old(old, instance, initial(e, points.Count)) });
            }
            return points;
        }

        static int Old(List<Point> old, int instance, int initial)
        {
            Point point = old == null ? null : old.Find(p => p.Instance == instance);
            return point != null ? point.Value : initial;
        }

        static double Number(XmlElement e)
        {
            double value;
            return e["relinquishDefault"] != null && double.TryParse(e["relinquishDefault"].InnerText, NumberStyles.Float, CultureInfo.InvariantCulture, out value) ? value : 0;
        }

        /// <summary>state.txt: the whole state, one line a kind, "instance=value" in file order.</summary>
        void WriteState()
        {
            string zip = FilePath("AppKC600.zip");
            StringBuilder s = new StringBuilder();
            s.AppendLine("address " + address);
            s.AppendLine("clock " + (DateTime.Now + clockOffset).ToString("yyyy-MM-dd HH:mm:ss"));
            s.AppendLine("zone " + zone);
            s.AppendLine("cards " + string.Join(" ", cards.Select(k => k.Key + "=" + k.Value)));
            s.AppendLine("inputs " + Show(inputs));
            s.AppendLine("kamInputs " + Show(kamInputs));
            s.AppendLine("outputs " + Show(outputs));
            s.AppendLine("lamps " + Show(lamps));
            s.AppendLine("scenes " + Show(scenes));
            s.AppendLine("setpoints " + Show(setpoints));
            s.AppendLine("lightLevels " + Show(lightLevels));
            s.AppendLine("prepared " + prepared + ", uploadChecked " + uploadChecked + ", updateOk " + updateOk);
            s.AppendLine("zip " + (File.Exists(zip) ? new FileInfo(zip).Length : -1));
            File.WriteAllText(FilePath("state.txt"), s.ToString());
        }

        static string Show(List<Point> points)
        {
            return string.Join(" ", points.Select(p => p.Instance + "=" + p.Value));
        }

        /// <summary>Bytes in hex, then as text with the unprintable ones as '.'.</summary>
        static string Show(byte[] bytes)
        {
            return string.Join(" ", bytes.Select(b => b.ToString("X2"))) + " \""
                + new string(bytes.Select(b => b >= 0x20 && b < 0x7F ? (char)b : '.').ToArray()) + "\"";
        }
    }
}
