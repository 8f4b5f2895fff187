/*
 * Serves one end of a named pipe on a background thread. Each pass reads one message, turns it
 * into a TransferObject.Item, queues it on the main form, then disconnects and reconnects for the
 * next client. The constructor only opens the pipe and creates the thread, and Start must be
 * called to run the loop. When the loop ends, Shutdown removes the pipe from
 * AppState.PipeServerHost and disposes this object, which disposes the pipe and aborts the thread.
 */
using System;
using System.Runtime.InteropServices;
using System.Threading;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.IO;
using System.Windows.Forms;
using AppModule.NamedPipes;

public sealed class PipeListener : IDisposable
{
    internal Thread listenerThread;
    internal ServerPipeConnection pipe;
    internal bool listening = true;
    internal DateTime lastActivity;
    private bool disposed;

    /// <summary>
    /// The thread is a background thread, so it does not keep the process alive at exit.
    /// </summary>
    internal PipeListener(string pipeName, uint outBuffer, uint inBuffer, int maxReadBytes, bool secure)
    {
        this.pipe = new ServerPipeConnection(pipeName, outBuffer, inBuffer, maxReadBytes, secure);
        this.listenerThread = new Thread(new ThreadStart(this.Work));
        this.listenerThread.IsBackground = true;
        this.listenerThread.Name = "point:" + this.pipe.NativeHandle.ToString();
        lastActivity = DateTime.Now;
    }

    /// <summary>
    /// Types are resolved through ItemBinder, so a payload that names a type outside the allowed
    /// set fails with SerializationException instead of being built.
    /// </summary>
    public TransferObject.Item Deserialize(byte[] data)
    {
        using (MemoryStream rems = new MemoryStream(data))
        {
            BinaryFormatter serialize = new BinaryFormatter();
            serialize.Binder = new ItemBinder();
            return (TransferObject.Item)serialize.Deserialize(rems);
        }
    }

    private sealed class ItemBinder : SerializationBinder
    {
        public override Type BindToType(string assemblyName, string typeName)
        {
            // Passing false makes GetType return null for an unknown type, which then falls
            // through to the exception.
            Type type = Type.GetType(typeName + ", " + assemblyName, false);
            if (type != null && IsAllowed(type))
            {
                return type;
            }
            throw new SerializationException("不允许的数据类型: " + typeName);
        }

        // a generic collection is allowed only with allowed type arguments, and no nested type of the runtime is
        private static bool IsAllowed(Type type)
        {
            // Arrays are judged by element type, and generic types by each type argument,
            // recursively. For example, int[] passes as a core-library primitive, and List<X>
            // fails whenever X fails, whatever the outer type is.
            Type core = type.IsArray ? type.GetElementType() : type;
            foreach (Type argument in core.GetGenericArguments())
            {
                if (!IsAllowed(argument))
                {
                    return false;
                }
            }
            return core.Assembly == typeof(TransferObject.Item).Assembly
                || (core.Assembly == typeof(object).Assembly && !core.IsNested
                    && (core.IsPrimitive || core.IsEnum || core == typeof(string) || core == typeof(DateTime)
                        || core == typeof(decimal) || core == typeof(TimeSpan) || core == typeof(Guid)
                        || core.Namespace == "System.Collections" || core.Namespace == "System.Collections.Generic"));
        }
    }

    private void Work()
    {
        this.ThrowIfDisposed();
        try
        {
            // The host's Listen flag is read once here; after that the loop follows this object's
            // own listening field.
            listening = AppState.PipeServerHost.Listen;
            while (listening)
            {
                lastActivity = DateTime.Now;

                byte[] bytes = this.pipe.ReadBytes();
                // An empty read skips deserialization but still disconnects and reconnects.
                if (bytes.Length > 0)
                {
                    try
                    {
                        TransferObject.Item item = Deserialize(bytes);
                        if (item != null)
                        {
                            // Spins until Program.mainForm is assigned, keeping this thread busy
                            // until then.
                            while (Program.mainForm == null) { }
                            Program.mainForm.EnqueueItem(item);
                        }
                    }
                    catch (Exception e)
                    {
                        // A payload that cannot be read is reported from this pipe thread, and the
                        // loop goes on to the next connection.
                        MessageBox.Show("接受数据出错:" + e.Message + e.Source);
                    }
                }
                // Disconnect comes before Connect so that the pipe instance is free for the next
                // client.
                this.pipe.Disconnect();
                if (listening)
                {
                    this.Reconnect();
                }
                AppState.PipeServerHost.WakeUp();
            }
        }
        catch (ThreadAbortException abortEx)
        {
            MessageBox.Show("线程终止异常" + abortEx.Message);
        }
        catch (ThreadStateException stateEx)
        {
            MessageBox.Show(stateEx.Message);
        }
        catch (Exception ex)
        {
            MessageBox.Show(ex.Message);
        }
        finally
        {
            // Runs on every exit from the loop, including an exception from a read or reconnect,
            // so the host drops this channel.
            this.Shutdown();
        }
    }

    internal void Reconnect()
    {
        this.ThrowIfDisposed();
        this.pipe.Connect();
    }

    internal void Shutdown()
    {
        this.ThrowIfDisposed();
        // Cleared before removal so that a still-running loop does not reconnect.
        listening = false;
        AppState.PipeServerHost.RemoveServerChannel(this.pipe.NativeHandle);
        this.Dispose();
    }

    internal void Start()
    {
        this.ThrowIfDisposed();
        this.listenerThread.Start();
    }

    private void ThrowIfDisposed()
    {
        if (this.disposed)
        {
            throw new ObjectDisposedException("连接被关闭!");
        }
    }

    public void Dispose()
    {
        this.Dispose(true);
        GC.SuppressFinalize(this);
    }

    private void Dispose(bool disposing)
    {
        // The disposed flag makes repeated calls skip disposing the pipe and aborting the thread.
        if (!this.disposed)
        {
            this.pipe.Dispose();
            if (this.listenerThread != null)
            {
                try
                {
                    this.listenerThread.Abort();
                }
                catch (ThreadAbortException)
                {
                }
                catch (ThreadStateException)
                {
                }
                catch (Exception )
                {
                }
            }
        }
        this.disposed = true;
    }

    ~PipeListener()
    {
        this.Dispose(false);
    }
}
