/*
 * Copies single entries from an open zip archive into a zip output stream under new names. The
 * constructor keeps both archives, and the caller still owns them and must finish and close the
 * output itself. CopyMedia writes the entry under the exact name it is given, while CopyImage adds
 * a fixed suffix to a base name. Both stream the data through CopyStream and return the name of
 * the entry they wrote. Each copy starts a new entry with PutNextEntry, so copies must run one
 * after another on the same output.
 */
using System;
using System.IO;
using System.Windows;
using ICSharpCode.SharpZipLib.Zip;
using Resources;

namespace Dradefen.MindMap.Component
{
    public class BinaryCopier
    {
        private ZipFile _inputFile;
        private ZipOutputStream _outputFileStream;

        public BinaryCopier(ZipFile inputFile, ZipOutputStream outputFileStream)
        {
            _inputFile = inputFile;
            _outputFileStream = outputFileStream;
        }

        public static void CopyStream(Stream source, Stream target)
        {
            byte[] buffer = new byte[4096];
            int bytesRead = 0;
            // The loop stops when Read returns 0 at the end of the stream. Only bytesRead bytes
            // are written each time, because the last read can fill just part of the buffer.
            while ((bytesRead = source.Read(buffer, 0, 4096)) > 0)
            {
                target.Write(buffer, 0, bytesRead);
            }
        }

        public string CopyMedia(string inputFileName, string outputFileName)
        {
            // A null or empty name throws an ArgumentException whose message is looked up as a
            // resource, before either archive is touched.
            if (string.IsNullOrEmpty(inputFileName))
            {
                throw new ArgumentException(Utility.GetResource(StringDecoder6.DecodeString(1970815553)), StringDecoder3.DecodeString(1970815592));
            }

            if (string.IsNullOrEmpty(outputFileName))
            {
                throw new ArgumentException(Utility.GetResource(StringDecoder.GetString(1970815603)), StringDecoder7.GetString(1970815610));
            }

            // _inputFile and _outputFileStream are the open archives handed to the constructor.
            ZipEntry zipFromEntry = _inputFile.GetEntry(inputFileName);
            // The using block disposes only the entry's input stream. The output stream stays open
            // inside the new entry until the next PutNextEntry call or until the caller finishes
            // it.
            using (Stream inputStream = _inputFile.GetInputStream(zipFromEntry))
            {
                ZipEntry zipToEntry = new ZipEntry(outputFileName);
                _outputFileStream.PutNextEntry(zipToEntry);
                CopyStream(inputStream, _outputFileStream);
            }

            return outputFileName;
        }

        public string CopyImage(string inputFileName, string outputBaseFileName)
        {
            if (string.IsNullOrEmpty(inputFileName))
            {
                throw new ArgumentException(Utility.GetResource(StringDecoder.GetString(1970815602)), StringDecoder7.GetString(1970815613));
            }

            if (string.IsNullOrEmpty(outputBaseFileName))
            {
                throw new ArgumentException(Utility.GetResource(StringDecoder4.Decode(1970815609)), StringDecoder2.GetString(1200287521));
            }

            // The returned name is the one actually written, with the suffix added, so callers
            // must record it instead of the base name.
            string outPutFileName = outputBaseFileName + StringDecoder3.DecodeString(1970815594);

            ZipEntry zipFromEntry = _inputFile.GetEntry(inputFileName);
            using (Stream inputStream = _inputFile.GetInputStream(zipFromEntry))
            {
                ZipEntry zipToEntry = new ZipEntry(outPutFileName);
                _outputFileStream.PutNextEntry(zipToEntry);
                CopyStream(inputStream, _outputFileStream);
            }

            return outPutFileName;
        }
    }
}
