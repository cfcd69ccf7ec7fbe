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
                byte[] quartetBuffer;
                FileStreamToUnzip = new System.IO.FileStream(fileNameToUnzip, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.Read);

                GZipStream zipStream = new GZipStream(FileStreamToUnzip, CompressionMode.Decompress, true);
                quartetBuffer = new byte[4];
                FileStreamToUnzip.Position = (int)FileStreamToUnzip.Length - 4;
                FileStreamToUnzip.Read(quartetBuffer, 0, 4);
                FileStreamToUnzip.Position = 0;
                int CompLength = BitConverter.ToInt32(quartetBuffer, 0);
                byte[] bufferTOsaveUnZippedFile = new byte[CompLength + 100];

                int totalCount = 0;
                int bytesRead = 0;

                while (true)
                {
                    
                    int readCount = zipStream.Read(bufferTOsaveUnZippedFile, totalCount, 100);
                    if (readCount == 0) break;
                    totalCount = totalCount + readCount;
                    bytesRead = bytesRead + readCount;
                    
                }
                FileStreamAfterDecompression = new System.IO.FileStream(fileNameToSaveUnZip, System.IO.FileMode.Create);
                FileStreamAfterDecompression.Write(bufferTOsaveUnZippedFile, 0, bytesRead);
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
