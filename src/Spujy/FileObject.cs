/*
 * Captures a file's name, folder, extension, size and last write time once, at construction, and
 * derives a small key from it. The byte count comes from GetFileSize with an empty unit, which
 * matches no branch, and GetFileSizeAuto turns it into text. PasswordKey hashes ordinary files
 * with MD5 but reads the stored digest from .seg files.
 */
using System;
using System.IO;
using System.Text;
using System.Security.Cryptography;

namespace Spujy
{
	public class FileObject
	{
		public String Name { get; private set; }
		public String Path { get; private set; }
		public String FullPath { get; private set; }
		public String Type { get; private set; }
		public Int64 FullSize { get; private set; }
		public String Size { get; private set; }
		public DateTime Update { get; private set; }
		/// <summary>
		/// -1 when unmarked; FileListBox.SortFile sets it to a list index to carry a selection
		/// across a re-sort.
		/// </summary>
		public Int32 Pointer { get; set; }
		public Int32 PasswordKey { get; private set; }
		private FileInfo fInfo;

		public FileObject(String file)
		{
			this.fInfo = new FileInfo(file);
			this.Name = System.IO.Path.GetFileName(file);
			this.Path = System.IO.Path.GetDirectoryName(file);
			this.FullPath = System.IO.Path.GetFullPath(file);
			this.Type = System.IO.Path.GetExtension(file);
			this.FullSize = this.GetFileSize("");
			this.Size = this.GetFileSizeAuto(FullSize);
			this.Update = File.GetLastWriteTime(file);
			Pointer = -1;
			PasswordKey = GetPasswordKeyGeneration(file);
		}

		/// <summary>
		/// Each unit rounds up, since any remainder adds one: 1500 bytes gives 2 for KB. AUTO
		/// returns the first of KB, MB or GB below 1000, else TB, without naming the unit. An
		/// unknown unit returns bytes.
		/// </summary>
		public Int64 GetFileSize(String unit)
		{
			Int64 result = 0;
			try
			{
				Int64 len = fInfo.Length;
				double d1 = len / 1024.0;
				double d2 = d1 / 1024.0;
				double d3 = d2 / 1024.0;
				double d4 = d3 / 1024.0;
				unit = unit.ToUpper();
				if (unit == "KB")
				{
					Int64 ch = ((len % 1024.0) > 0 ? 1 : 0);
					result = (Int64)Math.Floor(d1) + ch;
					return result;
				}
				else if (unit == "MB")
				{
					Int64 ch = ((len % 1048576.0) > 0 ? 1 : 0);
					result = (Int64)Math.Floor(d2) + ch;
					return result;
				}
				else if (unit == "GB")
				{
					Int64 ch = ((len % 1073741824.0) > 0 ? 1 : 0);
					result = (Int64)Math.Floor(d3) + ch;
					return result;
				}
				else if (unit == "TB")
				{
					Int64 ch = ((len % 1099511627776.0) > 0 ? 1 : 0);
					result = (Int64)Math.Floor(d4) + ch;
					return result;
				}
				else if (unit == "AUTO")
				{
					Int64 ch = ((len % 1024.0) > 0 ? 1 : 0);
					result = (Int64)Math.Floor(d1) + ch;
					if (result < 1000)
					{
						return result;
					}
					ch = ((len % 1048576.0) > 0 ? 1 : 0);
					result = (Int64)Math.Floor(d2) + ch;
					if (result < 1000)
					{
						return result;
					}
					ch = ((len % 1073741824.0) > 0 ? 1 : 0);
					result = (Int64)Math.Floor(d3) + ch;
					if (result < 1000)
					{
						return result;
					}
					ch = ((len % 1099511627776.0) > 0 ? 1 : 0);
					result = (Int64)Math.Floor(d4) + ch;
					return result;
				}
				else
				{
					result = len;
				}
			}
			catch (Exception e)
			{
				throw e;
			}
			return result;
		}

		public String GetFileSizeAuto(Int64 size)
		{
			Double result = 0;
			try
			{
				Double d1 = size / 1024.0;
				Double d2 = d1 / 1024.0;
				Double d3 = d2 / 1024.0;
				Double d4 = d3 / 1024.0;
				// KB rounds up, while MB, GB and TB round to one decimal with halves away from
				// zero. For example, 2,000,000 bytes is 1954 KB, which is too large, so 1953.125 /
				// 1024 = 1.907 gives 1.9 MB. Zero bytes gives 0 KB.
				result = Math.Floor(d1) + ((size % 1024.0) > 0 ? 1 : 0);
				if (result < 1000)
				{
					return result.ToString() + " KB";
				}
				result = Math.Round(d2, 1, MidpointRounding.AwayFromZero);
				if (result < 1000)
				{
					return result.ToString() + " MB";
				}
				result = Math.Round(d3, 1, MidpointRounding.AwayFromZero);
				if (result < 1000)
				{
					return result.ToString() + " GB";
				}
				result = Math.Round(d4, 1, MidpointRounding.AwayFromZero);
				return result.ToString() + " TB";
			}
			catch (Exception e)
			{
				throw e;
			}
		}

		/// <summary>
		/// The key is the first UTF-16 little-endian byte of the string, which is the low byte of
		/// its first character, taken mod 16, so it is 0 to 15. A hex digest starting with a gives
		/// 97 % 16 = 1.
		/// </summary>
		private Int32 GetPasswordKeyGeneration(String path)
		{
			String code = "";
			try
			{
				if (this.Type != ".seg")
				{
					using (FileStream fs = new FileStream(this.fInfo.FullName, FileMode.Open, FileAccess.Read))
					using (MD5 md5 = MD5.Create())
					{
						code = BitConverter.ToString(md5.ComputeHash(fs));
						code = code.ToLower();
						code = code.Replace("-", "");
					}
				}
				else
				{
					code = GetSegFileStruct(path, "md5");
				}
				Byte[] b = Encoding.Unicode.GetBytes(code);
				return b[0] % 16;
			}
			catch (Exception e)
			{
				throw e;
			}
		}

		private String GetSegFileStruct(String filepath, String prop)
		{
			String result = "";
			try
			{
				byte[] rb;
				using (System.IO.Stream st = System.IO.File.Open(filepath, System.IO.FileMode.Open, System.IO.FileAccess.Read))
				{
					System.IO.BinaryReader br = new System.IO.BinaryReader(st);
					rb = new byte[st.Length];
					br.Read(rb, 0, rb.Length);

				}
				// Files of 72 bytes or less, or a prop other than md5, leave result unset and end
				// in the exception below. Bytes 8 to 71 match the sizes of FileStruct's ProgramId
				// and MessageDigest.
				if (prop == "md5" && rb.Length > 72)
				{
					byte[] md5 = new byte[64];
					Array.Copy(rb, 8, md5, 0, 64);
					result = Encoding.Unicode.GetString(md5);
				}
			}
			catch (Exception e)
			{
				throw e;
			}
			if (result == "")
			{
				throw new Exception(filepath + "は処理対象外のファイル構造になっています。");
			}
			return result;
		}
	}
}
