// Stand-in for the game's global score server: the real one is not rebuilt. A console program listening
// on the loopback port given as its argument. It answers GET /submitAndReturnTT.aspx?nm=NAME&sc=MS&gm=GROUP
// by keeping the score (whole milliseconds) for its group in memory and replying
// "RANK;1*NAME*MS;2*NAME*MS;...": the score's place in its group, highest first, then the group's top five.
// The app reaches it through a proxy setting (http_proxy=http://127.0.0.1:PORT), so the request line
// carries the app's full URL.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace ScoreServer
{
    public static class Program
    {
        private static readonly Dictionary<string, List<(string name, long score)>> groups = new Dictionary<string, List<(string, long)>>();

        public static void Main(string[] args)
        {
            Console.WriteLine("score server on 127.0.0.1:" + Start(int.Parse(args[0])));
            Thread.Sleep(Timeout.Infinite);
        }

        // Listens on the port (0: any free one) and returns it.
        public static int Start(int port)
        {
            var listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            new Thread(() =>
            {
                while (true)
                    Serve(listener.AcceptTcpClient());
            }) { IsBackground = true }.Start();
            return ((IPEndPoint)listener.LocalEndpoint).Port;
        }

        private static void Serve(TcpClient client)
        {
            using (client)
            {
                var stream = client.GetStream();
                var reader = new StreamReader(stream, Encoding.ASCII);
                // "GET http://scores.example/submitAndReturnTT.aspx?nm=... HTTP/1.1", then headers to a blank line.
                var target = reader.ReadLine()?.Split(' ')[1];
                while (!string.IsNullOrEmpty(reader.ReadLine()))
                {
                }
                string status = "200 OK", body;
                try
                {
                    var uri = new Uri(new Uri("http://localhost"), target);
                    var query = uri.Query.TrimStart('?').Split('&').Select(p => p.Split('=', 2))
                        .ToDictionary(p => p[0], p => Uri.UnescapeDataString(p.Length > 1 ? p[1] : ""));
                    if (uri.AbsolutePath == "/submitAndReturnTT.aspx")
                        body = Submit(query["nm"], (long)decimal.Parse(query["sc"], CultureInfo.InvariantCulture), query["gm"]);
                    else
                        (status, body) = ("404 Not Found", "not found");
                }
                catch (Exception e) when (e is KeyNotFoundException || e is FormatException || e is ArgumentNullException)
                {
                    (status, body) = ("400 Bad Request", "bad request");
                }
                var bytes = Encoding.UTF8.GetBytes(body);
                stream.Write(Encoding.ASCII.GetBytes("HTTP/1.1 " + status + "\r\nContent-Type: text/plain; charset=utf-8\r\nContent-Length: "
                    + bytes.Length + "\r\nConnection: close\r\n\r\n"));
                stream.Write(bytes);
            }
        }

        private static string Submit(string name, long score, string group)
        {
            lock (groups)
            {
                if (!groups.TryGetValue(group, out var scores))
                    groups[group] = scores = new List<(string, long)>();
                scores.Add((name, score));
                var rank = scores.Count(s => s.score > score) + 1;
                var top = scores.OrderByDescending(s => s.score).Take(5).Select((s, i) => (i + 1) + "*" + s.name + "*" + s.score);
                return string.Join(";", top.Prepend(rank.ToString()));
            }
        }
    }
}
