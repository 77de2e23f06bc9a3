// Stand-in for Android's Bluetooth classic (RFCOMM/SPP) API: the paired devices are the ones the host lists in
// ANDROID_BLUETOOTH_DEVICES ("NAME=127.0.0.1:PORT;..."), and a socket to a device is a TCP link to its endpoint there.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Sockets;

namespace Android.Bluetooth
{
    public sealed class BluetoothAdapter : Java.Lang.Object
    {
        static readonly BluetoothAdapter adapter = new BluetoothAdapter();

        public static BluetoothAdapter DefaultAdapter => adapter;

        public bool IsEnabled => true;

        public ICollection<BluetoothDevice> BondedDevices =>
            (Environment.GetEnvironmentVariable("ANDROID_BLUETOOTH_DEVICES") ?? "")
                .Split(';', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries)
                .Select(d => d.Split('=', 2))
                .Where(d => d.Length == 2)
                .Select(d => new BluetoothDevice(d[0], d[1]))
                .ToList();
    }

    public sealed class BluetoothDevice : Java.Lang.Object
    {
        internal BluetoothDevice(string name, string address)
        {
            Name = name;
            Address = address;
        }

        public string Name { get; }
        /// <summary>The device's address: here the host:port its link is served on.</summary>
        public string Address { get; }

        public BluetoothSocket CreateRfcommSocketToServiceRecord(Java.Util.UUID uuid) => new BluetoothSocket(this);
    }

    public sealed class BluetoothSocket : Java.Lang.Object
    {
        readonly BluetoothDevice device;
        TcpClient client;

        internal BluetoothSocket(BluetoothDevice device)
        {
            this.device = device;
        }

        public Stream InputStream => client?.GetStream();
        public Stream OutputStream => client?.GetStream();

        /// <summary>Connects to the device; throws (as Android's IOException) when it is off or out of range.</summary>
        public void Connect()
        {
            int colon = device.Address.LastIndexOf(':');
            if (colon < 0 || !int.TryParse(device.Address.Substring(colon + 1), out int port))
                throw new Java.IO.IOException("read failed, socket might closed or timeout");
            try
            {
                client = new TcpClient { NoDelay = true };
                client.Connect(device.Address.Substring(0, colon), port);
            }
            catch (SocketException e)
            {
                client = null;
                throw new Java.IO.IOException(e.Message);
            }
        }

        public void Close()
        {
            client?.Dispose();
            client = null;
        }
    }
}

namespace Java.Util
{
    public sealed partial class UUID : Java.Lang.Object
    {
        readonly Guid value;

        UUID(Guid value)
        {
            this.value = value;
        }

        public static UUID FromString(string name) => new UUID(Guid.Parse(name));

        public override string ToString() => value.ToString();
    }
}
