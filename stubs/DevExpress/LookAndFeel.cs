// Stand-in for DevExpress written for this project (DevExpress is not served by any registry).
// DevExpress.Skins and DevExpress.LookAndFeel: no skin engine is rebuilt, so there are no skins
// to list and choosing one changes nothing; the controls keep the Windows Forms look.
using System.Collections.Generic;

namespace DevExpress.Skins
{
    public class SkinContainer
    {
        internal SkinContainer(string skinName)
        {
            SkinName = skinName;
        }

        public string SkinName { get; private set; }
    }

    public class SkinManager
    {
        private static readonly SkinManager DefaultManager = new SkinManager();

        private SkinManager()
        {
            Skins = new List<SkinContainer>();
        }

        public static SkinManager Default
        {
            get { return DefaultManager; }
        }

        public List<SkinContainer> Skins { get; private set; }

        public static void EnableFormSkins()
        {
        }
    }
}

namespace DevExpress.LookAndFeel
{
    public class UserLookAndFeel
    {
        private static readonly UserLookAndFeel DefaultLookAndFeel = new UserLookAndFeel();

        private UserLookAndFeel()
        {
        }

        public static UserLookAndFeel Default
        {
            get { return DefaultLookAndFeel; }
        }

        public void SetSkinStyle(string skinName)
        {
        }
    }
}
