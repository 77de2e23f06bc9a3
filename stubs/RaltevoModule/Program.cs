// The RALTEVO module stand-in as a program: serves the module on 127.0.0.1:PORT (default 35000) until stopped.
using System;

namespace RaltevoModule
{
    static class Program
    {
        static int Main(string[] args)
        {
            int port = args.Length > 0 && int.TryParse(args[0], out var p) ? p : 35000;
            string serial = args.Length > 1 ? args[1] : "12345678";
            using var server = ModuleServer.Start(new Module(), port);
            Console.WriteLine($"RALTEVO module listening on 127.0.0.1:{server.Port}");
            Console.WriteLine($"pair it with the app: ANDROID_BLUETOOTH_DEVICES=RALTEVO-{serial}=127.0.0.1:{server.Port}");
            Console.WriteLine("Ctrl+C stops it");
            System.Threading.Thread.Sleep(System.Threading.Timeout.Infinite);
            return 0;
        }
    }
}
