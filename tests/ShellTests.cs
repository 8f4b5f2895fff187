using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using Xunit;

namespace Tests
{
    public class ShellTests
    {
        // the Explorer stand-in, run by the installed runtime as Explorer runs the extension's programs
        static Process Explorer(Install install, string arguments)
        {
            return Process.Start(install.Start(Path.Combine(install.Folder, "Ultra File Manager"), "Explorer.exe " + arguments, install.Folder));
        }

        static void EndServer(Install install)
        {
            int pid;
            if (int.TryParse(File.ReadAllText(install.Ufm("process.txt")), out pid))
                Process.GetProcessById(pid).Kill();
        }

        static bool Appears(string path)
        {
            for (DateTime end = DateTime.Now.AddSeconds(60); DateTime.Now < end; Thread.Sleep(300))
                if (File.Exists(path))
                    return true;
            return false;
        }

        [Fact]
        public void ExplorerMenuListsTheInstalledProfilesUntilUninstalled()
        {
            var install = new Install();
            string menu;
            using (Process explorer = Explorer(install, "\"" + install.Home + "\""))
            {
                Assert.True(explorer.WaitForExit(60000));
                // the extension started the program, which holds the output open: uninstalling ends it
                install.Run("mono", "uninstall.exe", install.Folder);
                menu = explorer.StandardOutput.ReadToEnd().Replace("\r", "");
            }
            Assert.Contains("    Orginize Music Files  [OrgNizeItemM]\n        Favorite Musics  [Music_Favorite Musics]", menu);
            Assert.Contains("        Compressed Files  [Other_Compressed Files]", menu);
            Assert.Contains("    Create Music Profile  [CreateProfileM]", menu);
            Assert.Contains("    Clear Empty Folders  [ClearEmpteryFolders]", menu);

            using (Process explorer = Explorer(install, "\"" + install.Home + "\""))
            {
                Assert.Equal(string.Empty, explorer.StandardOutput.ReadToEnd());
                explorer.WaitForExit();
            }
        }

        [Fact]
        public void ProfileRequestGoesOverThePipeIntoASort()
        {
            var install = new Install();
            string folder = Path.Combine(install.Home, "in");
            Directory.CreateDirectory(Path.Combine(folder, "sub"));
            File.Copy(CoreTests.Data("tagged.mp3"), Path.Combine(folder, "song1.mp3"));
            File.Copy(CoreTests.Data("tagged.mp3"), Path.Combine(folder, "sub", "song2.mp3"));
            File.Copy(CoreTests.Data("camera.jpg"), Path.Combine(folder, "photo.jpg"));
            string album = Path.Combine(install.Home, "Music", "OutPut", "Test Artist", "Test Album");
            using (Process explorer = Explorer(install, "-verb Music_Default \"" + folder + "\""))
            {
                try
                {
                    Desktop.Confirm("Trial version");
                    Assert.True(Appears(Path.Combine(album, "song1.mp3")));
                    Assert.True(Appears(Path.Combine(album, "song2.mp3")));
                    Assert.True(File.Exists(Path.Combine(folder, "song1.mp3")));
                    Assert.False(Directory.Exists(Path.Combine(install.Home, "Pictures", "OutPut", "Canon")));
                }
                finally
                {
                    EndServer(install);
                    if (!explorer.HasExited)
                        explorer.Kill();
                }
            }
        }

        [Fact]
        public void PipeTakesAnItemAndRefusesACollectionOfOtherTypes()
        {
            var listener = (PipeListener)System.Runtime.Serialization.FormatterServices.GetUninitializedObject(typeof(PipeListener));
            var item = new TransferObject.Item();
            item.files.Add("/tmp/a.mp3");
            Assert.Equal("/tmp/a.mp3", listener.Deserialize(Serialize(item)).files[0]);
            var other = new System.Collections.Generic.Dictionary<string, Version>();
            Assert.Throws<System.Runtime.Serialization.SerializationException>(() => listener.Deserialize(Serialize(other)));
        }

        [Fact]
        public void ScanEndsOnAMissingFolderAndMeasuresFilesOver2GB()
        {
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(Path.GetTempPath(), "ufm-" + Guid.NewGuid().ToString("N")));
            string home = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "ufm-" + Guid.NewGuid().ToString("N"))).FullName;
            using (var scan = new ScanProgressForm(new[] { Path.Combine(home, "gone") }, false, new[] { FileOperations.MediaKind.Music }))
            {
                for (DateTime end = DateTime.Now.AddSeconds(10); !scan.IsComplete && DateTime.Now < end; Thread.Sleep(100)) { }
                Assert.True(scan.IsComplete);
            }

            string big = Path.Combine(home, "big.mp4");
            using (var file = File.Create(big))
                file.SetLength(3L << 30);
            FileOrg.Properties.Settings.Default.Add_Folder_SizeVid = true;
            FileOrg.Properties.Settings.Default.Add_Folder_SizeVal = 1;
            Assert.True(ScanProgressForm.PassesSizeFilter(new BaseFileItem(big, FileOperations.MediaKind.Video), FileOperations.MediaKind.Video));
            File.Delete(big);
        }

        static byte[] Serialize(object graph)
        {
            using (var stream = new MemoryStream())
            {
                new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter().Serialize(stream, graph);
                return stream.ToArray();
            }
        }

        [Fact]
        public void ClearEmptyFoldersRemovesNestedEmptyFoldersOnly()
        {
            var install = new Install();
            string folder = Path.Combine(install.Home, "tidy");
            Directory.CreateDirectory(Path.Combine(folder, "empty", "inner"));
            Directory.CreateDirectory(Path.Combine(folder, "full"));
            File.WriteAllText(Path.Combine(folder, "full", "keep.txt"), "keep");
            // a selected folder that is gone by now comes first: the folders after it are still scanned
            using (Process explorer = Explorer(install, "-verb ClearEmpteryFolders \"" + Path.Combine(install.Home, "gone") + "\" \"" + folder + "\""))
            {
                try
                {
                    string window = Desktop.Window("Clear Empty Folders", 60);
                    Assert.NotNull(window);
                    Thread.Sleep(2000);
                    Desktop.Click(window, 444, 413);
                    Assert.False(Directory.Exists(Path.Combine(folder, "empty")));
                    Assert.True(File.Exists(Path.Combine(folder, "full", "keep.txt")));
                }
                finally
                {
                    EndServer(install);
                    if (!explorer.HasExited)
                        explorer.Kill();
                }
            }
        }
    }
}
