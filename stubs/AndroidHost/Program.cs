// The host program (stand-in for an Android device): starts an app part and reads commands from standard input.
using System;

namespace AndroidHost
{
    static class Program
    {
        static int Main(string[] args)
        {
            if (args.Length < 1)
            {
                Console.Error.WriteLine("usage: AndroidHost <part folder, e.g. 002_RALTEVODroid, or app .dll> [data folder]");
                return 2;
            }
            using var host = Host.Start(args[0], args.Length > 1 ? args[1] : null);
            Console.WriteLine(host.Screen());
            Console.WriteLine(Host.Help);
            string line;
            while (!host.Exited && (line = Console.ReadLine()) != null)
            {
                if (line.Trim() == "quit") break;
                if (line.Trim().Length == 0) continue;
                Console.WriteLine(host.Send(line));
            }
            return 0;
        }
    }
}
