namespace Talberen.Client.Central.Components
{
    using System.Collections;
    using System.Collections.Generic;
    using System.IO;
    using ICSharpCode.SharpZipLib.Zip;
    using System;
    using Talberen.Client.Central.Utilities;

    /// <summary>
    /// Class containing the operations to Zip a file or directory or comvert a file to zip
    /// </summary>
    public static class ZipBase
    {
        /// <summary>
        /// Zip a disk file
        /// </summary>        
        /// <param name="targetFileName"></param>
        /// <param name="sourceFileName"></param>
        public static void ZipDiskFile(string targetFileName, string sourceFileName)
        {
            ZipFile zipFile;
            // An existing archive is opened and extended rather than replaced. The same applies in
            // the two overloads below.
            if (File.Exists(targetFileName))
            {
                zipFile = new ZipFile(targetFileName);
            }
            else
            {
                zipFile = ZipFile.Create(targetFileName);
            }
            // Adds are queued and written to the archive only by CommitUpdate.
            zipFile.BeginUpdate();
            zipFile.Add(sourceFileName);

            zipFile.CommitUpdate();
            zipFile.Close();
        }

        /// <summary>
        /// Creates a zip file and zips all the files in the given hashtable
        /// with each file in zip archive
        /// </summary>
        ///  <param name="hstFiles">Hashtable containing the expected file name & actual file name of file</param>
        /// <param name="targetFileName">Output Zip file name</param>
        public static void ZipDiskFile(Hashtable hstFiles, string targetFileName)
        {
            // Create a zip file
            ZipFile zipFile;
            if (File.Exists(targetFileName))
            {
                zipFile = new ZipFile(targetFileName);
            }
            else
            {
                zipFile = ZipFile.Create(targetFileName);
            }

            zipFile.BeginUpdate();

            // Write all the given files
            IDictionaryEnumerator idmrFilesToZip = hstFiles.GetEnumerator();
            // Keys are the names wanted inside the archive and values are disk paths. Hashtable
            // enumeration order is unspecified, so entry order does not follow insertion.
            while (idmrFilesToZip.MoveNext())
            {
                if (File.Exists(idmrFilesToZip.Value.ToString()))
                {
                    // Only a key whose file name is XML.Xml, in any case, keeps a readable entry
                    // name, stored as "XML.XML". Every other entry is named by
                    // UtilityFunctions.Base64Encode of the full key.
                    if (Path.GetFileName(idmrFilesToZip.Key.ToString()).Equals("XML.Xml",
                            StringComparison.InvariantCultureIgnoreCase))
                    {
                        zipFile.Add(idmrFilesToZip.Value.ToString(), Path.GetFileName("XML.XML"));
                    }
                    else
                    {
                        zipFile.Add(idmrFilesToZip.Value.ToString(), UtilityFunctions.Base64Encode(idmrFilesToZip.Key.ToString()));
                    }
                }
                else
                {
                    // A missing source file throws before CommitUpdate, so entries queued by this
                    // call are not committed.
                    throw new Exception("File Not Found for zip :" + idmrFilesToZip.Value.ToString());
                }
            }
            zipFile.CommitUpdate();
            zipFile.Close();
        }

        /// <summary>
        /// Creates a zip file and zips all the files in the given array
        /// with each file in zip archive
        /// </summary>
        /// <param name="arrFiles">array containing the expected file name of file</param>
        /// <param name="targetFileName">Output Zip file name</param>
        public static void ZipDiskFile(string[] arrFiles, string targetFileName)
        {
            // Create a zip file           
            ZipFile zipFile;
            if (File.Exists(targetFileName))
            {
                zipFile = new ZipFile(targetFileName);
            }
            else
            {
                zipFile = ZipFile.Create(targetFileName);
            }


            zipFile.BeginUpdate();

            // Write all the given files
            int intFilescnt = arrFiles.Length;
            // An empty array still runs BeginUpdate and CommitUpdate, adding nothing.
            for (var intCounter = 0; intCounter < intFilescnt; intCounter++)
            {
                zipFile.Add(arrFiles[intCounter].ToString());
            }
            zipFile.CommitUpdate();
            zipFile.Close();
        }

        /// <summary>
        /// Extracts a Zip file to given path
        /// </summary>
        /// <param name="targetFile">Target file</param>
        /// <param name="sourceFileName">Input Zip file</param>
        /// <returns>Names of the files written</returns>
        public static List<string> UnzipDiskFile(string targetFile, string sourceFileName)
        {
            var files = new List<string>();
            var myZip = new ZipFile(sourceFileName);
            foreach (ZipEntry ze in myZip)
            {
                // Directory entries, and entries whose compression method or version the library
                // cannot handle, are skipped without error.
                if (ze.IsFile && ze.CanDecompress)
                {
                    var zis = myZip.GetInputStream(ze);
                    var fs = new FileStream(targetFile, FileMode.Create);
                    CopyStream(zis, fs, false);
                    files.Add(fs.Name);
                    fs.Close();
                    zis.Close();
                }
            }
            myZip.Close();
            return files;
        }

        /// <summary>
        /// Checks if the file is actually a zip file
        /// </summary>
        /// <param name="pstrZipFilePath">Path of Zip File to be checked</param>
        /// <returns>True if Zip File</returns>
        public static bool CheckZipFile(string pstrZipFilePath)
        {
            bool blnZipFile = true;
            try
            {
                ZipFile zpfEachZip = new ZipFile(pstrZipFilePath);
                // TestArchive(true) checks each entry's data, not only the headers, so the cost
                // grows with archive size.
                blnZipFile = zpfEachZip.TestArchive(true);
                zpfEachZip.Close();
            }
            catch (Exception e)
            {
                blnZipFile = false;
                // A damaged or unreadable archive is reported by throwing BubbleUiException11.
                // False comes back only when TestArchive itself returns false.
                throw new BubbleUiException11("Invalid zip file, " + e.Message, e);
            }
            return blnZipFile;
        }

        /// <summary>
        /// This method copies the contents of one stream to another stream.
        /// </summary>
        /// <param name="pstreamSource">Source Stream</param>
        /// <param name="pstreamTarget">Target Stream</param>
        /// <param name="blnCloseStreams">Boolean to say whether to close streams or not</param>
        /// <returns>Number of Bytes copied</returns>
        public static long CopyStream(Stream pstreamSource, Stream pstreamTarget, bool blnCloseStreams)
        {
            long lngTmpByte = 0;
            // Copies in chunks of up to 1024 bytes until Read returns 0.
            byte[] buffer = new byte[1024];
            int intRead = buffer.Length;
            while (true)
            {
                intRead = pstreamSource.Read(buffer, 0, intRead);
                if (intRead == 0)
                {
                    break;
                }
                pstreamTarget.Write(buffer, 0, intRead);
                lngTmpByte += intRead;
            }
            // Flush runs even when the streams stay open, so the target holds every byte before
            // the caller closes it.
            pstreamTarget.Flush();
            // With false, both streams stay open and the caller must close them, as UnzipDiskFile
            // does.
            if (blnCloseStreams)
            {
                pstreamSource.Close();
                pstreamTarget.Close();
            }
            // Total bytes written. A 2500-byte source gives 2500, after reads of 1024, 1024 and
            // 452.
            return lngTmpByte;
        }
    }
}
