using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Xunit;

namespace SoldeTro.Tests
{
    /// <summary>
    /// Runs stubs/SqlServerStandIn on a free local port and points the program's two connection settings at it.
    /// </summary>
    public sealed class SqlServerStandInFixture : IDisposable
    {
        private readonly Process _standIn;

        public SqlServerStandInFixture()
        {
            var output = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory.TrimEnd(Path.DirectorySeparatorChar));
            var root = output;
            // Walks up from the test output folder to the folder holding SoldeTro.sln. If none is
            // found, Parent becomes null and FullName throws.
            while (!File.Exists(Path.Combine(root.FullName, "SoldeTro.sln")))
            {
                root = root.Parent;
            }
            string dll = Path.Combine(root.FullName, "stubs", "SqlServerStandIn", "bin", output.Parent.Name, "net10.0", "SqlServerStandIn.dll");

            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();

            _standIn = Process.Start(new ProcessStartInfo("dotnet", "\"" + dll + "\" " + port) { UseShellExecute = false });
            // Retries every 200 ms until a connection succeeds. Once i reaches 150 (about 30
            // seconds), the filter no longer matches and the SocketException is thrown.
            for (int i = 0; ; i++)
            {
                try
                {
                    using (new TcpClient("127.0.0.1", port))
                    {
                        break;
                    }
                }
                catch (SocketException) when (i < 150)
                {
                    Thread.Sleep(200);
                }
            }

            string server = "Data Source=127.0.0.1," + port + ";User ID=soldetro;Password=soldetro;";
            Properties.Settings.Default.DalroriaConnectionString = server + "Initial Catalog=Dalroria";
            // {0} is left in the string as a placeholder for the chosen Pigmatic database name.
            Properties.Settings.Default.PigmaticConnectionString = server + "Initial Catalog={0}";
        }

        public void Dispose()
        {
            _standIn.Kill();
            // Waits until the killed process has ended, so its port and files are released before
            // the run finishes.
            _standIn.WaitForExit();
        }
    }

    [CollectionDefinition("SQL Server stand-in")]
    public class SqlServerStandInCollection : ICollectionFixture<SqlServerStandInFixture>
    {
    }
}
