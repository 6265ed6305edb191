// Stand-in for the servers' HTTP side: a small HTTP/1.0 responder on 127.0.0.1, one request per connection, replies with Content-Length.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;

namespace GameServer
{
    public sealed class HttpRequest
    {
        public string Method;
        public string Path;
        public Dictionary<string, string> Headers = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        public byte[] Body;
    }

    public sealed class HttpReply
    {
        public int Status = 200;
        public string ContentType = "application/octet-stream";
        public byte[] Body = new byte[0];
        public static HttpReply Of(byte[] body) => new HttpReply { Body = body };
        public static HttpReply Error(int status) => new HttpReply { Status = status };
    }

    public sealed class HttpServer
    {
        readonly Func<HttpRequest, HttpReply> handler;
        TcpListener listener;

        public HttpServer(Func<HttpRequest, HttpReply> handler) { this.handler = handler; }

        public int Port { get; private set; }

        public void Start(int port)
        {
            listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            Port = ((IPEndPoint)listener.LocalEndpoint).Port;
            Task.Run(AcceptLoop);
        }

        public void Stop() => listener?.Stop();

        async Task AcceptLoop()
        {
            while (true)
            {
                TcpClient client;
                try { client = await listener.AcceptTcpClientAsync(); }
                catch (Exception) { return; }
                _ = Task.Run(() => Serve(client));
            }
        }

        void Serve(TcpClient client)
        {
            using (client)
            {
                try
                {
                    var stream = client.GetStream();
                    stream.ReadTimeout = 10000;
                    var request = Read(stream);
                    HttpReply reply;
                    try { reply = request == null ? HttpReply.Error(400) : handler(request); }
                    catch (Exception) { reply = HttpReply.Error(500); }
                    Write(stream, reply);
                }
                catch (IOException) { }
                catch (SocketException) { }
            }
        }

        static HttpRequest Read(NetworkStream stream)
        {
            var head = new MemoryStream();
            while (true)
            {
                int b = stream.ReadByte();
                if (b < 0) return null;
                head.WriteByte((byte)b);
                var h = head.GetBuffer();
                long n = head.Length;
                if (n >= 4 && h[n - 4] == '\r' && h[n - 3] == '\n' && h[n - 2] == '\r' && h[n - 1] == '\n') break;
            }
            var lines = Encoding.ASCII.GetString(head.ToArray()).Split("\r\n");
            var first = lines[0].Split(' ');
            if (first.Length < 2) return null;
            var request = new HttpRequest { Method = first[0], Path = first[1] };
            for (int i = 1; i < lines.Length; i++)
            {
                int colon = lines[i].IndexOf(':');
                if (colon > 0) request.Headers[lines[i].Substring(0, colon).Trim()] = lines[i].Substring(colon + 1).Trim();
            }
            if (request.Headers.TryGetValue("Expect", out var expect) && expect.Equals("100-continue", StringComparison.OrdinalIgnoreCase))
            {
                var cont = Encoding.ASCII.GetBytes("HTTP/1.1 100 Continue\r\n\r\n");
                stream.Write(cont, 0, cont.Length);
            }
            int length = request.Headers.TryGetValue("Content-Length", out var cl) ? int.Parse(cl) : 0;
            request.Body = new byte[length];
            for (int got = 0; got < length;)
            {
                int r = stream.Read(request.Body, got, length - got);
                if (r <= 0) return null;
                got += r;
            }
            return request;
        }

        static void Write(NetworkStream stream, HttpReply reply)
        {
            string reason = reply.Status == 200 ? "OK" : reply.Status == 400 ? "Bad Request" : reply.Status == 404 ? "Not Found" : "Error";
            var head = Encoding.ASCII.GetBytes("HTTP/1.0 " + reply.Status + " " + reason + "\r\nContent-Type: " + reply.ContentType +
                "\r\nContent-Length: " + reply.Body.Length + "\r\nConnection: close\r\n\r\n");
            stream.Write(head, 0, head.Length);
            stream.Write(reply.Body, 0, reply.Body.Length);
            stream.Flush();
        }
    }
}
