/*
 * Parses the header of one segment file written by the splitting side and records where its data
 * begins. The constructor checks the program id at offset 0, then setStructProperty copies the
 * digest, password, segment position and segment count fields, checks a separator, finds the file
 * name by scanning for the next separator, checks the closing separator and sets ContentPosition.
 * Either failed check makes the constructor throw. GetSegmentHeaderBytes writes the fields in the
 * same order they are read.
 */
using System;


namespace Ixmeren
{
    // 結合
    class MargeFileStruct : FileStruct
    {
        /// <summary>
        /// Segment index byte taken from the header; the splitting side writes it zero-based,
        /// starting at 0 for the first file.
        /// </summary>
        internal Int64 Position { get;private set; }
        public int ContentPosition { get; private set; }
        public String FilePath { get; private set; }

        /// <summary>
        /// bytes is the whole segment file and path is kept as FilePath; a mismatched program id or
        /// a header rejected by setStructProperty throws with a message.
        /// </summary>
        public MargeFileStruct(ref byte[] bytes, int len, ref String path)
        {
            try
            {
                bool valid = false;

                // 1.プログラムIDを調べる
                valid = isValidProperty(ref bytes, 0, ProgramId);
                if (!valid)
                {
                    throw new Exception("結合できないファイルが存在します。");
                }

                // 2.StructProperty セット
                valid = setStructProperty(ref bytes);
                if (!valid)
                {
                    throw new Exception("規格外のファイルが存在します。");
                }

                FilePath = path;
                Position = SegmentPosition[0];
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        internal byte[] GetSegmentHeaderBytes(int index, int size)
        {
            // Replaces SegmentPosition with a single byte holding index, so index must be 0 to 255
            // or Byte.Parse throws; size must be at least the sum of all field lengths or a CopyTo
            // throws.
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

        /// <summary>
        /// Walks the header field by field, with length as the running end offset and pos1 as the
        /// start of the current field. Each width is the current length of the target array, and
        /// each step requires bytes to be strictly longer than the field end, so at least one byte
        /// must follow each field.
        /// </summary>
        private bool setStructProperty(ref byte[] bytes)
        {
            bool valid = true;

            int pos1 = 0;

            // 2.MessageDigest
            int length = ProgramId.Length;
            pos1 = length;
            length += MessageDigest.Length;
            // Example: with a 4-byte ProgramId and a 64-byte MessageDigest, the digest is copied
            // from offset 4 and bytes must be longer than 68.
            valid = bytes.Length > length;
            if (!valid) return valid;
            Array.Copy(bytes, pos1, MessageDigest, 0, MessageDigest.Length);

            // 3.Password
            pos1 = length;
            length += Password.Length;
            valid = bytes.Length > length;
            if (!valid) return valid;
            Array.Copy(bytes, pos1, Password, 0, Password.Length);


            // 4.SegmentPosition
            pos1 = length;
            length += SegmentPosition.Length;
            valid = bytes.Length > length;
            if (!valid) return valid;
            Array.Copy(bytes, pos1, SegmentPosition, 0, SegmentPosition.Length);


            // 5.SegmentLength
            pos1 = length;
            length += SegmentLength.Length;
            valid = bytes.Length > length;
            if (!valid) return valid;
            Array.Copy(bytes, pos1, SegmentLength, 0, SegmentLength.Length);
            
            
            // 6.Separate 
            pos1 = length;
            length += Separate.Length;
            valid = bytes.Length > length;
            if (!valid) return valid;
            valid = isValidProperty(ref bytes, pos1, Separate);
            if (!valid) return valid;


            // 7.FileName
            pos1 = length;
            int pos2 = 0;

            // セパレータ区切り位置を取得
            for (int i = pos1; i < bytes.Length; i++)
            {
                // Scans forward from pos1 and, at a byte whose value exceeds Separate.Length +
                // pos1, tests whether it and the next four bytes are all 255; the first hit sets
                // pos2 to the file name length measured from pos1.
                if (bytes[i] > Separate.Length + pos1)
                {
                    for (int j = 0; j < Separate.Length;j++ )
                    {
                        if (bytes[i] == byte.MaxValue && bytes[i+1] == byte.MaxValue 
                            && bytes[i + 2] == byte.MaxValue&& bytes[i + 3] == byte.MaxValue && bytes[i + 4] == byte.MaxValue)
                        {
                            pos2 = i - pos1;
                            break;
                        }
                    }
                }
                
                if (pos2 > 0) break;
            }

            // If no such run is found pos2 stays 0, and the method returns true from the earlier
            // separator check without setting FileName or ContentPosition.
            if (pos2 == 0)
            {
                return valid;
            }


            FileName = new byte[pos2];
            length += FileName.Length;
            valid = bytes.Length > length;
            Array.Copy(bytes, pos1, FileName, 0, FileName.Length);


            // 8.Separate 
            pos1 = length;
            length += Separate.Length;
            valid = bytes.Length > length;
            if (!valid) return valid;
            valid = isValidProperty(ref bytes, pos1, Separate);
            if (!valid) return valid;
            
            
            // 9.データ取得
            valid = length < bytes.Length;
            if (!valid) return valid;
            // ContentPosition is the offset just past the closing separator, where the segment's
            // data starts; at least one data byte must exist there.
            ContentPosition = length;
            
            return valid;
        }

        /// <summary>
        /// 指定したバイト配列が該当のプロパティか判別する
        /// オフセットは"0"以降、もしくはprop.Lengthの境界内とする
        /// </summary>
        /// <param name="bytes">ファイル</param>
        /// <param name="pos1st">位置</param>
        private bool isValidProperty(ref byte[] bytes, int pos1st, byte[] prop)
        {
            // ファイル長は満たすか
            bool ret = bytes.Length >= prop.Length + pos1st;
            // A too-short array fails before any comparison; an empty prop matches whenever pos1st
            // is at most bytes.Length.
            if (ret)
            {
                // 指定したプロパティか
                for (int i = 0, j = prop.Length; i < j; i++)
                {
                    if (bytes[i + pos1st] != prop[i])
                    {
                        ret = false;
                        break;
                    }
                }
            }
            return ret;
        }
    }

}
