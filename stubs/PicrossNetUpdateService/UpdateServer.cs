// Stand-in for the PicrossNetUpdate web service (PicrossNetUpdate.asmx), which
// cannot be reached here. A small HTTP server on 127.0.0.1 that answers the
// SOAP 1.1 call GetPack(id, version) of PicrossMobile.PicrossNetServices,
// whether it is reached as a proxy (an absolute URI in the request line) or
// directly. It keeps its own pack folder, Pack beside this program: when the
// asked version is lower than the number in Pack/Version.txt, GetPackResult
// holds a zip of the folder, made at that call; else it is empty. The id is
// read and not checked.
// Start: mono PicrossNetUpdateService.exe PORT
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Xml;
using ICSharpCode.SharpZipLib.Zip;

namespace PicrossNetUpdateService
{
    public class UpdateServer
    {
        private TcpListener listener;
        private string packFolder;

        public UpdateServer(int port, string packFolder)
        {
            this.listener = new TcpListener(IPAddress.Loopback, port);
            this.packFolder = packFolder;
        }

        public int Port
        {
            get
            {
                return ((IPEndPoint)listener.LocalEndpoint).Port;
            }
        }

        public void Start()
        {
            listener.Start();
        }

        public void Stop()
        {
            listener.Stop();
        }

        // answers one call a connection until Stop; under Mono, Stop may end the
        // wait with a SocketException, an ObjectDisposedException or, before the
        // wait, an InvalidOperationException
        public void Run()
        {
            while (true)
            {
                TcpClient client;
                try
                {
                    client = listener.AcceptTcpClient();
                }
                catch (SocketException)
                {
                    return;
                }
                catch (InvalidOperationException)
                {
                    return;
                }
                using (client)
                {
                    try
                    {
                        Answer(client.GetStream());
                    }
                    catch (Exception ex)
                    {
                        Console.WriteLine("Bad request: " + ex.Message);
                    }
                }
            }
        }

        private void Answer(NetworkStream stream)
        {
            int length = 0;
            foreach (string line in ReadHead(stream).Split('\n'))
            {
                int colon = line.IndexOf(':');
                if (colon < 0)
                    continue;
                string name = line.Substring(0, colon).Trim().ToLowerInvariant();
                string value = line.Substring(colon + 1).Trim().ToLowerInvariant();
                if (name == "content-length")
                    length = Convert.ToInt32(value);
                else if (name == "expect" && value == "100-continue")
                    Write(stream, Encoding.ASCII.GetBytes("HTTP/1.1 100 Continue\r\n\r\n"));
            }
            byte[] body = new byte[length];
            for (int read = 0; read < length; )
            {
                int n = stream.Read(body, read, length - read);
                if (n == 0)
                    throw new IOException("connection closed");
                read += n;
            }

            XmlDocument request = new XmlDocument();
            request.Load(new MemoryStream(body));
            XmlNamespaceManager ns = new XmlNamespaceManager(request.NameTable);
            ns.AddNamespace("t", "http://tempuri.org/");
            string id = request.SelectSingleNode("//t:GetPack/t:id", ns).InnerText;
            int version = Convert.ToInt32(request.SelectSingleNode("//t:GetPack/t:version", ns).InnerText);
            int ownVersion = Convert.ToInt32(File.ReadAllText(Path.Combine(packFolder, "Version.txt")).Trim());

            string result = "";
            if (version < ownVersion)
            {
                MemoryStream zip = new MemoryStream();
                new FastZip().CreateZip(zip, packFolder, false, null, null);
                result = Convert.ToBase64String(zip.ToArray());
            }
            Console.WriteLine("GetPack id={0} version={1}: {2}", id, version, result.Length > 0 ? "pack " + ownVersion : "no update");

            byte[] xml = Encoding.UTF8.GetBytes("<?xml version=\"1.0\" encoding=\"utf-8\"?>"
                + "<soap:Envelope xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\"><soap:Body>"
                + "<GetPackResponse xmlns=\"http://tempuri.org/\"><GetPackResult>" + result + "</GetPackResult></GetPackResponse>"
                + "</soap:Body></soap:Envelope>");
            Write(stream, Encoding.ASCII.GetBytes("HTTP/1.1 200 OK\r\nContent-Type: text/xml; charset=utf-8\r\nContent-Length: "
                + xml.Length + "\r\nConnection: close\r\n\r\n"));
            Write(stream, xml);
        }

        // the request line and headers, up to the blank line
        private static string ReadHead(NetworkStream stream)
        {
            StringBuilder head = new StringBuilder();
            while (!head.ToString().EndsWith("\r\n\r\n"))
            {
                int b = stream.ReadByte();
                if (b < 0)
                    throw new IOException("connection closed");
                head.Append((char)b);
            }
            return head.ToString();
        }

        private static void Write(NetworkStream stream, byte[] data)
        {
            stream.Write(data, 0, data.Length);
        }

        static void Main(string[] args)
        {
            string folder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Pack");
            UpdateServer server = new UpdateServer(Convert.ToInt32(args[0]), folder);
            server.Start();
            Console.WriteLine("PicrossNetUpdate stand-in on 127.0.0.1:{0}, pack folder {1}", server.Port, folder);
            server.Run();
        }
    }
}
