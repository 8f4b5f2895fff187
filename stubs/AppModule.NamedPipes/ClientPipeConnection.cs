// Stand-in for AppModule.NamedPipes.ClientPipeConnection of the AppModule.NamedPipes library (written for this project).
using System;
using System.IO;
using System.IO.Pipes;
using AppModule.InterProcessComm;

namespace AppModule.NamedPipes
{
    // Client end of a named pipe. One message per connection: Connect, WriteBytes
    // (a 4-byte little-endian length, then the bytes), Close.
    public class ClientPipeConnection : IInterProcessConnection
    {
        // How long Connect waits for a free server end before it throws TimeoutException.
        private const int ConnectTimeout = 5000;

        private readonly NamedPipeClientStream stream;

        public ClientPipeConnection(string name, string server)
        {
            stream = new NamedPipeClientStream(server, name, PipeDirection.Out);
        }

        public void Connect()
        {
            stream.Connect(ConnectTimeout);
        }

        public void WriteBytes(byte[] bytes)
        {
            if (bytes == null)
            {
                bytes = new byte[0];
            }
            byte[] message = new byte[4 + bytes.Length];
            Buffer.BlockCopy(BitConverter.GetBytes(bytes.Length), 0, message, 0, 4);
            Buffer.BlockCopy(bytes, 0, message, 4, bytes.Length);
            stream.Write(message, 0, message.Length);
            stream.Flush();
        }

        public void Close()
        {
            stream.Dispose();
        }
    }
}
