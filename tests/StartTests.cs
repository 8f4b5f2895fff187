using System;
using System.IO;
using Xunit;
using Crypto = FirstIntstall.FileReader.Crypto;

namespace Tests
{
    public class StartTests
    {
        [Fact]
        public void MainWindowOpensAndFileExitEndsIt()
        {
            var install = new Install();
            using (var desktop = new Desktop(install))
            {
                string main = Desktop.Window("Ultra File Manager", 60);
                Assert.NotNull(main);
                Assert.Null(Desktop.Window("Trial expired", 0));
                Desktop.Click(main, 30, 12);
                Desktop.Click(main, 62, 92);
                Assert.True(desktop.Program.WaitForExit(15000));
            }
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void MissingOrOldTrialShowsTrialDialogAndGoesNoFurther(bool missing)
        {
            var install = new Install();
            if (missing)
                File.Delete(install.Ufm("info.txt"));
            else
                File.WriteAllText(install.Ufm("info.txt"), Crypto.EncryptStringAES(install.Folder + "\r\n" + DateTime.Now.AddDays(-8), install.Folder));
            using (var desktop = new Desktop(install))
            {
                string trial = Desktop.Window("Trial expired", 60);
                Assert.NotNull(trial);
                Assert.Null(Desktop.Window("Ultra File Manager", 0));
                Desktop.Xdotool("key --window " + trial + " Return");
                Assert.True(desktop.Program.WaitForExit(15000));
                // an expired trial also takes the shell menu away
                Assert.Equal(missing, File.Exists(install.Ufm("installtion.txt")));
            }
        }
    }
}
