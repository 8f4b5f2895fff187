// Stand-in for AppModule.NamedPipes.ServerPipeConnection of the AppModule.NamedPipes library (written for this project).
using System;
using System.IO;
using System.IO.Pipes;
using System.Threading;

namespace AppModule.NamedPipes
{
    // Server end of a named pipe, taking one message per client connection:
    // Connect waits for a client, ReadBytes returns its message (a 4-byte
    // little-endian length, then the bytes), Disconnect lets the next client in.
    public class ServerPipeConnection : IDisposable
    {
        private static int lastHandle;

        private readonly int maxReadBytes;
        private readonly IntPtr nativeHandle;
        private NamedPipeServerStream stream;
        private bool connected;
        private bool disposed;

        // outBuffer and inBuffer size the pipe's buffers; a message longer than
        // maxReadBytes is dropped. secure (the Windows access rules of the pipe)
        // has no counterpart here and is not used.
        public ServerPipeConnection(string name, uint outBuffer, uint inBuffer, int maxReadBytes, bool secure)
        {
            this.maxReadBytes = maxReadBytes;
            this.nativeHandle = new IntPtr(Interlocked.Increment(ref lastHandle));
            this.stream = new NamedPipeServerStream(name, PipeDirection.InOut, NamedPipeServerStream.MaxAllowedServerInstances,
                PipeTransmissionMode.Byte, PipeOptions.None, (int)inBuffer, (int)outBuffer);
        }

        // Identifies this server end for as long as it lives (it does not change between connections).
        public IntPtr NativeHandle
        {
            get { return nativeHandle; }
        }

        // Waits for a client, unless one is connected already.
        public void Connect()
        {
            ThrowIfDisposed();
            if (!connected)
            {
                stream.WaitForConnection();
                connected = true;
            }
        }

        // Returns the message of the connected client (waiting for one first if needed);
        // an empty array when the client closed before a whole message arrived or the
        // message is longer than maxReadBytes.
        public byte[] ReadBytes()
        {
            Connect();
            byte[] header = new byte[4];
            if (!ReadFully(header))
            {
                return new byte[0];
            }
            int length = BitConverter.ToInt32(header, 0);
            if (length <= 0 || (maxReadBytes > 0 && length > maxReadBytes))
            {
                return new byte[0];
            }
            byte[] bytes = new byte[length];
            if (!ReadFully(bytes))
            {
                return new byte[0];
            }
            return bytes;
        }

        // Ends the current connection; the next Connect or ReadBytes waits for another client.
        public void Disconnect()
        {
            ThrowIfDisposed();
            if (connected)
            {
                connected = false;
                try
                {
                    stream.Disconnect();
                }
                catch (IOException)
                {
                }
                catch (InvalidOperationException)
                {
                }
            }
        }

        public void Dispose()
        {
            if (!disposed)
            {
                disposed = true;
                connected = false;
                stream.Dispose();
            }
        }

        private bool ReadFully(byte[] buffer)
        {
            int offset = 0;
            while (offset < buffer.Length)
            {
                int read = stream.Read(buffer, offset, buffer.Length - offset);
                if (read <= 0)
                {
                    return false;
                }
                offset += read;
            }
            return true;
        }

        private void ThrowIfDisposed()
        {
            if (disposed)
            {
                throw new ObjectDisposedException(GetType().Name);
            }
        }
    }
}
