// Stands in for the EKR portal: starts the PortalServer stand-in.
// Usage: mono EkrPortal.exe [url] [token lifetime in seconds]
using System;
using System.Threading;

namespace EkrPortal
{
    static class Program
    {
        static void Main(string[] args)
        {
            string url = args.Length > 0 ? args[0] : "http://localhost:8731/PortalService.asmx";
            int lifetime = args.Length > 1 ? int.Parse(args[1]) : 1800;
            new PortalServer(url, TimeSpan.FromSeconds(lifetime), AppDomain.CurrentDomain.BaseDirectory).Start();
            Console.WriteLine("EKR portal stand-in: " + url + " (token lifetime " + lifetime + " s); Ctrl+C stops it.");
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
