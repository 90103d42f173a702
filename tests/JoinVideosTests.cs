/*
 * Runs JoinVideos.exe as a child process and checks its console output and the joined file. The
 * arguments are a folder, a comma-separated list of part names in that folder, and the output
 * name. Parts are appended in list order, not name order, so c,a,b yields third, first-, second-.
 */
using System.IO;
using Xunit;

namespace Tests
{
    public class JoinVideosTests
    {
        [Fact]
        public void JoinsThePartsInOrder()
        {
            string folder = Programs.TempFolder();
            File.WriteAllText(Path.Combine(folder, "a.mpg"), "first-");
            File.WriteAllText(Path.Combine(folder, "b.mpg"), "second-");
            File.WriteAllText(Path.Combine(folder, "c.mpg"), "third");

            string output = Programs.Run("JoinVideos.exe", string.Format("\"{0}\" c.mpg,a.mpg,b.mpg out.mpg", folder));

            Assert.Contains("1 file(s) copied.", output);
            Assert.Equal("third" + "first-" + "second-", File.ReadAllText(Path.Combine(folder, "out.mpg")));
        }

        [Fact]
        public void WrongNumberOfArgumentsPrintsTheUsage()
        {
            string output = Programs.Run("JoinVideos.exe", "only two");

            Assert.Contains("Usage: joinvideos.exe", output);
        }

        [Fact]
        public void MissingPartPrintsTheErrorAndCopiesNothing()
        {
            string folder = Programs.TempFolder();
            File.WriteAllText(Path.Combine(folder, "a.mpg"), "first");

            // One missing part fails the whole copy: the output names the part and reports zero
            // files copied.
            string output = Programs.Run("JoinVideos.exe", string.Format("\"{0}\" a.mpg,missing.mpg out.mpg", folder));

            Assert.Contains("missing.mpg", output);
            Assert.Contains("0 file(s) copied.", output);
        }
    }
}
