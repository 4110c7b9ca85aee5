/*
 * Reads a whole file into a byte array and converts between strings and bytes with UTF-16
 * little-endian encoding, the encoding the splitting side uses for the digest, password and file
 * name header fields.
 */
using System;
using System.Text;
using System.IO;

namespace Ixmeren
{
    static class Common
    {
        // 指定したファイルパスをバイトストリームにして返す
        internal static byte[] BytesReadFile(string filepath)
        {
            Stream stream = null;
            BinaryReader reader = null;
            byte[] contents;

            try
            {
                stream = File.Open(filepath, FileMode.Open, FileAccess.Read);
                reader = new BinaryReader(stream);

                // The buffer is sized from the stream length and filled by one Read call; any open
                // or read error propagates after the finally block closes the stream and reader.
                contents = new byte[stream.Length];
                reader.Read(contents, 0, contents.Length);
            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
                if (stream != null) stream.Close();
                if (reader != null) reader.Close();
            }

            return contents;
        }

        // string → byte[]へ変換
        internal static byte[] convStringToByte(string str)
        {
            return Encoding.Unicode.GetBytes(str);
        }

        // byte[] → string へ変換
        internal static string convByteToString(byte[] bytes)
        {
            return Encoding.Unicode.GetString(bytes);
        }

    }
}
