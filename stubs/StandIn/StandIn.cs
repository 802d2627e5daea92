/*
 * Stand-in web server for the servers that the two programs talk to and that cannot be had here.
 * It listens on 127.0.0.1 only and plays three parts:
 *  - the maker's web sites, reached through the standard http_proxy setting: the map viewer's
 *    connection check (HEAD) and its counter request get a plain answer;
 *  - the maps script address (/maps/api/js), answered with stubs/maps-api.js;
 *  - the photo service: the SOAP API (WMLogin, GetAlbums, GetAlbumURL), the upload session
 *    (/startsession.suup, /uploadimage.suup) and the album pages, with the accounts given at
 *    start and the albums and photos kept in a data folder.
 * Usage: mono StandIn.exe --port N --data DIR --account address:password [--account ...]
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Web;
using System.Xml.Linq;

namespace StandIn
{
    public class Server
    {
        const string NS = "http://www.gallevia.com/externalapi";
        const string SOAP = "http://schemas.xmlsoap.org/soap/envelope/";
        static readonly string[] MakerHosts = { "www.dravonor.example", "support.photo-maps.example" };

        readonly TcpListener listener;
        readonly Dictionary<string, string> accounts;
        readonly string data;
        readonly Dictionary<string, string> authcodes = new Dictionary<string, string>();
        // upload session -> album id, the number of photos received in it and the number expected
        readonly Dictionary<string, long[]> sessions = new Dictionary<string, long[]>();
        readonly object gate = new object();

        public Server(int port, string dataFolder, Dictionary<string, string> accounts)
        {
            this.accounts = accounts;
            data = Path.GetFullPath(dataFolder);
            Directory.CreateDirectory(data);
            listener = new TcpListener(IPAddress.Loopback, port);
        }

        public string Url { get; private set; }

        public static void Main(string[] args)
        {
            int port = 0;
            string folder = "standin-data";
            var users = new Dictionary<string, string>();
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                if (args[i] == "--port") port = int.Parse(args[i + 1]);
                else if (args[i] == "--data") folder = args[i + 1];
                else if (args[i] == "--account")
                {
                    int colon = args[i + 1].IndexOf(':');
                    users[args[i + 1].Substring(0, colon)] = args[i + 1].Substring(colon + 1);
                }
            }
            var server = new Server(port, folder, users);
            server.Start();
            Console.WriteLine("listening on " + server.Url);
            Thread.Sleep(Timeout.Infinite);
        }

        public void Start()
        {
            listener.Start();
            Url = "http://127.0.0.1:" + ((IPEndPoint)listener.LocalEndpoint).Port;
            new Thread(() =>
            {
                while (true)
                {
                    TcpClient client;
                    try { client = listener.AcceptTcpClient(); } catch (Exception) { return; }
                    new Thread(() => Serve(client)) { IsBackground = true }.Start();
                }
            }) { IsBackground = true }.Start();
        }

        public void Stop()
        {
            listener.Stop();
        }

        class Request
        {
            public string Method, Host, Path;
            public Dictionary<string, string> Headers = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            public System.Collections.Specialized.NameValueCollection Query;
            public byte[] Body = new byte[0];
        }

        class Response
        {
            public int Status = 200;
            public string Type = "text/plain; charset=utf-8";
            public byte[] Body = new byte[0];
            public Response(int status, string type, string body) { Status = status; Type = type; Body = Encoding.UTF8.GetBytes(body); }
        }

        void Serve(TcpClient client)
        {
            using (client)
            using (var stream = client.GetStream())
            {
                try
                {
                    var request = Read(stream);
                    if (request == null) return;
                    Response response;
                    try { response = Dispatch(request); }
                    catch (Exception e) { response = new Response(500, "text/plain", e.Message); }
                    var head = string.Format("HTTP/1.1 {0} {1}\r\nContent-Type: {2}\r\nContent-Length: {3}\r\nConnection: close\r\n\r\n",
                        response.Status, response.Status == 200 ? "OK" : "Error", response.Type, response.Body.Length);
                    var bytes = Encoding.ASCII.GetBytes(head);
                    stream.Write(bytes, 0, bytes.Length);
                    if (request.Method != "HEAD") stream.Write(response.Body, 0, response.Body.Length);
                }
                catch (IOException) { }
            }
        }

        static string ReadLine(Stream stream)
        {
            var line = new StringBuilder();
            int b;
            while ((b = stream.ReadByte()) != -1 && b != '\n')
                if (b != '\r') line.Append((char)b);
            return b == -1 && line.Length == 0 ? null : line.ToString();
        }

        static Request Read(Stream stream)
        {
            var first = ReadLine(stream);
            if (string.IsNullOrEmpty(first)) return null;
            var parts = first.Split(' ');
            var request = new Request { Method = parts[0] };
            string line;
            while (!string.IsNullOrEmpty(line = ReadLine(stream)))
            {
                int colon = line.IndexOf(':');
                if (colon > 0) request.Headers[line.Substring(0, colon).Trim()] = line.Substring(colon + 1).Trim();
            }
            // A request sent through the proxy setting carries the absolute address.
            var target = parts[1].StartsWith("http://") ? new Uri(parts[1]) : new Uri("http://" + request.Headers["Host"] + parts[1]);
            request.Host = target.Host;
            request.Path = target.AbsolutePath;
            request.Query = HttpUtility.ParseQueryString(target.Query);
            string expect, length;
            if (request.Headers.TryGetValue("Expect", out expect) && expect.StartsWith("100"))
            {
                var cont = Encoding.ASCII.GetBytes("HTTP/1.1 100 Continue\r\n\r\n");
                stream.Write(cont, 0, cont.Length);
            }
            if (request.Headers.TryGetValue("Content-Length", out length))
            {
                request.Body = new byte[int.Parse(length)];
                for (int read = 0, n; read < request.Body.Length; read += n)
                    if ((n = stream.Read(request.Body, read, request.Body.Length - read)) == 0) throw new IOException("short body");
            }
            return request;
        }

        Response Dispatch(Request request)
        {
            if (MakerHosts.Contains(request.Host))
                return new Response(200, "text/html", "<html><body>" + HttpUtility.HtmlEncode(request.Host + request.Path) + "</body></html>");
            if (request.Path == "/maps/api/js")
                return new Response(200, "text/javascript", File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "maps-api.js")));
            if (request.Host != "127.0.0.1" && request.Host != "localhost")
                return new Response(502, "text/plain", "no route to " + request.Host);
            if (request.Path == "/externalapi" && request.Method == "POST")
                return Soap(request);
            if (request.Path == "/startsession.suup")
                return StartSession(request.Query);
            if (request.Path == "/uploadimage.suup" && request.Method == "POST")
                return UploadImage(request);
            if (request.Path.StartsWith("/album/"))
                return AlbumPage(request.Path.Substring("/album/".Length));
            return new Response(404, "text/plain", "not found: " + request.Path);
        }

        // ---- photo service: accounts, albums ----

        string Account(string authcode)
        {
            lock (gate)
            {
                string user;
                return authcode != null && authcodes.TryGetValue(authcode, out user) ? user : null;
            }
        }

        string AlbumFolder(long id)
        {
            return Path.Combine(data, id.ToString(CultureInfo.InvariantCulture));
        }

        // Each album is a folder named by its id, holding owner.txt, caption.txt and the photos.
        IEnumerable<long> Albums(string user)
        {
            return Directory.GetDirectories(data)
                .Select(d => Path.GetFileName(d))
                .Where(n => n.All(char.IsDigit) && File.Exists(Path.Combine(data, n, "owner.txt")))
                .Select(n => long.Parse(n))
                .Where(id => File.ReadAllText(Path.Combine(AlbumFolder(id), "owner.txt")) == user)
                .OrderBy(id => id);
        }

        long CreateAlbum(string user, string caption)
        {
            lock (gate)
            {
                long id = Directory.GetDirectories(data).Select(d => Path.GetFileName(d))
                    .Where(n => n.All(char.IsDigit)).Select(n => long.Parse(n)).DefaultIfEmpty(0).Max() + 1;
                Directory.CreateDirectory(AlbumFolder(id));
                File.WriteAllText(Path.Combine(AlbumFolder(id), "caption.txt"), caption);
                File.WriteAllText(Path.Combine(AlbumFolder(id), "owner.txt"), user);
                return id;
            }
        }

        // ---- SOAP 1.1 API ----

        Response Soap(Request request)
        {
            XElement call;
            try
            {
                call = XDocument.Parse(Encoding.UTF8.GetString(request.Body)).Descendants(XName.Get("Body", SOAP)).Elements().First();
            }
            catch (Exception)
            {
                return Fault("soap:Client", "The request is not a SOAP message.");
            }
            Func<string, string> arg = name => (string)call.Element(XName.Get(name, NS));
            XNamespace ns = NS;
            switch (call.Name.LocalName)
            {
                case "WMLogin":
                    {
                        string password, user = arg("username");
                        if (user == null || !accounts.TryGetValue(user, out password) || password != arg("password"))
                            return Fault("soap:Client", "Invalid user name or password.");
                        var code = Guid.NewGuid().ToString("N");
                        lock (gate) authcodes[code] = user;
                        return SoapReply(new XElement(ns + "WMLoginResponse",
                            new XElement(ns + "authcode", code), new XElement(ns + "smarthost", Url)));
                    }
                case "GetAlbums":
                    {
                        var user = Account(arg("authcode"));
                        if (user == null) return Fault("soap:Client", "Invalid auth code.");
                        return SoapReply(new XElement(ns + "GetAlbumsResponse", new XElement(ns + "albums",
                            Albums(user).Select(id => new XElement(ns + "Album", new XElement(ns + "id", id),
                                new XElement(ns + "name", File.ReadAllText(Path.Combine(AlbumFolder(id), "caption.txt"))))))));
                    }
                case "GetAlbumURL":
                    {
                        var user = Account(arg("authcode"));
                        if (user == null) return Fault("soap:Client", "Invalid auth code.");
                        long id;
                        if (!long.TryParse(arg("AlbumId"), out id) || !Albums(user).Contains(id))
                            return Fault("soap:Client", "No such album.");
                        return SoapReply(new XElement(ns + "GetAlbumURLResponse", new XElement(ns + "albumUrl", Url + "/album/" + id)));
                    }
                default:
                    return Fault("soap:Client", "Unknown operation " + call.Name.LocalName + ".");
            }
        }

        static Response SoapReply(XElement body)
        {
            XNamespace soap = SOAP;
            var envelope = new XElement(soap + "Envelope", new XAttribute(XNamespace.Xmlns + "soap", SOAP), new XElement(soap + "Body", body));
            return new Response(200, "text/xml; charset=utf-8", "<?xml version=\"1.0\" encoding=\"utf-8\"?>" + envelope);
        }

        static Response Fault(string code, string message)
        {
            XNamespace soap = SOAP;
            var envelope = new XElement(soap + "Envelope", new XAttribute(XNamespace.Xmlns + "soap", SOAP),
                new XElement(soap + "Body", new XElement(soap + "Fault", new XElement("faultcode", code), new XElement("faultstring", message))));
            return new Response(500, "text/xml; charset=utf-8", "<?xml version=\"1.0\" encoding=\"utf-8\"?>" + envelope);
        }

        // ---- upload session ----

        static Response Params(params XElement[] values)
        {
            return new Response(200, "text/xml; charset=utf-8", new XElement("SessionParams", values).ToString());
        }

        static Response UploadFault(string message)
        {
            return new Response(200, "text/xml; charset=utf-8", new XElement("Fault", new XElement("Message", message)).ToString());
        }

        Response StartSession(System.Collections.Specialized.NameValueCollection query)
        {
            var user = Account(query["authcode"]);
            if (user == null) return UploadFault("Invalid auth code.");
            int expected;
            if (!int.TryParse(query["ExpectedImages"], out expected) || expected < 1)
                return UploadFault("ExpectedImages is required.");
            long id;
            if (!string.IsNullOrEmpty(query["AlbumID"]))
            {
                if (!long.TryParse(query["AlbumID"], out id) || !Albums(user).Contains(id)) return UploadFault("No such album.");
            }
            else if (!string.IsNullOrEmpty(query["AlbumCaption"]))
                id = CreateAlbum(user, query["AlbumCaption"]);
            else
                return UploadFault("AlbumID or AlbumCaption is required.");
            var session = Guid.NewGuid().ToString("N");
            lock (gate) sessions[session] = new long[] { id, 0, expected };
            return Params(new XElement("SessionId", session), new XElement("AlbumId", id));
        }

        Response UploadImage(Request request)
        {
            var query = request.Query;
            var user = Account(query["authcode"]);
            long id;
            long[] session;
            int sequence;
            lock (gate)
                if (user == null || query["SessionId"] == null || !sessions.TryGetValue(query["SessionId"], out session))
                    return UploadFault("Invalid auth code or session.");
            if (!long.TryParse(query["AlbumID"], out id) || id != session[0])
                return UploadFault("The album does not belong to this session.");
            if (!int.TryParse(query["SequenceNumber"], out sequence) || sequence < 0)
                return UploadFault("SequenceNumber is required.");
            string name;
            var photo = FilePart(request, out name);
            if (photo == null) return UploadFault("No file was sent.");
            long received;
            lock (gate)
            {
                if (session[1] >= session[2])
                    return UploadFault("The session expects no more photos.");
                // Photos are numbered in the order the album receives them, across sessions.
                int number = Directory.GetFiles(AlbumFolder(id)).Count(f => !f.EndsWith(".txt")) + 1;
                File.WriteAllBytes(Path.Combine(AlbumFolder(id), number.ToString("D4") + "_" + Path.GetFileName(name)), photo);
                received = ++session[1];
            }
            return Params(new XElement("SessionId", query["SessionId"]), new XElement("NumberImagesReceived", received));
        }

        // The file part of a multipart/form-data body, as WebClient.UploadFile sends it.
        static byte[] FilePart(Request request, out string name)
        {
            name = null;
            string type;
            if (!request.Headers.TryGetValue("Content-Type", out type) || !type.Contains("boundary=")) return null;
            var boundary = Encoding.ASCII.GetBytes("--" + type.Substring(type.IndexOf("boundary=") + 9).Trim('"'));
            var body = request.Body;
            int start = IndexOf(body, boundary, 0);
            if (start < 0) return null;
            int headerEnd = IndexOf(body, Encoding.ASCII.GetBytes("\r\n\r\n"), start);
            if (headerEnd < 0) return null;
            var headers = Encoding.UTF8.GetString(body, start, headerEnd - start);
            int at = headers.IndexOf("filename=\"");
            if (at < 0) return null;
            name = headers.Substring(at + 10, headers.IndexOf('"', at + 10) - at - 10);
            int dataStart = headerEnd + 4;
            int end = IndexOf(body, Encoding.ASCII.GetBytes("\r\n").Concat(boundary).ToArray(), dataStart);
            if (end < 0) return null;
            var result = new byte[end - dataStart];
            Array.Copy(body, dataStart, result, 0, result.Length);
            return result;
        }

        static int IndexOf(byte[] data, byte[] pattern, int from)
        {
            for (int i = from; i <= data.Length - pattern.Length; i++)
            {
                int j = 0;
                while (j < pattern.Length && data[i + j] == pattern[j]) j++;
                if (j == pattern.Length) return i;
            }
            return -1;
        }

        Response AlbumPage(string idText)
        {
            long id;
            if (!long.TryParse(idText, out id) || !File.Exists(Path.Combine(AlbumFolder(id), "caption.txt")))
                return new Response(404, "text/html", "<html><body>No such album.</body></html>");
            var page = new StringBuilder("<html><body><h1>" + HttpUtility.HtmlEncode(File.ReadAllText(Path.Combine(AlbumFolder(id), "caption.txt"))) + "</h1><ul>");
            foreach (var photo in Directory.GetFiles(AlbumFolder(id)).Where(f => !f.EndsWith(".txt")).OrderBy(f => f))
                page.Append("<li>" + HttpUtility.HtmlEncode(Path.GetFileName(photo)) + " (" + new FileInfo(photo).Length + " bytes)</li>");
            return new Response(200, "text/html; charset=utf-8", page.Append("</ul></body></html>").ToString());
        }
    }
}
