// Stand-in for JalvoFen's back end: runs the local server until Enter is pressed.
using System;

namespace JalvoFenServer
{
    public static class Program
    {
        /// <summary>Usage: JalvoFenServer [port] [data.json]; prints the base address to use as ServerBaseUrl and Auth0Domain.</summary>
        public static void Main(string[] args)
        {
            var port = args.Length > 0 ? int.Parse(args[0]) : 0;
            using (var server = new LocalServer(args.Length > 1 ? args[1] : null))
            {
                server.Start(port);
                Console.WriteLine(server.BaseAddress);
                Console.ReadLine();
            }
        }
    }
}
