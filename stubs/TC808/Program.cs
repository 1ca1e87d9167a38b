// Stand-in for TC808 Art-Net pixel controllers, which are devices: a bench stand-in, not a firmware.
// It plays one controller for each loopback address on its command line (mono TC808.exe 127.0.0.2
// 127.0.0.3). It listens on 127.255.255.255:12580 for what ArtNetSetting broadcasts and answers
// from each controller's own address:12580; each controller also prints the ArtDmx frames that
// reach its address:6454.
using System;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace TC808
{
    class Controller
    {
        // IP, Mask, SlaveControllerQTY, StartUniverse, Chip, UniverseQTY/Port, UsedPorts, MAC, Firmware
        public string[] Fields;
        public Socket Socket;
    }

    static class Program
    {
        static void Main(string[] args)
        {
            Controller[] controllers = args.Select(address =>
            {
                IPAddress ip = IPAddress.Parse(address);
                byte[] b = ip.GetAddressBytes();
                var controller = new Controller
                {
                    Fields = new[] { address, "255.0.0.0", "1", "1", "WS2811", "170(1U)", "use 8 Ports",
                        string.Format("02-00-{0:X2}-{1:X2}-{2:X2}-{3:X2}", b[0], b[1], b[2], b[3]), "V1.0" },
                    Socket = Bind(new IPEndPoint(ip, 12580)),
                };
                new Thread(() => ListenArtNet(address, Bind(new IPEndPoint(ip, 6454)))) { IsBackground = true }.Start();
                return controller;
            }).ToArray();
            Socket broadcast = Bind(new IPEndPoint(IPAddress.Parse("127.255.255.255"), 12580));
            Console.WriteLine("TC808 stand-in: " + string.Join(" ", args));
            byte[] buffer = new byte[1024];
            while (true)
            {
                EndPoint sender = new IPEndPoint(IPAddress.Any, 0);
                int length = broadcast.ReceiveFrom(buffer, ref sender);
                string message = Encoding.UTF8.GetString(buffer, 0, length);
                string[] fields = message.Split(',');
                if (message == "Search TC808")
                {
                    // The program opens its receive socket only after it has sent.
                    Thread.Sleep(100);
                    foreach (Controller c in controllers)
                        c.Socket.SendTo(Encoding.UTF8.GetBytes(string.Join(",", c.Fields)), sender);
                }
                else if (fields[0] == "Parameter setting" && fields.Length > 9)
                {
                    // Fields 1-10 are the table's columns; field 8 is the origin MAC, field 9 the new one.
                    foreach (Controller c in controllers.Where(c => c.Fields[7] == fields[8]))
                    {
                        Array.Copy(fields, 1, c.Fields, 0, 7);
                        c.Fields[7] = fields[9];
                        Console.WriteLine(c.Socket.LocalEndPoint + " stored " + string.Join(",", c.Fields));
                    }
                }
                else if (fields[0] == "SetAddress")
                {
                    foreach (Controller c in controllers)
                        Console.WriteLine(c.Socket.LocalEndPoint + " encoding " + string.Join(",", fields.Skip(1)));
                }
                else
                {
                    Console.WriteLine("unknown message: " + message);
                }
            }
        }

        static Socket Bind(IPEndPoint endPoint)
        {
            var socket = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
            socket.Bind(endPoint);
            return socket;
        }

        // Prints, for each ArtDmx frame, its universe and the data bytes that are not 0.
        static void ListenArtNet(string address, Socket socket)
        {
            byte[] packet = new byte[1024];
            while (true)
            {
                int length = socket.Receive(packet);
                if (length < 18 || Encoding.ASCII.GetString(packet, 0, 8) != "Art-Net\0" || packet[8] != 0x00 || packet[9] != 0x50)
                {
                    Console.WriteLine(address + " not an ArtDmx packet");
                    continue;
                }
                int universe = packet[14] | packet[15] << 8;
                int dataLength = Math.Min(packet[16] << 8 | packet[17], length - 18);
                var lit = Enumerable.Range(0, dataLength).Where(i => packet[18 + i] != 0).ToArray();
                Console.WriteLine(address + " ArtDmx universe " + universe + ": " + (lit.Length == 0 ? "dark" : "lit " + string.Join(",", lit)));
            }
        }
    }
}
