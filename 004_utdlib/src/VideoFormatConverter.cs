/*
 * Converts a downloaded video to another format by running ffmpeg on a renamed copy in TempFolder,
 * then moving the result next to the original file. The output type string is parsed into
 * OutputType, which selects both the ffmpeg options and the file extension through the two public
 * helpers. The source is moved, not copied, into TempFolder and deleted there after a successful
 * conversion, so its original path no longer holds the input. TempFolder must be set by the caller
 * before converting.
 */
using System;
using System.Diagnostics;
using System.IO;
using log4net;
using System.Reflection;

// converts flv to other video format using ffmpeg

namespace utdlib
{
    public class VideoFormatConverter
    {
        private static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Must hold a usable folder path; with an empty value CreateDirectory throws.
        /// </summary>
        public static string TempFolder = string.Empty;
        /// <summary>
        /// A relative name, so File.Exists resolves it against the process's current directory.
        /// </summary>
        private static string Converter = "ffmpeg.exe";

        public static string ConvertVideo(string sourceFilepath, string outputType)
        {
            // Lower-cased because Enum.Parse below is case-sensitive and the OutputType names are
            // lower case; a name not in the enum throws.
            outputType = outputType.ToLower();

            // move this file to TempFolder
            string sourceFilepathOriginal = sourceFilepath;
            // rename input file. This is a renameAndConvert effort
            sourceFilepath = Path.Combine(Path.GetDirectoryName(sourceFilepath), Path.GetFileNameWithoutExtension(Path.GetRandomFileName()) + Path.GetExtension(sourceFilepath));


            if (log.IsInfoEnabled) log.Info("Converter: ");
            if (log.IsInfoEnabled) log.Info(string.Format("\tAppPath: {0}", Converter));
            // When the converter file is absent, the source is left untouched and the renamed path
            // computed above is returned.
            if ((Converter.Trim().Length == 0) || (!File.Exists(Converter.Trim())))
            {
                // the converter not found
                return sourceFilepath;
            }

            // Parsing happens before any file is moved, so an unknown type throws with the source
            // still in place.
            string outputFileOptions = GetFfmpegOutfileOptions((OutputType)Enum.Parse(typeof(OutputType), outputType));
            string outputFileExtension = GetOutfileExtension((OutputType)Enum.Parse(typeof(OutputType), outputType));

            if (!Directory.Exists(TempFolder))
            {
                Directory.CreateDirectory(TempFolder);
            }

            // The temp input gets a random name with the source's extension, e.g. "a.flv" becomes
            // "x3k2p9qz.flv" in TempFolder, with output "x3k2p9qz.mp4" for ipod.
            string tempSourcefilePath = Path.Combine(TempFolder, Path.GetFileName(sourceFilepath));
            string tempOutputFilepath = Path.ChangeExtension(tempSourcefilePath, outputFileExtension);
            // The final output keeps the original name and folder, e.g. "C:\v\a.flv" becomes
            // "C:\v\a.mp4".
            string ouputFilepath = Path.ChangeExtension(sourceFilepathOriginal, outputFileExtension);

            File.Move(sourceFilepathOriginal, tempSourcefilePath);

            try
            {
                Process proc = new Process();
                proc.StartInfo.FileName = Converter;
                proc.StartInfo.CreateNoWindow = true;
                if (log.IsInfoEnabled) log.Info("ConverterOutputType: " + outputType);
                if (log.IsInfoEnabled) log.Info("outputFileOptions: " + outputFileOptions);
                if (log.IsInfoEnabled) log.Info("outputFileExtension: " + outputFileExtension);
                
                // Arguments follow ffmpeg's order of -i input, options, then output, with paths
                // quoted in case they contain spaces.
                proc.StartInfo.Arguments = string.Format("-i \"{0}\" {1} \"{2}\"", tempSourcefilePath, outputFileOptions, tempOutputFilepath);
                proc.StartInfo.UseShellExecute = false;
                if (log.IsInfoEnabled) log.Info("Launch Converter");
                if (log.IsInfoEnabled) log.Info("\tBegin " + DateTime.UtcNow.ToLongTimeString());
                if (log.IsInfoEnabled) log.Info(string.Format("\tArgs: {0}",proc.StartInfo.Arguments));
                proc.Start();
                proc.WaitForExit();
                if (log.IsInfoEnabled) log.Info("\tFinish " + DateTime.UtcNow.ToLongTimeString());
            }
            catch (Exception e)
            {
                // Launch failures are only written to the console; the file checks below then
                // decide the result.
                Console.WriteLine(e);
            }

            // An existing file at the output path is deleted first, because File.Move won't
            // overwrite.
            if (File.Exists(ouputFilepath))
            {
                File.Delete(ouputFilepath);
            }
            // Moves the converted file from TempFolder to sit where the source was.
            File.Move(tempOutputFilepath, ouputFilepath);

            if (File.Exists(ouputFilepath))
            {
                if (log.IsInfoEnabled) log.Info(string.Format("File Converted Successfully {0}.", ouputFilepath));
                try
                {
                    if (log.IsInfoEnabled) log.Info("Delete the temp .flv file");
                    if (log.IsInfoEnabled) log.Info(string.Format("\t{0}", sourceFilepath));
                    // Deleting the temp input is best-effort: a failure is logged, and the
                    // converted path is still returned.
                    File.Delete(tempSourcefilePath);
                }
                catch (Exception ex)
                {
                    if (log.IsErrorEnabled) log.Error(string.Format("****Failed to delete the {0} file. Error: {1}", sourceFilepath, ex.Message));
                }
                return ouputFilepath;
            }
            else
            {
                if (log.IsInfoEnabled) log.Info(string.Format("File Conversion Failed. The conveted file {0} not found!", ouputFilepath));
                return null;
            }
        }

        /// <summary>
        /// Types without a case get an empty option string, leaving ffmpeg to choose settings from
        /// the output extension alone.
        /// </summary>
        public static string GetFfmpegOutfileOptions(OutputType type)
        {
            string fileFormatOption = string.Empty;
            switch (type)
            {
                case OutputType.mpg:
                    fileFormatOption = "-s 320x240";
                    break;
                case OutputType.wmv:
                case OutputType.avi:
                    fileFormatOption = "-vcodec msmpeg4v2";
                    break;
                case OutputType.ipod:
                case OutputType.psp:
                    fileFormatOption = "-s 320x240";
                    break;
                case OutputType.zune:
                    fileFormatOption = "-vcodec msmpeg4v2";
                    break;
                case OutputType.nokia770:
                    fileFormatOption = "-s 352x208";
                    break;
                case OutputType.nokia800:
                    fileFormatOption = "-s 400x240";
                    break;
                case OutputType.mp3:
                    fileFormatOption = "-ab 128k";
                    break;
                case OutputType.xvid:
                    fileFormatOption = "-vcodec mpeg4";
                    break;
            }
            return fileFormatOption;
        }

        /// <summary>
        /// The extension defaults to the enum name, so mpg gives "mpg", while device types map to a
        /// container, e.g. ipod to "mp4" and zune to "wmv". The result has no leading dot, which
        /// Path.ChangeExtension accepts.
        /// </summary>
        public static string GetOutfileExtension(OutputType type)
        {
            string ext = type.ToString();
            switch (type)
            {
                case OutputType.ipod:
                case OutputType.psp:
                case OutputType.xvid:
                    ext = "mp4";
                    break;
                case OutputType.zune:
                    ext = "wmv";
                    break;
                case OutputType.nokia770:
                case OutputType.nokia800:
                    ext = "mpg";
                    break;
            }
            return ext.ToLower();
        }
    }
}
