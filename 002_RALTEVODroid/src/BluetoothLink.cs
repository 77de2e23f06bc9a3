using System;
using System.IO;
using System.Linq;
using Android.Bluetooth;
using RALTEVO.Droid;
using RALTEVO.Services;
using Xamarin.Forms;

[assembly: Dependency(typeof(BluetoothLink))]
namespace RALTEVO.Droid
{
    /// <summary>
    /// The serial (SPP) link to the paired module whose Bluetooth name ends with its 8-digit serial
    /// number.
    /// </summary>
    public class BluetoothLink : IBluetoothLink
    {
        static readonly Java.Util.UUID SppUuid = Java.Util.UUID.FromString("00001101-0000-1000-8000-00805F9B34FB");

        public Stream Connect(string strSerial)
        {
            BluetoothAdapter adapter = BluetoothAdapter.DefaultAdapter;
            if (strSerial.Length != 8 || adapter == null || !adapter.IsEnabled) return null;
            BluetoothDevice device = adapter.BondedDevices.FirstOrDefault(d => d.Name != null && d.Name.EndsWith(strSerial, StringComparison.Ordinal));
            if (device == null) return null;
            BluetoothSocket socket = device.CreateRfcommSocketToServiceRecord(SppUuid);
            try
            {
                socket.Connect();
            }
            catch (Java.IO.IOException)
            {
                socket.Close();
                return null;
            }
            return new SocketStream(socket);
        }

        /// <summary>The socket's input and output streams as one stream; disposing it closes the socket.</summary>
        sealed class SocketStream : Stream
        {
            readonly BluetoothSocket socket;

            public SocketStream(BluetoothSocket socket)
            {
                this.socket = socket;
            }

            public override bool CanRead => true;
            public override bool CanWrite => true;
            public override bool CanSeek => false;
            public override long Length => throw new NotSupportedException();
            public override long Position { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
            public override int Read(byte[] buffer, int offset, int count) => socket.InputStream.Read(buffer, offset, count);
            public override void Write(byte[] buffer, int offset, int count) => socket.OutputStream.Write(buffer, offset, count);
            public override void Flush() => socket.OutputStream.Flush();
            public override long Seek(long offset, SeekOrigin origin) => throw new NotSupportedException();
            public override void SetLength(long value) => throw new NotSupportedException();

            protected override void Dispose(bool disposing)
            {
                if (disposing) socket.Close();
                base.Dispose(disposing);
            }
        }
    }
}
