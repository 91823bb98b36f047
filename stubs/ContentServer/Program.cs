// Stand-in for the app maker's content servers (calc-data, content and update hosts): an HTTPS proxy on
// 127.0.0.1 that answers every host from a local folder, with certificates from a CA it makes at start.
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Net;
using System.Net.Security;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace ContentServer
{
    public sealed class Server : IDisposable
    {
        private readonly TcpListener listener;
        // one CA per process: .NET caches the trusted certificates of SSL_CERT_FILE once read
        private static readonly X509Certificate2 ca = MakeCa();
        private static readonly ConcurrentDictionary<string, X509Certificate2> certs = new ConcurrentDictionary<string, X509Certificate2>();
        private readonly ConcurrentDictionary<TcpClient, bool> clients = new ConcurrentDictionary<TcpClient, bool>();

        public string Folder { get; }
        public string CaPath { get; }
        public int Port => ((IPEndPoint)listener.LocalEndpoint).Port;

        public static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 8443;
            string folder = args.Length > 1 ? args[1] : Path.Combine(AppContext.BaseDirectory, "www");
            string caPath = args.Length > 2 ? args[2] : Path.Combine(Path.GetTempPath(), "contentserver-ca.pem");
            using Server server = Start(folder, port, caPath);
            Console.WriteLine("ContentServer serving " + server.Folder + " on port " + server.Port);
            Console.WriteLine("https_proxy=http://127.0.0.1:" + server.Port + " SSL_CERT_FILE=" + server.CaPath);
            Thread.Sleep(Timeout.Infinite);
        }

        // port 0 takes a free port (see Port); the CA certificate (no key) is written to caPath as PEM
        public static Server Start(string folder, int port, string caPath)
        {
            Server server = new Server(folder, port, caPath);
            server.listener.Start();
            Task.Run(server.Accept);
            return server;
        }

        private Server(string folder, int port, string caPath)
        {
            Folder = Path.GetFullPath(folder);
            CaPath = caPath;
            listener = new TcpListener(IPAddress.Loopback, port);
            File.WriteAllText(caPath, ca.ExportCertificatePem());
        }

        private static X509Certificate2 MakeCa()
        {
            CertificateRequest req = new CertificateRequest("CN=ContentServer Test CA", ECDsa.Create(ECCurve.NamedCurves.nistP256), HashAlgorithmName.SHA256);
            req.CertificateExtensions.Add(new X509BasicConstraintsExtension(true, false, 0, true));
            req.CertificateExtensions.Add(new X509KeyUsageExtension(X509KeyUsageFlags.KeyCertSign | X509KeyUsageFlags.CrlSign, true));
            req.CertificateExtensions.Add(new X509SubjectKeyIdentifierExtension(req.PublicKey, false));
            return req.CreateSelfSigned(DateTimeOffset.UtcNow.AddDays(-1), DateTimeOffset.UtcNow.AddYears(1));
        }

        private static X509Certificate2 CertFor(string host)
        {
            return certs.GetOrAdd(host, h =>
            {
                ECDsa key = ECDsa.Create(ECCurve.NamedCurves.nistP256);
                CertificateRequest req = new CertificateRequest("CN=" + h, key, HashAlgorithmName.SHA256);
                SubjectAlternativeNameBuilder san = new SubjectAlternativeNameBuilder();
                san.AddDnsName(h);
                req.CertificateExtensions.Add(san.Build());
                req.CertificateExtensions.Add(new X509EnhancedKeyUsageExtension(new OidCollection { new Oid("1.3.6.1.5.5.7.3.1") }, false));
                req.CertificateExtensions.Add(X509AuthorityKeyIdentifierExtension.CreateFromCertificate(ca, true, false));
                byte[] serial = RandomNumberGenerator.GetBytes(8);
                serial[0] &= 0x7F;
                using X509Certificate2 cert = req.Create(ca, DateTimeOffset.UtcNow.AddDays(-1), DateTimeOffset.UtcNow.AddMonths(6), serial);
                return cert.CopyWithPrivateKey(key);
            });
        }

        private async Task Accept()
        {
            while (true)
            {
                TcpClient client;
                try { client = await listener.AcceptTcpClientAsync(); }
                catch (Exception) { return; }
                clients[client] = true;
                _ = Task.Run(() =>
                {
                    try { Serve(client.GetStream()); }
                    catch (Exception) { }
                    clients.TryRemove(client, out _);
                    client.Dispose();
                });
            }
        }

        // CONNECT host:port opens a TLS tunnel for that host; then (or directly) GET requests, kept alive
        private void Serve(Stream stream)
        {
            string line = ReadLine(stream);
            if (line != null && line.StartsWith("CONNECT "))
            {
                ReadHeaders(stream);
                Write(stream, "HTTP/1.1 200 Connection Established\r\n\r\n");
                SslStream ssl = new SslStream(stream);
                ssl.AuthenticateAsServer(CertFor(line.Split(' ')[1].Split(':')[0]));
                stream = ssl;
                line = ReadLine(stream);
            }
            while (!string.IsNullOrEmpty(line))
            {
                bool close = ReadHeaders(stream) || line.EndsWith("HTTP/1.0");
                string path = Uri.UnescapeDataString(new Uri(new Uri("http://localhost"), line.Split(' ')[1]).AbsolutePath);
                string file = Path.GetFullPath(Path.Combine(Folder, path.TrimStart('/')));
                bool found = file.StartsWith(Folder + Path.DirectorySeparatorChar) && File.Exists(file);
                byte[] body = found ? File.ReadAllBytes(file) : Encoding.ASCII.GetBytes("not found");
                string type = file.EndsWith(".json") ? "application/json" : "text/html; charset=utf-8";
                Write(stream, (found ? "HTTP/1.1 200 OK" : "HTTP/1.1 404 Not Found") + "\r\nContent-Type: " + type + "\r\nContent-Length: " + body.Length
                    + "\r\nConnection: " + (close ? "close" : "keep-alive") + "\r\n\r\n");
                stream.Write(body);
                stream.Flush();
                line = close ? null : ReadLine(stream);
            }
        }

        // reads the header lines up to the blank line; true when the client asks to close
        private static bool ReadHeaders(Stream stream)
        {
            bool close = false;
            string header;
            while (!string.IsNullOrEmpty(header = ReadLine(stream)))
            {
                close |= header.Equals("Connection: close", StringComparison.OrdinalIgnoreCase);
            }
            return close;
        }

        private static string ReadLine(Stream stream)
        {
            StringBuilder sb = new StringBuilder();
            int b;
            while ((b = stream.ReadByte()) >= 0 && b != '\n')
            {
                if (b != '\r') sb.Append((char)b);
            }
            return b < 0 && sb.Length == 0 ? null : sb.ToString();
        }

        private static void Write(Stream stream, string text)
        {
            stream.Write(Encoding.ASCII.GetBytes(text));
        }

        public void Dispose()
        {
            listener.Stop();
            foreach (TcpClient client in clients.Keys) client.Dispose();
        }
    }
}
