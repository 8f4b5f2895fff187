using System;
using System.IO;
using Xunit;

namespace Tests
{
    public class CoreTests
    {
        public static string Data(string name)
        {
            return Path.Combine(Install.Root, "tests", "data", name);
        }

        [Fact]
        public void FilesShowTheirTags()
        {
            // ImageFile caches the tags it read under AppData: a fresh one
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(Path.GetTempPath(), "ufm-" + Guid.NewGuid().ToString("N")));

            MusicFile music = new MusicFile(Data("tagged.mp3"));
            Assert.True(music.Supported);
            Assert.Equal("Test Artist", music.Tag.Artist);
            Assert.Equal("Test Album", music.Tag.Album);
            Assert.Equal(2019, music.Tag.Year);
            Assert.Equal(2, music.Tag.durtion);

            FileOrg.ImageFile image = new FileOrg.ImageFile(Data("camera.jpg"));
            Assert.Equal("Canon", image.Tag.CameraCompany);
            Assert.Equal("EOS 5D", image.Tag.Camera);
            Assert.Equal(new DateTime(2020, 5, 6), image.Tag.TakenDate);

            string text = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".txt");
            File.WriteAllText(text, "notes");
            FileTagLoader other = new FileTagLoader(text);
            Assert.Equal("TXT File", other.Tag.Type);
            Assert.False(new MusicFile(text).Supported);
        }
    }
}
