/*
 * Decompresses a gzip file into another file in one pass, returning false instead of throwing on
 * any failure.
 */
using System;
using System.IO;
using System.IO.Compression;

namespace JALLAREN
{
    public class fileZipper
    {

        public static bool unzipFile(string fileNameToUnzip, string fileNameToSaveUnZip)
        {
            FileStream FileStreamToUnzip = null;
            System.IO.FileStream FileStreamAfterDecompression = null;
            try
            {
                byte[] lengthBuffer;
                FileStreamToUnzip = new System.IO.FileStream(fileNameToUnzip, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.Read);

                GZipStream zipStream = new GZipStream(FileStreamToUnzip, CompressionMode.Decompress, true);
                lengthBuffer = new byte[4];
                // Per the gzip format the last 4 bytes hold the uncompressed size modulo 2^32,
                // little-endian; the buffer is that size plus 100, so 1000 gives 1100 bytes. The
                // stream is rewound afterwards for decompression.
                FileStreamToUnzip.Position = FileStreamToUnzip.Length - 4;
                FileStreamToUnzip.Read(lengthBuffer, 0, 4);
                FileStreamToUnzip.Position = 0;
                int unzippedLength = BitConverter.ToInt32(lengthBuffer, 0);
                byte[] bufferTOsaveUnZippedFile = new byte[unzippedLength + 100];

                int totalCount = 0;

                while (true)
                {
                    
                    // Reads at most 100 bytes per call at the current end of the buffer until the
                    // stream ends; output beyond the stated size makes Read throw and the method
                    // return false.
                    int readCount = zipStream.Read(bufferTOsaveUnZippedFile, totalCount, 100);
                    if (readCount == 0) break;
                    totalCount = totalCount + readCount;
                    
                }
                FileStreamAfterDecompression = new System.IO.FileStream(fileNameToSaveUnZip, System.IO.FileMode.Create);
                FileStreamAfterDecompression.Write(bufferTOsaveUnZippedFile, 0, totalCount);
                zipStream.Close();

                
                return true;
            }catch
            {
                return false;
            }
            finally
            {
                // Closed on failure too, so the files are not held open.
                if (FileStreamToUnzip != null) FileStreamToUnzip.Close();
                if (FileStreamAfterDecompression != null) FileStreamAfterDecompression.Close();
            }
        }

    }
}
