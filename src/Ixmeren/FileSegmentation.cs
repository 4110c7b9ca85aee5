/*
 * Splits one file into segment files and joins segment files back into one file. FileSplit reads
 * the whole source and hands its bytes, the password and a segment size to SplitFileStruct, which
 * writes the segment files. FileMarge parses each input into a MargeFileStruct, orders the inputs
 * by Position, checks them against one another, and appends each payload to a single output file.
 * Merging needs the same Password on this instance that the segments carry.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;

namespace Ixmeren
{
	/// <summary>
	/// Holds one segment's fields as byte arrays; only the constructor sets ProgramId and Separate,
	/// and the other arrays start at fixed sizes.
	/// </summary>
	internal class FileStruct
	{
		internal byte[] ProgramId { get; private set; }
		internal byte[] Separate { get; private set; }
		internal byte[] MessageDigest { get; set; }
		internal byte[] Password { get; set; }
		internal byte[] FileName { get; set; }
		internal byte[] Contents { get; set; }
		internal byte[] SegmentLength { get; set; }
		internal byte[] SegmentPosition { get; set; }
		internal int SegmentByteSize { get; set; }

		internal FileStruct()
		{
			ProgramId = new byte[] { 0xFF, 0xFE, 0xFC, 0xFB, 0xFF, 0xFE, 0xFC, 0xFB };
			Separate = new byte[] { 0xFF, 0xFF, 0xFF, 0xFF, 0xFF };
			MessageDigest = new byte[64];
			Password = new byte[16];
			FileName = new byte[0];
			Contents = new byte[0];
			SegmentPosition = new byte[1];
			SegmentLength = new byte[1];
			SegmentByteSize = 0;
		}
	}

	public class Segmentation
	{
		private int _zeropadding;
		private string _password;

		/// <summary>
		/// Only strings of exactly eight characters are accepted, and an empty string gets its own
		/// message.
		/// </summary>
		public String Password
		{
			get
			{
				return this._password;
			}
			set
			{
				if (value == "")
				{
					throw new Exception("パスワード設定エラー：パスワードがありません");
				}
				if (value.Length != 8)
				{
					throw new Exception("パスワード設定エラー：パスワードは8文字で設定してください");
				}
				this._password = value;
			}
		}

		/// <summary>
		/// Counted in units of 1024 bytes, so the default 1000 gives segments of 1,024,000 bytes.
		/// </summary>
		public int SplitByteSize { get; set; }

		public int FileNameZeroPadding
		{
			private get
			{
				int result = 0;
				try
				{
					result = this._zeropadding;
				}
				catch (System.NotFiniteNumberException ne)
				{
					throw new Exception(ne.Message);
				}
				catch (Exception e)
				{
					throw e;
				}
				return result;
			}
			set
			{
				this._zeropadding = value;
			}
		}

		public Segmentation()
		{
			this.Password = "--------";
			this.SplitByteSize = 1000;
			this.FileNameZeroPadding = 3;
		}

		public Segmentation(string password, int splitByteSize, int fileNameZeroPadding)
		{
			this.Password = password;
			this.SplitByteSize = splitByteSize;
			this.FileNameZeroPadding = fileNameZeroPadding;
		}

		/// <summary>
		/// afterfilepath only supplies the directory, base name and extension for the segment
		/// files, and the whole source is held in memory.
		/// </summary>
		public void FileSplit(String basepath, String afterfilepath)
		{
			int byteto1kb = 1024;
			int splitsize = byteto1kb * this.SplitByteSize;
			SplitFileStruct splitFile = null;
			try
			{
				String dir = System.IO.Path.GetDirectoryName(afterfilepath);
				String name = System.IO.Path.GetFileNameWithoutExtension(afterfilepath);
				String ext = System.IO.Path.GetExtension(afterfilepath);
				splitFile = new SplitFileStruct(basepath, Password, Common.BytesReadFile(basepath), splitsize);
				splitFile.WriteSegmentFiles(dir, name, this.FileNameZeroPadding, ext);
			}
			catch (Exception e)
			{
				throw e;
			}
		}

		/// <summary>
		/// Each input is read twice: once to build its MargeFileStruct, and once in Position order
		/// to copy the bytes from ContentPosition onward.
		/// </summary>
		public void FileMarge(String[] files, String exportpath)
		{
			List<MargeFileStruct> fileStructList = new List<MargeFileStruct>();
			FileStream fs = null;
			try
			{
				for (int i = 0, len = files.Length; i < len; i++)
				{
					var bytes = Common.BytesReadFile(files[i]);
					fileStructList.Add(new MargeFileStruct(ref bytes, len, ref files[i]));
				}
				// Sorting puts equal positions side by side, so comparing each position with the
				// previous one catches duplicates.
				var structList = fileStructList.OrderBy(n => n.Position);
				bool isFirst = true;
				String digest = "";
				String pass = "";
				String fileName = "";
				long beforeStructPoint = -1;
				int count = fileStructList.Count;
				foreach (var fl in structList)
				{
					if (beforeStructPoint == fl.Position)
					{
						throw new Exception("分割したファイルが一致しません");
					}
					beforeStructPoint = fl.Position;
					var readBytes = Common.BytesReadFile(fl.FilePath);
					var fileByte = new byte[readBytes.Length - fl.ContentPosition];
					Array.Copy(readBytes, fl.ContentPosition, fileByte, 0, fileByte.Length);
					// Only the first segment is checked against this instance's Password and the
					// file count; later segments must match the first one's values.
					if (isFirst)
					{
						digest = Common.convByteToString(fl.MessageDigest);
						pass = Common.convByteToString(fl.Password);
						fileName = Common.convByteToString(fl.FileName);
						// The stored name must be a bare file name other than . or .., so the
						// output lands directly in exportpath.
						if (String.IsNullOrEmpty(fileName)
							|| fileName != System.IO.Path.GetFileName(fileName)
							|| fileName == "." || fileName == "..")
						{
							throw new Exception("分割したファイルのファイル名が不正です");
						}
						if (pass != this.Password)
						{
							throw new Exception("パスワードが違います");
						}
						// The count sits in one byte, so more than 255 inputs cannot match; three
						// files need SegmentLength[0] == 3.
						if (count != fl.SegmentLength[0])
						{
							throw new Exception("分割したファイル数が一致しません");
						}
						// The first segment creates or truncates the output, and later ones append
						// in Position order.
						fs = new FileStream(exportpath + "\\" + fileName, FileMode.Create, FileAccess.Write);
						isFirst = false;
					}
					else
					{
						if (digest != Common.convByteToString(fl.MessageDigest))
						{
							throw new Exception("分割したファイルの同一性が確認できませんでした");
						}
						if (pass != Common.convByteToString(fl.Password))
						{
							throw new Exception("パスワードが違います");
						}
						fs = new FileStream(exportpath + "\\" + fileName, FileMode.Append, FileAccess.Write);
					}
					fs.Write(fileByte, 0, fileByte.Length);
					fs.Close();
					fs = null;
				}
			}
			catch (OutOfMemoryException)
			{
				throw new Exception("処理するファイルのサイズが大きすぎます。");
			}
			catch (Exception e)
			{
				throw e;
			}
			finally
			{
				if (fs != null)
				{
					fs.Close();
				}
			}
		}

		/// <summary>
		/// The inputs are deleted only after the merge returns without throwing.
		/// </summary>
		public void FileMarge(String[] files, String exportpath, Boolean isDispose)
		{
			try
			{
				this.FileMarge(files, exportpath);
				if (isDispose)
				{
					for (int i = 0, len = files.Length; i < len; i++)
					{
						System.IO.File.Delete(files[i]);
					}
				}
			}
			catch (Exception e)
			{
				throw e;
			}
		}

		private void WriteContents(ref Byte[] bytes, string path)
		{
			FileStream fs = null;
			try
			{
				fs = new FileStream(path, FileMode.Create, FileAccess.Write);
				fs.Write(bytes, 0, bytes.Length);
			}
			catch (Exception e)
			{
				throw e;
			}
			finally
			{
				if (fs != null)
				{
					fs.Close();
				}
			}
		}
	}
}
