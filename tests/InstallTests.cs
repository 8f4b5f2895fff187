using System;
using System.IO;
using Xunit;
using Crypto = FirstIntstall.FileReader.Crypto;

namespace Tests
{
    public class InstallTests
    {
        static string[] Decrypt(string path, string key)
        {
            return Crypto.DecryptStringAES(File.ReadAllText(path), key).Split(new[] { "\r\n" }, StringSplitOptions.None);
        }

        [Fact]
        public void InstallWritesEncryptedStateAndProfileFolders()
        {
            var install = new Install();

            string[] info = Decrypt(install.Ufm("info.txt"), install.Folder);
            Assert.Equal(install.Folder, info[0]);
            Assert.True(DateTime.Now - DateTime.Parse(info[1]) < TimeSpan.FromMinutes(10));
            Assert.Equal(new[] { install.Folder, "installed", "True" }, File.ReadAllLines(install.Ufm("installtion.txt")));
            Assert.Contains(install.Folder, Decrypt(install.Ufm(@"Settings/ExcPaths/Paths.txt"), install.Folder));

            string[] profiles = Directory.GetFiles(install.Ufm("Profile"), "*.txt", SearchOption.AllDirectories);
            Assert.Equal(11, profiles.Length);
            foreach (string profile in profiles)
            {
                string line = Decrypt(profile, install.Folder)[4];
                Assert.StartsWith("SavePathFolder=" + install.Home, line);
                Assert.True(Directory.Exists(line.Substring("SavePathFolder=".Length).Replace('\\', '/')), line);
            }
        }

        [Fact]
        public void UninstallEndsTheProgramAndMarksTheInstallRemoved()
        {
            var install = new Install();
            using (var desktop = new Desktop(install))
            {
                Assert.NotNull(Desktop.Window("Ultra File Manager", 60));
                install.Run("mono", "uninstall.exe", install.Folder);
                Assert.True(desktop.Program.WaitForExit(10000));
            }
            Assert.Equal("unins", File.ReadAllLines(install.Ufm("installtion.txt"))[1]);
        }
    }
}
