using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;

namespace WzoryDrukowStarter.Tests.Helpers
{
    /// <summary>
    /// Test helper: an HTTP server on 127.0.0.1 that serves the given files and notes every
    /// requested path.
    /// </summary>
    public sealed class LocalServer : IDisposable
    {
        private readonly HttpListener listener = new HttpListener();
        private readonly ConcurrentQueue<string> requests = new ConcurrentQueue<string>();

        public Dictionary<string, byte[]> Files { get; } = new Dictionary<string, byte[]>();

        public string Address { get; }

        public LocalServer()
        {
            Address = FreeAddress();
            listener.Prefixes.Add(Address);
            listener.Start();
            Task.Run(Serve);
        }

        /// <summary>
        /// An address on 127.0.0.1 where nothing listens.
        /// </summary>
        public static string FreeAddress()
        {
            var tcpListener = new TcpListener(IPAddress.Loopback, 0);
            tcpListener.Start();
            int port = ((IPEndPoint) tcpListener.LocalEndpoint).Port;
            tcpListener.Stop();
            return $"http://127.0.0.1:{port}/";
        }

        public int Requests(string path)
        {
            return requests.Count(request => request == path);
        }

        private async Task Serve()
        {
            while (listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = await listener.GetContextAsync();
                }
                catch (Exception)
                {
                    return;
                }

                string path = context.Request.Url.AbsolutePath.TrimStart('/');
                requests.Enqueue(path);
                if (Files.TryGetValue(path, out byte[] content))
                {
                    context.Response.ContentLength64 = content.Length;
                    context.Response.OutputStream.Write(content, 0, content.Length);
                }
                else
                {
                    context.Response.StatusCode = 404;
                }
                context.Response.Close();
            }
        }

        public void Dispose()
        {
            listener.Close();
        }
    }
}
