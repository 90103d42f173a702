/*
 * Checks GetPageVideoIds in two ways: by starting the executable on a playlist address, and by
 * driving IndexFile directly. Each IndexFile test works in a fresh temp folder and calls Create or
 * Load before Update. It reads the result back with XmlDocument only after the using block ends,
 * because the file is written on Dispose and not before. Together they pin the index layout:
 * Media/Videos with id and title attributes, and one Video element per id.
 */
using System.IO;
using System.Xml;
using GetPageVideoIds;
using Xunit;

namespace Tests
{
    public class GetPageVideoIdsTests
    {
        [Fact]
        public void StartsWithAPageAddress()
        {
            string folder = Programs.TempFolder();
            using (System.Diagnostics.Process process = Programs.Start("GetPageVideoIds.exe",
                string.Format("\"http://www.youtube.com/view_play_list?p=3F2A6B0C9D1E4F57\" \"{0}\" -c true", folder)))
            {
                // Mono's WebBrowser has no engine, so the page never completes; the program waits.
                Assert.False(process.WaitForExit(5000));
                // WaitForExit returning false only shows the process was still running after five
                // seconds, so it is killed here to keep it from outliving the test.
                process.Kill();
            }
        }

        [Fact]
        public void CreateWritesThePlaylistAndItsVideosOnDispose()
        {
            string file = Path.Combine(Programs.TempFolder(), "index.xml");

            using (IndexFile index = new IndexFile(file))
            {
                index.Create("3F2A6B0C9D1E4F57", "Best Rock Videos");
                index.Update("kQ3bEbF1sW8", "Live at the Garage");
                index.Update("pL7nXr2aQzE", "Guitar Solo Practice");
                // Nothing is on disk yet, because the document stays in memory until Dispose.
                Assert.False(File.Exists(file));
            }

            XmlDocument doc = new XmlDocument();
            doc.Load(file);
            XmlElement videos = (XmlElement)doc.SelectSingleNode("Media/Videos");
            Assert.Equal("3F2A6B0C9D1E4F57", videos.GetAttribute("id"));
            Assert.Equal("Best Rock Videos", videos.GetAttribute("title"));
            Assert.Equal(2, videos.SelectNodes("Video").Count);
            Assert.Equal("Guitar Solo Practice", videos.SelectSingleNode("Video[Id='pL7nXr2aQzE']/Title_From_HTML").InnerText);
            // The title given to Update lands in Title_From_HTML, while Title is present but
            // empty.
            Assert.Equal(string.Empty, videos.SelectSingleNode("Video[Id='pL7nXr2aQzE']/Title").InnerText);
        }

        [Fact]
        public void UpdateOfALoadedFileSkipsKnownIds()
        {
            string file = Path.Combine(Programs.TempFolder(), "index.xml");
            using (IndexFile index = new IndexFile(file))
            {
                index.Create("list", "title");
                index.Update("kQ3bEbF1sW8", "first title");
            }

            using (IndexFile index = new IndexFile(file))
            {
                index.Load();
                // This id was read from the file by Load, so the Update is skipped and the first
                // title stays; only the new id adds a Video, giving two in all.
                index.Update("kQ3bEbF1sW8", "second title");
                index.Update("Zt5wM0cYh2k", "new video");
            }

            XmlDocument doc = new XmlDocument();
            doc.Load(file);
            Assert.Equal(2, doc.SelectNodes("Media/Videos/Video").Count);
            Assert.Equal("first title", doc.SelectSingleNode("Media/Videos/Video[Id='kQ3bEbF1sW8']/Title_From_HTML").InnerText);
        }

        [Fact]
        public void CreateReplacesAnExistingFile()
        {
            string file = Path.Combine(Programs.TempFolder(), "index.xml");
            // A prior index holding one video, which Create must discard rather than merge, so no
            // Video survives.
            File.WriteAllText(file, "<Media><Videos id='old' title='old'><Video><Id>x</Id></Video></Videos></Media>");

            using (IndexFile index = new IndexFile(file))
            {
                index.Create("new", "New title");
            }

            XmlDocument doc = new XmlDocument();
            doc.Load(file);
            Assert.Equal("new", ((XmlElement)doc.SelectSingleNode("Media/Videos")).GetAttribute("id"));
            Assert.Equal(0, doc.SelectNodes("Media/Videos/Video").Count);
        }
    }
}
