using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using AppModule.InterProcessComm;
using AppModule.NamedPipes;

namespace ContextMenua
{
    // Hands a request to the main program over its pipe FileOrgNizer<pid>, waiting while the program starts.
    public class Loading : Form
    {
        private byte[] request;
        private Label message;

        public Loading()
        {
            message = new Label();
            message.AutoSize = true;
            message.Location = new Point(12, 12);
            message.Text = "Waiting for Ultra File Manager...";
            Controls.Add(message);
            ClientSize = new Size(320, 40);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Ultra File Manager";
        }

        public void load(byte[] bytes)
        {
            request = bytes;
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            Thread sender = new Thread(Send);
            sender.IsBackground = true;
            sender.Start();
        }

        private void Send()
        {
            // each try waits some seconds for the pipe: about a minute in all
            for (int attempt = 0; attempt < 12; attempt++)
            {
                IInterProcessConnection pipe = new ClientPipeConnection("FileOrgNizer" + shellext.ContextMenuExtension9.ProcessId, ".");
                try
                {
                    pipe.Connect();
                    pipe.WriteBytes(request);
                    pipe.Close();
                    Report(new MethodInvoker(Close));
                    return;
                }
                catch (Exception)
                {
                    pipe.Close();
                }
            }
            Report(new MethodInvoker(delegate { message.Text = "Ultra File Manager did not answer."; }));
        }

        // the user may have closed the dialog meanwhile: then there is nothing to show
        private void Report(MethodInvoker action)
        {
            try
            {
                BeginInvoke(action);
            }
            catch (InvalidOperationException)
            {
            }
        }
    }
}
