// The RALTEVO module stand-in's radio: each connection to 127.0.0.1:PORT is one serial (SPP) link to the module.
using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace RaltevoModule
{
    public sealed class ModuleServer : IDisposable
    {
        readonly TcpListener listener;
        readonly System.Collections.Generic.List<TcpClient> clients = new System.Collections.Generic.List<TcpClient>();

        public Module Module { get; }
        public int Port => ((IPEndPoint)listener.LocalEndpoint).Port;

        ModuleServer(Module module, int port)
        {
            Module = module;
            listener = new TcpListener(IPAddress.Loopback, port);
        }

        /// <summary>Serves the module on 127.0.0.1:port (0: a free port).</summary>
        public static ModuleServer Start(Module module, int port = 0)
        {
            var server = new ModuleServer(module, port);
            server.listener.Start();
            new Thread(server.Accept) { IsBackground = true, Name = "module" }.Start();
            return server;
        }

        void Accept()
        {
            try
            {
                while (true)
                {
                    var client = listener.AcceptTcpClient();
                    client.NoDelay = true;
                    lock (clients) clients.Add(client);
                    new Thread(() => { using (client) Module.Serve(client.GetStream()); }) { IsBackground = true }.Start();
                }
            }
            catch (SocketException) { }
            catch (ObjectDisposedException) { }
        }

        /// <summary>Stops serving: the module is switched off, its links drop.</summary>
        public void Dispose()
        {
            listener.Stop();
            lock (clients) foreach (var c in clients) c.Dispose();
        }
    }
}
