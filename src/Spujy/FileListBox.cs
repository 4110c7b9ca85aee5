/*
 * A ListBox that keeps FileList in step with Items, so index i in one always names the same file
 * as index i in the other; methods that change one list change the other.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace Spujy
{
	public class FileListBox : ListBox
	{
		public List<FileObject> FileList = new List<FileObject>();
		private SortManaged managedSort = new SortManaged();

		public List<FileObject> AddFile(List<FileObject> prelist, string[] files)
		{
			List<FileObject> newFiles = FileManipulate.readFiles(prelist, files);
			foreach (FileObject obj in newFiles)
			{
				this.FileList.Add(obj);
				Items.Add(obj.Name);
			}
			return newFiles;
		}

		public void SortFile(string order)
		{
			// Clearing Items drops the selection, so selected files are marked through Pointer,
			// reselected after the sort, and reset to -1.
			int len = SelectedIndices.Count;
			for (int i = 0; i < len; i++)
			{
				int index = SelectedIndices[i];
				this.FileList[index].Pointer = index;
			}
			Items.Clear();
			List<FileObject> workList = this.FileList;
			this.FileList = new List<FileObject>();
			IEnumerable<FileObject> sortData = managedSort.Sort(workList, order);
			foreach (FileObject obj in sortData)
			{
				this.FileList.Add(obj);
				Items.Add(obj.Name);
			}
			len = FileList.Count;
			for (int i = 0; i < len; i++)
			{
				if (this.FileList[i].Pointer >= 0)
				{
					SetSelected(i, true);
				}
				this.FileList[i].Pointer = -1;
			}
		}

		public List<FileObject> RemoveFile(int[] indexs)
		{
			// Indices are removed from the last one back, so earlier removals don't shift later
			// ones; for ascending [1, 3], 3 goes before 1.
			for (int i = indexs.Length; i > 0; i--)
			{
				this.FileList.RemoveAt(indexs[i - 1]);
				Items.RemoveAt(indexs[i - 1]);
			}
			return this.FileList;
		}

		public bool IsSelectedSegFile()
		{
			int len = this.SelectedIndices.Count;
			bool isSegFile = len > 0;
			for (int i = 0; i < len; i++)
			{
				int n = this.SelectedIndices[i];
				string typ = this.FileList[n].Type;
				if (typ != ".seg")
				{
					isSegFile = false;
					break;
				}
			}
			return isSegFile;
		}

	}
}
