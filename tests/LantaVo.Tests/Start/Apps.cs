using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Threading;

namespace LantaVo.Tests.Start
{
    /// <summary>
    /// Starts the programs as the README's start commands do: the server stand-in on a free loopback port, then an
    /// app's program pointed at it through LANTAVO_SERVER, fed its user actions on standard input.
    /// </summary>
    public sealed class Apps : IDisposable
    {
        readonly Process _server;

        public Apps()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            Server = $"http://127.0.0.1:{port}";
            _server = Start("Stubs.Server.dll", port.ToString(), null);
            using var http = new HttpClient();
            for (var tries = 0; tries < 120; tries++) {
                try {
                    if (http.GetAsync(Server + "/ip").Result.IsSuccessStatusCode)
                        return;
                } catch (AggregateException) {
                }
                Thread.Sleep(500);
            }
            throw new TimeoutException("the server stand-in did not answer");
        }

        public string Server { get; }

        /// <summary>Runs a program to the end of its input and gives back what it printed, then what it printed on
        /// standard error (where the hosts report what the app left unhandled).</summary>
        public string Run(string program, string input)
        {
            using var process = Start(program, "", Server);
            var output = process.StandardOutput.ReadToEndAsync();
            var errors = process.StandardError.ReadToEndAsync();
            process.StandardInput.Write(input);
            process.StandardInput.Close();
            if (!process.WaitForExit(TimeSpan.FromMinutes(3)))
                process.Kill(true);
            return output.Result + errors.Result;
        }

        static Process Start(string program, string arguments, string server)
        {
            var start = new ProcessStartInfo("dotnet", $"exec \"{Path.Combine(AppContext.BaseDirectory, program)}\" {arguments}") {
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
                WorkingDirectory = AppContext.BaseDirectory,
            };
            if (server != null)
                start.Environment["LANTAVO_SERVER"] = server;
            return Process.Start(start);
        }

        public void Dispose()
        {
            _server.Kill(true);
            _server.Dispose();
        }
    }
}
