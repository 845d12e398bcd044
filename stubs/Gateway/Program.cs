// Stand-in for the DRAMEVAN gateway server: the program that starts GatewayServer (see there) with its settings
// file, then reads the agents' actions from standard input, one command a line.
namespace Renlaza.DRAMEVAN.Gateway
{
    using System;
    using System.IO;
    using System.Security.Cryptography.X509Certificates;
    using System.Xml.Linq;

    internal static class Program
    {
        /// <summary>
        /// Starts the stand-in. The only argument, optional, is the settings file (Gateway.xml beside the program).
        /// </summary>
        private static void Main(string[] args)
        {
            var settingsFile = Path.GetFullPath(args.Length > 0 ? args[0] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Gateway.xml"));
            var folder = Path.GetDirectoryName(settingsFile);
            var settings = XDocument.Load(settingsFile).Root;
            var data = XDocument.Load(Path.Combine(folder, (string)settings.Attribute("Data"))).Root;
            var certificate = (bool)settings.Attribute("EnableSSL") ? new X509Certificate2(Path.Combine(folder, (string)settings.Attribute("Certificate")), string.Empty) : null;
            using (var server = new GatewayServer(data, certificate))
            {
                server.Received += System.Console.WriteLine;
                server.Start((int)settings.Attribute("Port"));
                System.Console.WriteLine("Gateway stand-in listening on 127.0.0.1:{0}{1}", server.Port, certificate != null ? " (TLS)" : string.Empty);
                string line;
                while ((line = System.Console.ReadLine()) != null)
                {
                    server.Command(line);
                }
            }
        }
    }
}
