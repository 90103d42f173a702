using System.IO;

namespace JoinVideos
{
    /// <summary>
    /// MpgBuilder create a MPEG file from MPEG file part.
    /// </summary>
    /// <remarks>
    /// A new MPEG file is build from parts.
    /// So a big MPEG file can be split into smaller parts and then joined using this class.
    /// No header need to be written as file format ignore repeated headers in the data.
    /// This is also called joining a file with binary concatenation.
    /// </remarks>
    class MpgBuilder
    {
        /// <summary>
        /// Appends the parts to outputFilename in array order; every name is resolved against
        /// folderFullPath.
        /// </summary>
        public static void Build(
            string folderFullPath, string[] inputFilenames, string outputFilename)
        {
            outputFilename = Path.Combine(folderFullPath, outputFilename);

            var bufSize = 1024*64; // read and write buffer size
            var buffer = new byte[bufSize];
            // FileMode.Create overwrites any existing output, and FileShare.None keeps others from
            // opening it meanwhile.
            using (var destination = new FileStream(outputFilename, FileMode.Create, 
                FileAccess.Write, FileShare.None, bufSize))
            {
                foreach (var filename in inputFilenames)
                {
                    var sourceFile = Path.Combine(folderFullPath, filename);

                    using (var source =
                        new FileStream(sourceFile, FileMode.Open, FileAccess.Read, FileShare.Read, bufSize))
                    {
                        int bytesRead;
                        // Read may return fewer than 65536 bytes, so only bytesRead is written; 0
                        // ends the part.
                        while ((bytesRead = source.Read(buffer, 0, buffer.Length)) > 0)
                        {
                            destination.Write(buffer, 0, bytesRead);
                        }
                    }
                }
            }
        }
    }
}
