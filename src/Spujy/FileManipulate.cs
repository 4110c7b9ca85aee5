/*
 * Turns paths into FileObject entries, skipping directories, the running executable, and any path
 * equal as a string to a FullPath in prelist; a path repeated within files itself is not filtered.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Security.Cryptography;
using System.Collections.Generic;

namespace Spujy
{
	public static class FileManipulate
	{
		public static List<FileObject> readFiles(List<FileObject> prelist, string[] files)
		{
			String appl_path = Application.ExecutablePath;
			List<FileObject> retList = new List<FileObject>();
			foreach (String f in files)
			{
				FileInfo info = new FileInfo(f);
				if ((info.Attributes & FileAttributes.Directory) != FileAttributes.Directory
				&&  appl_path != info.FullName
				&& !IsExistsFile(prelist, f))
				{
					retList.Add(new FileObject(f));
				}
			}
			return retList;
		}

		private static bool IsExistsFile(List<FileObject> list, string file)
		{
			FileObject obj = list.Find(m => m.FullPath == file);
			return obj != null;
		}
	}
}
