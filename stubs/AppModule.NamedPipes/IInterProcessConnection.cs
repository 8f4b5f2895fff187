// Stand-in for AppModule.InterProcessComm.IInterProcessConnection of the AppModule.NamedPipes library (written for this project).
namespace AppModule.InterProcessComm
{
    // The sending end of a connection: connect, write one message, close.
    public interface IInterProcessConnection
    {
        void Connect();

        void WriteBytes(byte[] bytes);

        void Close();
    }
}
