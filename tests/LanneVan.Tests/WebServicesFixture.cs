using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using LanneVan;

namespace ZENLETIX.Tests
{
    /// <summary>
    /// Starts the web-services stand-in on a free localhost port with fresh seed data,
    /// points the data classes at it and signs them in as the given user.
    /// </summary>
    public class WebServicesFixture : IDisposable
    {
        private Process server;

        public int Port { get; private set; }

        public WebServicesFixture()
        {
            this.Port = FreePort();

            string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ZENLETIXWebServices.exe");
            ProcessStartInfo info = new ProcessStartInfo("mono", "\"" + exe + "\" " + this.Port);
            info.UseShellExecute = false;
            info.RedirectStandardOutput = true;
            this.server = Process.Start(info);
            // Waits for the server's first line of output, so no request is sent before that line
            // has been written.
            this.server.StandardOutput.ReadLine();

            ZENLETIXCredentials.WebSitePath = "http://localhost:" + this.Port + "/";
            LocalCache.CacheAvailable = false;
            SignIn("teacher", "teacher");
        }

        public static int FreePort()
        {
            // Port 0 asks the OS for an unused loopback port; the probe is stopped so the server
            // can bind that port.
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return port;
        }

        public static void SignIn(string user, string password)
        {
            ZENLETIXCredentials.Username = user;
            ZENLETIXCredentials.Password = password;
        }

        public void Dispose()
        {
            // Kill throws InvalidOperationException when the process has already exited; it is
            // ignored so Dispose still finishes.
            try { this.server.Kill(); this.server.WaitForExit(); } catch (InvalidOperationException) { }
        }
    }
}
