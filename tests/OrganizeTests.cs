using System;
using System.IO;
using Xunit;

namespace Tests
{
    public class OrganizeTests
    {
        // a folder of real files: a tagged MP3, JPEGs with and without EXIF, a video, a text and a zip file
        static string MakeFiles(Install install, string name)
        {
            string folder = Path.Combine(install.Home, name);
            Directory.CreateDirectory(folder);
            File.Copy(CoreTests.Data("tagged.mp3"), Path.Combine(folder, "song1.mp3"));
            File.Copy(CoreTests.Data("camera.jpg"), Path.Combine(folder, "photo.jpg"));
            File.Copy(CoreTests.Data("clip.mp4"), Path.Combine(folder, "clip.mp4"));
            File.WriteAllText(Path.Combine(folder, "notes.txt"), "notes");
            System.Drawing.Bitmap plain = new System.Drawing.Bitmap(8, 8);
            plain.Save(Path.Combine(folder, "plain.jpg"), System.Drawing.Imaging.ImageFormat.Jpeg);
            File.WriteAllBytes(Path.Combine(folder, "arch.zip"), new byte[] { 0x50, 0x4B, 5, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0 });
            return folder;
        }

        [Fact]
        public void ImportListsEachFileOnceUnderItsKind()
        {
            var install = new Install();
            string folder = MakeFiles(install, "in");
            File.Delete(Path.Combine(folder, "plain.jpg"));
            File.Delete(Path.Combine(folder, "arch.zip"));
            using (var desktop = new Desktop(install))
            {
                Assert.NotNull(Desktop.Control("Nothing yet", 60));
                desktop.ImportFolder(folder);
                desktop.ImportFolder(folder);
                Assert.Null(Desktop.Control("Nothing yet", 0));
                foreach (int tab in new[] { Desktop.TabMusic, Desktop.TabImages, Desktop.TabVideo, Desktop.TabOther })
                {
                    // the tab lists its file (the Remove button shows for a selection), and only once: a click on its second row selects nothing
                    desktop.ListMenu(tab, 1);
                    Assert.NotNull(Desktop.Control("Remove", 2));
                    Desktop.Click(desktop.Main, 100, 87 + 16);
                    Assert.Null(Desktop.Control("Remove", 0));
                    desktop.ListMenu(tab, 1);
                    desktop.ListMenu(tab, 2);
                }
                Assert.NotNull(Desktop.Control("Nothing yet", 5));
            }
        }

        [Fact]
        public void MasterPathIsAskedForThenTakesEveryKind()
        {
            var install = new Install();
            string folder = MakeFiles(install, "in");
            string master = Path.Combine(install.Home, "master");
            Directory.CreateDirectory(master);
            using (var desktop = new Desktop(install))
            {
                desktop.ImportFolder(folder);
                Desktop.Click(desktop.Main, 617, 392);
                Desktop.Click(desktop.Main, 750, 530);
                Desktop.Confirm("Trial version");
                desktop.ConfirmMessage();
                Assert.Equal(6, Directory.GetFiles(folder).Length);

                Desktop.Click(desktop.Main, 703, 423);
                Desktop.Xdotool("type --delay 20 \"" + master + "\"");
                Desktop.Click(desktop.Main, 750, 530);
                Desktop.Confirm("Trial version");
                Desktop.Confirm("Organize Finished");
                Assert.True(File.Exists(Path.Combine(master, "Music", "Test Artist", "Test Album", "song1.mp3")));
                Assert.True(File.Exists(Path.Combine(master, "Other", "TXT File", "notes.txt")));
                Assert.Empty(Directory.GetFiles(folder));
            }
        }

        [Fact]
        public void StartCopiesOrMovesEachFileWhereItsProfileSays()
        {
            var install = new Install();
            string folder = MakeFiles(install, "in");
            string album = Path.Combine(install.Home, "Music", "OutPut", "Test Artist", "Test Album");
            string text = Path.Combine(install.Home, "OutPut", "TXT File");
            Directory.CreateDirectory(album);
            Directory.CreateDirectory(text);
            File.WriteAllText(Path.Combine(album, "song1.mp3"), "another song of the same name");
            File.Copy(Path.Combine(folder, "notes.txt"), Path.Combine(text, "notes.txt"));
            using (var desktop = new Desktop(install))
            {
                desktop.ImportFolder(folder);
                Desktop.Click(desktop.Main, 622, 329);
                Desktop.Click(desktop.Main, 750, 530);
                Desktop.Confirm("Trial version");
                Desktop.Confirm("Organize");
                Desktop.Confirm("Organize Finished");

                Assert.Equal(File.ReadAllBytes(Path.Combine(folder, "song1.mp3")), File.ReadAllBytes(Path.Combine(album, "song1_0.mp3")));
                Assert.True(File.Exists(Path.Combine(install.Home, "Pictures", "OutPut", "Canon", "EOS 5D", "photo.jpg")));
                Assert.True(File.Exists(Path.Combine(install.Home, "Pictures", "OutPut", "Unknown", "Unknown", "plain.jpg")));
                Assert.True(File.Exists(Path.Combine(install.Home, "Videos", "OutPut", "Mp4", "clip.mp4")));
                Assert.True(File.Exists(Path.Combine(install.Home, "OutPut", "ZIP File", "arch.zip")));
                Assert.Single(Directory.GetFiles(text));
                Assert.Equal(6, Directory.GetFiles(folder).Length);

                string moved = Path.Combine(install.Home, "in2");
                Directory.CreateDirectory(moved);
                File.Copy(CoreTests.Data("tagged.mp3"), Path.Combine(moved, "song2.mp3"));
                desktop.ImportFolder(moved);
                Desktop.Click(desktop.Main, 622, 269);
                Desktop.Click(desktop.Main, 750, 530);
                Desktop.Confirm("Trial version");
                Desktop.Confirm("Organize Finished");
                Assert.True(File.Exists(Path.Combine(album, "song2.mp3")));
                Assert.False(File.Exists(Path.Combine(moved, "song2.mp3")));
            }
        }
    }
}
