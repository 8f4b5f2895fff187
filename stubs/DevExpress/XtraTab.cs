// Stand-in for DevExpress written for this project (DevExpress is not served by any registry).
// DevExpress.XtraTab: the tab control and its pages, on the Windows Forms TabControl.
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace DevExpress.XtraTab
{
    public delegate void TabPageChangedEventHandler(object sender, TabPageChangedEventArgs e);

    public class TabPageChangedEventArgs : EventArgs
    {
        public TabPageChangedEventArgs(XtraTabPage page)
        {
            Page = page;
        }

        public XtraTabPage Page { get; private set; }
    }

    public class XtraTabPage : TabPage
    {
    }

    public class XtraTabControl : TabControl, ISupportInitialize
    {
        public event TabPageChangedEventHandler SelectedPageChanged;

        public XtraTabPage SelectedTabPage
        {
            get { return SelectedTab as XtraTabPage; }
            set { SelectedTab = value; }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            TabPageChangedEventHandler handler = SelectedPageChanged;
            if (handler != null)
            {
                handler(this, new TabPageChangedEventArgs(SelectedTabPage));
            }
        }
    }
}
