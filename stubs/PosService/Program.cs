// Stands in for the POS service (POPsService) that F_ENV_SET_IP_SEARCH looks for on the local network:
// only its health check, GET /enterprise/Echo on port 41256, answered with HTTP 200.
// Usage: dotnet PosService.dll [address ...]   (default 127.0.0.1; only loopback addresses are accepted)
using System;
using System.Net;

namespace PosService
{
    internal static class Program
    {
        private static int Main(string[] args)
        {
            string[] addresses = args.Length > 0 ? args : new[] { "127.0.0.1" };
            var listener = new HttpListener();
            foreach (string address in addresses)
            {
                if (!IPAddress.IsLoopback(IPAddress.Parse(address)))
                {
                    Console.Error.WriteLine("Only a loopback address is allowed: " + address);
                    return 2;
                }
                listener.Prefixes.Add("http://" + address + ":41256/");
            }
            listener.Start();
            Console.WriteLine("listening on " + string.Join(", ", addresses) + " port 41256");
            while (true)
            {
                HttpListenerContext context = listener.GetContext();
                bool echo = context.Request.HttpMethod == "GET" && context.Request.Url.AbsolutePath.Equals("/enterprise/Echo", StringComparison.OrdinalIgnoreCase);
                context.Response.StatusCode = echo ? 200 : 404;
                context.Response.Close();
            }
        }
    }
}
