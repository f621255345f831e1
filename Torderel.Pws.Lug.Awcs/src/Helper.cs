/*
 * Static stream utilities: one copies a whole seekable stream into a file under a folder, the
 * other reads a stream into a byte array.
 */
namespace Torderel.Pws.Lug.Awcs
{
    using System.IO;

    public static class Helper
    {
        /// <summary>
        /// Schreibt den Inhalt aus einem Stream in eine Datei
        /// </summary>
        /// <param name="inputStream">Der Stream, der geschrieben werden soll</param>
        /// <param name="basePath">Das Verzeichnis, in das die Datei geschrieben werden soll</param>
        /// <param name="fileName">Der Name der Datei</param>
        /// <returns>Gibt die geschrieben Bytes, sonst einen negativen Wert</returns>
        public static long WriteStreamToFile(System.IO.Stream inputStream, string basePath, string fileName)
        {
            if (inputStream != null)
            {
                // File.Create overwrites an existing file of the same name. Seeking to the start
                // makes the copy include all content even if the stream was read before, so the
                // returned Length equals the bytes written.
                using (FileStream outputStream = File.Create(Path.Combine(basePath, fileName)))
                {
                    inputStream.Seek(0, System.IO.SeekOrigin.Begin);
                    inputStream.CopyTo(outputStream);
                }

                return inputStream.Length;
            }
            else
            {
                return -1;
            }
        }

        public static byte[] ConvertStreamToArray(Stream inputStream)
        {
            byte[] returnArray = null;

            if (inputStream != null)
            {
                // Disposing the reader also closes the input stream, so the caller cannot use it
                // afterwards; a null stream yields a null array.
                using (var binaryReader = new BinaryReader(inputStream))
                {
                    returnArray = binaryReader.ReadBytes((int)inputStream.Length);
                }
            }

            return returnArray;
        }
    }
}
