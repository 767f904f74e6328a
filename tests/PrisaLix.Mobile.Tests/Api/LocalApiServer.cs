/*
 * Runs a small HTTP server on a free loopback port and points the API code at it through two
 * process environment variables, one for the base address and one for a per-instance temp data
 * directory. A background loop takes one request at a time, records it, and answers with the
 * status and body returned by the caller's function. Dispose closes the listener, clears both
 * variables and deletes the data directory if it exists. Because the variables are process-wide,
 * two instances must not be alive at once.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;

namespace PrisaLix.Mobile.Tests.Api
{
    /// <summary>
    /// A one-route-table HTTP server on 127.0.0.1 (free port) that the API part is pointed at
    /// through PRISALIX_API_BASE_ADDRESS; it records every request it gets.
    /// </summary>
    public sealed class LocalApiServer : IDisposable
    {
        /// <summary>
        /// A snapshot of one received request, with the query string kept in Path.
        /// </summary>
        public sealed class Request
        {
            public string Method;
            public string Path;
            public string Body;
            public WebHeaderCollection Headers = new WebHeaderCollection();
        }

        private readonly HttpListener _listener = new HttpListener();
        private readonly Func<Request, (int Status, string Body)> _answer;
        /// <summary>
        /// The GUID makes the directory unique per instance. It is not created here, so Dispose
        /// deletes it only if something else created it.
        /// </summary>
        private readonly string _dataDir = Path.Combine(Path.GetTempPath(), "prisalix-tests-" + Guid.NewGuid().ToString("N"));

        public List<Request> Requests { get; } = new List<Request>();
        public string BaseAddress { get; }

        public LocalApiServer(Func<Request, (int Status, string Body)> answer)
        {
            _answer = answer;
            // Binding to port 0 makes the OS pick a free port. The probe is stopped so that
            // HttpListener can bind that port next.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            var port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();

            BaseAddress = $"http://127.0.0.1:{port}";
            _listener.Prefixes.Add(BaseAddress + "/");
            _listener.Start();
            // The variables are set only after the listener has started, so a client that reads
            // them finds the server already accepting.
            Environment.SetEnvironmentVariable("PRISALIX_API_BASE_ADDRESS", BaseAddress);
            Environment.SetEnvironmentVariable("PRISALIX_DATA_DIR", _dataDir);
            // The serving loop runs in the background and is not awaited. It ends when the
            // listener is closed.
            Task.Run(ServeAsync);
        }

        private async Task ServeAsync()
        {
            while (_listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    // After Close, GetContextAsync throws, and the catch turns that into a quiet
                    // exit from the loop.
                    context = await _listener.GetContextAsync();
                }
                catch (Exception)
                {
                    return;
                }

                var request = new Request { Method = context.Request.HttpMethod, Path = context.Request.Url.PathAndQuery };
                request.Headers.Add(context.Request.Headers);
                using (var reader = new StreamReader(context.Request.InputStream))
                {
                    request.Body = await reader.ReadToEndAsync();
                }
                // The loop runs on a thread-pool thread, so adds to the shared list are taken
                // under a lock.
                lock (Requests)
                {
                    // The request is recorded before the reply is sent, so by the time the
                    // client's await completes it is already in the list.
                    Requests.Add(request);
                }

                var (status, body) = _answer(request);
                // A null body from the answer function is sent as an empty body.
                var bytes = Encoding.UTF8.GetBytes(body ?? string.Empty);
                context.Response.StatusCode = status;
                context.Response.ContentType = "application/json";
                await context.Response.OutputStream.WriteAsync(bytes, 0, bytes.Length);
                // Closing the response completes it. Only then does the loop accept the next
                // request, so requests are handled strictly one after another.
                context.Response.Close();
            }
        }

        /// <summary>
        /// Stopping the listener first ends the serving loop before the variables are cleared.
        /// </summary>
        public void Dispose()
        {
            _listener.Close();
            Environment.SetEnvironmentVariable("PRISALIX_API_BASE_ADDRESS", null);
            Environment.SetEnvironmentVariable("PRISALIX_DATA_DIR", null);
            if (Directory.Exists(_dataDir))
            {
                Directory.Delete(_dataDir, true);
            }
        }
    }
}
