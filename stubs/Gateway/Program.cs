// Stand-in for the SMS gateway: starts GatewayServer on 127.0.0.1.
// Usage: mono Gateway.exe [port] [data file]; defaults 8090 and gateway-data.json beside it.
using System;
using System.IO;

namespace Gateway
{
    static class Program
    {
        static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 8090;
            string dataFile = args.Length > 1 ? args[1] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "gateway-data.json");
            var server = new GatewayServer(dataFile);
            server.Start(port);
            Console.WriteLine("SMS gateway stand-in on http://127.0.0.1:" + port + "/ with " + dataFile);
            System.Threading.Thread.Sleep(System.Threading.Timeout.Infinite);
        }
    }
}
