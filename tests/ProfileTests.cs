using System;
using System.IO;
using System.Threading;
using Xunit;
using Crypto = FirstIntstall.FileReader.Crypto;

namespace Tests
{
    public class ProfileTests
    {
        static string Pictures(Install install, params string[] names)
        {
            string folder = Path.Combine(install.Home, "pics");
            Directory.CreateDirectory(folder);
            foreach (string name in names)
                File.Copy(CoreTests.Data(name), Path.Combine(folder, name));
            return folder;
        }

        static void MakeActive(Install install, int line, string profile)
        {
            string[] active = File.ReadAllLines(install.Ufm("ultrafm.ini"));
            active[line] = profile;
            File.WriteAllLines(install.Ufm("ultrafm.ini"), active);
        }

        [Fact]
        public void ProfileMadeInTheEditorIsListedMadeActiveAndSortsAfterARestart()
        {
            var install = new Install();
            string pics = Pictures(install, "camera.jpg", "shot.jpg");
            string mine = Path.Combine(install.Home, "mine");
            Directory.CreateDirectory(mine);
            using (var desktop = new Desktop(install))
            {
                desktop.ImportFolder(pics);
                Desktop.Click(desktop.Main, 825, 153);
                string editor = Desktop.Window("get0 Editor", 20);
                Desktop.Click(editor, 615, 184);
                desktop.Untitled();
                Desktop.Xdotool("type --delay 30 Mine");
                Desktop.Xdotool("key Return");
                Desktop.Click(Desktop.Window("Choose the output folder of the new profile", 20), 150, 39);
                Desktop.Xdotool("type --delay 30 \"" + mine + "\"");
                Desktop.Xdotool("key Return");
                // folder fields: cameraCompany, then folderName
                Desktop.Click(editor, 211, 385);
                Desktop.Click(editor, 204, 510);
                Desktop.Click(editor, 311, 385);
                Desktop.Click(editor, 211, 385);
                Desktop.Click(editor, 204, 420);
                Desktop.Click(editor, 311, 385);
                // a filter: the camera contains "EOS"
                Desktop.Click(editor, 100, 248);
                Desktop.Click(editor, 318, 378);
                Desktop.Xdotool("mousemove --window " + editor + " 300 450 click 5");
                Thread.Sleep(300);
                Desktop.Xdotool("click 5");
                Thread.Sleep(300);
                Desktop.Click(editor, 264, 473);
                Desktop.Click(editor, 463, 378);
                Desktop.Click(editor, 84, 437);
                Desktop.Click(editor, 101, 467);
                Desktop.Click(editor, 459, 467);
                Desktop.Xdotool("type --delay 30 EOS");
                Desktop.Click(editor, 681, 540);

                // Options > Profiles > Images lists the profiles in the store's order
                int index = Array.IndexOf(Directory.GetFiles(install.Ufm("Profile/Images"), "*.txt"), install.Ufm("Profile/Images/Mine.txt"));
                Assert.True(index >= 0);
                string main = desktop.Main;
                Desktop.Click(main, 148, 15);
                Desktop.Xdotool("mousemove --window " + main + " 176 70");
                Thread.Sleep(800);
                Desktop.Xdotool("mousemove --window " + main + " 300 70");
                Desktop.Xdotool("mousemove --window " + main + " 450 94");
                Thread.Sleep(800);
                Desktop.Xdotool("mousemove --window " + main + " 560 94");
                Desktop.Click(main, 600, 96 + 22 * index);
                Assert.Equal("Mine", File.ReadAllLines(install.Ufm("ultrafm.ini"))[2]);
                Desktop.Click(main, 30, 12);
                Desktop.Click(main, 62, 92);
                Assert.True(desktop.Program.WaitForExit(15000));
            }
            using (var desktop = new Desktop(install))
            {
                desktop.ImportFolder(pics);
                Desktop.Click(desktop.Main, 750, 530);
                Desktop.Confirm("Trial version");
                Desktop.Confirm("Organize Finished");
                Assert.True(File.Exists(Path.Combine(mine, "Canon", "Pics", "camera.jpg")));
                Assert.True(File.Exists(Path.Combine(pics, "shot.jpg")));
            }
        }

        [Fact]
        public void FiltersOfEachTypeKeepTheFilesTheyRejectAndNameTheField()
        {
            var install = new Install();
            string pics = Pictures(install, "camera.jpg", "flash.jpg", "old.jpg", "shot.jpg");
            new System.Drawing.Bitmap(8, 8).Save(Path.Combine(pics, "plain.jpg"), System.Drawing.Imaging.ImageFormat.Jpeg);
            string filtered = Path.Combine(install.Home, "filtered");
            Directory.CreateDirectory(filtered);
            // a profile as the editor saves it: no flash, at least 10 pixels wide, an EOS camera (after an unticked cameraCompany filter), taken from 2015 on;
            // its name is the first word of the preview's text, which the preview marks as a link
            string[] profile =
            {
                "[This]", "Name=This", "FilterFields=flash,imageWidth,cameraCompany,camera,takenDate,", "FolderFields=cameraCompany,",
                "SavePathFolder=" + filtered, "Description=",
                "flash_propertName=flash", "flash_useFilter=True", "flash_value=False",
                "imageWidth_useFilter=True", "imageWidth_useBetween=False", "imageWidth_betweenStart=0", "imageWidth_betweenEnd=0", "imageWidth_of=10", "imageWidth_alamat=2",
                "cameraCompany_useFilter=False", "cameraCompany_contain=True", "cameraCompany_contain_String=", "cameraCompany_unknow=False",
                "camera_useFilter=True", "camera_contain=True", "camera_contain_String=EOS", "camera_unknow=False",
                "takenDate_useFilter=True", "takenDate_useBetween=False", "takenDate_of=" + new DateTime(2015, 1, 1), "takenDate_alamat=2"
            };
            File.WriteAllText(install.Ufm("Profile/Images/This.txt"), Crypto.EncryptStringAES(string.Join("\r\n", profile), install.Folder));
            MakeActive(install, 2, "This");
            using (var desktop = new Desktop(install))
            {
                desktop.ImportFolder(pics);
                string main = desktop.Main;
                Desktop.Click(main, Desktop.TabImages, 47);
                string reasons = string.Empty;
                int passing = -1;
                for (int row = 0; row < 5; row++)
                {
                    Desktop.Click(main, 100, 87 + 16 * row);
                    string reason = Desktop.Text("^The file ");
                    if (reason == null)
                        passing = row;
                    reasons += reason + "\n";
                }
                Assert.Contains("\"flash.jpg\" is not organized because it does not pass a filter of its profile:\r\nThe field \"flash\"", reasons);
                Assert.Contains("\"plain.jpg\" is not organized because it does not pass a filter of its profile:\r\nThe field \"imageWidth\"", reasons);
                Assert.Contains("\"shot.jpg\" is not organized because it does not pass a filter of its profile:\r\nThe field \"camera\"", reasons);
                Assert.Contains("\"old.jpg\" is not organized because it does not pass a filter of its profile:\r\nThe field \"takenDate\"", reasons);
                Assert.DoesNotContain("camera.jpg", reasons);

                // the preview opens for a rejected file and for the one that passes, and the program goes on after it
                foreach (int row in new[] { 0, passing })
                {
                    Desktop.Xdotool("mousemove --window " + main + " 100 " + (87 + 16 * row) + " click --repeat 2 1");
                    string preview = Desktop.Window("Where Does This File Go\\?", 20);
                    Assert.NotNull(preview);
                    Desktop.Click(preview, 975, 420);
                    Assert.Null(Desktop.Window("Where Does This File Go\\?", 1));
                    Assert.False(desktop.Program.HasExited);
                }

                Desktop.Click(main, 750, 530);
                Desktop.Confirm("Trial version");
                Desktop.Confirm("Organize Finished");
                Assert.True(File.Exists(Path.Combine(filtered, "Canon", "camera.jpg")));
                Assert.Equal(4, Directory.GetFiles(pics).Length);

                // the editor removes the filter of the camera tab, not the start of "cameraCompany"
                desktop.ImportFolder(pics);
                Desktop.Click(main, 825, 153);
                string editor = Desktop.Window("get0 Editor", 20);
                Desktop.Click(editor, 100, 248);
                Desktop.Click(editor, 317, 407);
                Desktop.Click(editor, 481, 527);
                string saved = Crypto.DecryptStringAES(File.ReadAllText(install.Ufm("Profile/Images/This.txt")), install.Folder);
                Assert.Contains("FilterFields=flash,imageWidth,cameraCompany,takenDate,\r\n", saved);
                // imageWidth's "at least" mode shows as Min
                Desktop.Click(editor, 138, 407);
                Assert.NotNull(Desktop.Control("Min", 5));
            }
        }
    }
}
