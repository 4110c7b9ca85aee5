/*
 * Builds the header fields for splitting one file and writes the segment files. The constructor
 * fills the digest, password and file name as UTF-16 bytes, stores the contents and computes the
 * segment count from the requested segment size. WriteSegmentFiles then cuts the contents into
 * chunks of the segment size minus the header size and writes each chunk behind a header whose
 * SegmentPosition is rewritten per segment.
 */
using System;
using System.IO;
using System.Security.Cryptography;

namespace Ixmeren
{
    // 分割
    class SplitFileStruct : FileStruct
    {
        internal SplitFileStruct(string path, string pass, byte[] content, int size)
        {
            try
            {
                MessageDigest = GetMessageDigest(path);
                Password = Common.convStringToByte(pass);
                FileName = GetFileName(path);
                Contents = content;
                // GetSegmentCount reads MessageDigest, Password, FileName and Contents, so it must
                // run after they are assigned.
                SegmentLength = GetSegmentCount(size);
                SegmentByteSize = size;
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        internal void WriteSegmentFiles(string aftpath, string aftname, int zeroPadding, string afttype)
        {
            try
            {
                int headerLen = GetSegmentHeaderSize();

                // Each file holds a full header plus up to readsize bytes of contents. Example:
                // 2000 bytes of contents and readsize 900 give chunks of 900, 900 and 200 bytes
                // from source offsets 0, 900 and 1800, in three files. Empty contents write no
                // file.
                if (SegmentByteSize > headerLen)
                {
                    int readsize = SegmentByteSize - headerLen;
                    int position = 0;
                    long filesize = Contents.Length;

                    while (filesize > 0)
                    {
                        long tempsize = Math.Min(readsize, filesize);
                        long writelen = tempsize + headerLen;

                        byte[] bytes = new byte[writelen];         // 新規分割ファイル

                        // ヘッダを作成                     
                        byte[] header = GetSegmentHeaderBytes(position, headerLen);
                        header.CopyTo(bytes, 0);

                        // データ分割
                        System.Array.Copy(Contents, position * readsize, bytes, headerLen, tempsize);

                        // The number is position + 1 padded with zeros to zeroPadding digits, so
                        // aftname "part", zeroPadding 3 and afttype ".dat" give part001.dat for
                        // the first segment, joined to aftpath with a backslash.
                        string path = string.Format(@"{0}\{1}{2:D" + zeroPadding + "}{3}", aftpath, aftname, position + 1, afttype);
                        File.WriteAllBytes(path, bytes);

                        position++;
                        // filesize drops to zero or below after the last chunk, which ends the
                        // loop.
                        filesize -= readsize;
                    }
                }
                else
                {
                    throw new Exception(@"指定した分割ファイルサイズが小さすぎます。");
                }
            }
            catch(OutOfMemoryException)
            {
                // An OutOfMemoryException is replaced by a message that the source file is too
                // large; other exceptions are rethrown.
                throw new Exception(@"元ファイルのサイズが大きすぎます。");
            }
            catch (Exception e)
            {
                throw e;
            }

        }


        /// <summary>
        /// Sums the field widths in header order; SegmentPosition's width is its current array
        /// length.
        /// </summary>
        internal int GetSegmentHeaderSize()
        {
            int headerlen = 0;
            headerlen += ProgramId.Length;
            headerlen += MessageDigest.Length;
            headerlen += Password.Length;
            headerlen += SegmentPosition.Length;
            headerlen += SegmentLength.Length;
            headerlen += Separate.Length;
            headerlen += FileName.Length;
            headerlen += Separate.Length;
            
            return headerlen;
        }

        internal byte[] GetSegmentHeaderBytes(int index, int size)
        {
            // Same layout the merge side reads: program id, digest, password, position, count,
            // separator, file name, separator; index must fit in one byte.
            SegmentPosition = new byte[] { Byte.Parse(index.ToString()) };

            byte[] bytes = new byte[size];

            int position = 0;

            ProgramId.CopyTo(bytes, position);
            position += ProgramId.Length;

            MessageDigest.CopyTo(bytes, position);
            position += MessageDigest.Length;

            Password.CopyTo(bytes, position);
            position += Password.Length;

            SegmentPosition.CopyTo(bytes, position);
            position += SegmentPosition.Length;

            SegmentLength.CopyTo(bytes, position);
            position += SegmentLength.Length;
            
            Separate.CopyTo(bytes, position);
            position += Separate.Length;
            
            FileName.CopyTo(bytes, position);
            position += FileName.Length;
            
            Separate.CopyTo(bytes, position);
            
            return bytes;
        }


        // MD5の取得
        private byte[] GetMessageDigest(string path)
        {
            // 初期化
            string messagedigest = "";
            FileStream fileStream = null;

            try
            {
                FileInfo fileInfo = new FileInfo(path);

                //ファイルを開く
                fileStream = new FileStream(fileInfo.FullName, System.IO.FileMode.Open, System.IO.FileAccess.Read);

                //ハッシュ値を取得する
                using (MD5 md5 = MD5.Create())
                {
                    messagedigest = BitConverter.ToString(md5.ComputeHash(fileStream));
                }
                // ComputeHash gives 16 bytes; BitConverter writes them as dash-separated uppercase
                // hex, and lowering and removing dashes leaves 32 characters, which become 64
                // bytes in UTF-16.
                messagedigest = messagedigest.ToLower();
                messagedigest = messagedigest.Replace("-", "");
            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
                //閉じる
                if (fileStream != null) fileStream.Close();
            }

            return Common.convStringToByte(messagedigest);
        }

        // オリジナルファイルの取得
        private byte[] GetFileName(string path)
        {
            // Only the name and extension are kept, without the directory.
            String name = System.IO.Path.GetFileName(path);
            return Common.convStringToByte(name);
        }


        // 分割ファイル数の取得
        private byte[] GetSegmentCount(int size)
        {
            int count = 0;
            int headerlen = 0;
            headerlen += ProgramId.Length;
            headerlen += MessageDigest.Length;
            headerlen += Password.Length;
            headerlen += SegmentPosition.Length;
            // SegmentLength is not yet set here, so its one-byte width is counted with
            // sizeof(byte).
            headerlen += sizeof(byte);
            headerlen += Separate.Length;
            headerlen += FileName.Length;
            headerlen += Separate.Length;

            int filesize = Contents.Length;

            if (size > headerlen)
            {
                int readsize = size - headerlen;   // ファイル読み込みサイズ
                // Ceiling division: with readsize 900 and 2000 bytes, 2000 / 900 is 2 and the
                // remainder adds 1, giving 3; more than 255 segments, or a size not larger than
                // the header, throws.
                count = filesize / readsize;
                count += filesize % readsize == 0 ? 0 : 1;
                
                //最大数値は255(1Byte)
                if (count > byte.MaxValue)
                {
                    throw new Exception("分割数がオーバーしています(分割数上限255ファイル)。\r\n分割ファイルサイズの値を大きくしてください。");
                }
            }
            else
            {
                throw new Exception("分割ファイルサイズエラー．\r\nSplitByteSize(分割ファイルサイズ)の値を大きくしてください。");
            }

            Byte count_byte = Byte.Parse(count.ToString());
            return new byte[] { count_byte };
        }
    }
}
