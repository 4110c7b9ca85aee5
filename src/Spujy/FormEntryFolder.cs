/*
 * Edits the registered folders kept in the EntryFolders setting as one string joined with |. Load
 * splits that string into the checked list box, the buttons add, delete and reorder entries, and
 * OK joins the list back, saves it and has FormMain update its menu. Cancel closes without saving.
 * FormMain must be assigned before the form closes, because closing re-enables and activates it.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Spujy
{
	public partial class FormEntryFolder : Form
	{
		public Form1 FormMain;
		public FormEntryFolder()
		{
			InitializeComponent();
		}

		/// <summary>
		/// フォーム終了時に親画面をアクティブにする。
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void FormEntryFolder_FormClosed(object sender, FormClosedEventArgs e)
		{
			this.FormMain.Enabled = true;
			this.FormMain.Activate();
		}

		/// <summary>
		/// フォームロード時処理
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void FormEntryFolder_Load(object sender, EventArgs e)
		{
			string entryfolders = Properties.Settings.Default.EntryFolders;
			String[] entryfolderlist = new String[0];
			// A null or empty setting adds no items, since splitting an empty string would give
			// one empty entry.
			if (entryfolders != null && entryfolders != "")
			{
				entryfolderlist = entryfolders.Split('|');
			}
			for (int i = 0; i < entryfolderlist.Length; i++)
			{
				this.checkedListBoxEntryFolder.Items.Add(entryfolderlist[i]);
			}
			this.SetBtnEnable();
		}

		/// <summary>
		/// 登録フォルダ追加ボタン押下時
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnAppend_Click(object sender, EventArgs e)
		{
			// Caps the list at 10 entries, and SetBtnEnable also disables the button at that
			// count. A folder already listed can be added again, since nothing checks for
			// duplicates.
			if (this.checkedListBoxEntryFolder.Items.Count >= 10)
			{
				MessageBox.Show("登録できるフォルダは10件までです");
				return;
			}
			try
			{
				FolderBrowserDialog fdialog = new FolderBrowserDialog();
				fdialog.RootFolder = Environment.SpecialFolder.DesktopDirectory;
				fdialog.ShowNewFolderButton = true;
				DialogResult result = fdialog.ShowDialog(this);
				if (result == System.Windows.Forms.DialogResult.OK)
				{
					String dirname = fdialog.SelectedPath;
					this.checkedListBoxEntryFolder.Items.Add(dirname);
					this.SetBtnEnable();
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "エラー");
			}
		}

		/// <summary>
		/// 登録フォルダ削除ボタン押下時
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnDelete_Click(object sender, EventArgs e)
		{
			if (this.checkedListBoxEntryFolder.Items.Count <= 0)
			{
				MessageBox.Show("削除できるフォルダはありません");
				return;
			}
			// Removes the checked items rather than the selected one. It works from the highest
			// index down so each removal leaves the remaining indices valid, and with nothing
			// checked nothing changes.
			List<int> checkIndexs = new List<int>();
			for (int i = 0; i < this.checkedListBoxEntryFolder.Items.Count; i++)
			{
				if (this.checkedListBoxEntryFolder.GetItemChecked(i))
				{
					checkIndexs.Add(i);
				}
			}
			int[] checkIndexArray = checkIndexs.ToArray();
			for (int i = checkIndexArray.Length; i > 0; i--)
			{
				this.checkedListBoxEntryFolder.Items.RemoveAt(checkIndexArray[i - 1]);
			}
			this.SetBtnEnable();
		}

		/// <summary>
		/// ｷｬﾝｾﾙボタン押下処理
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnCancel_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		/// <summary>
		/// OKボタン押下処理
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnOK_Click(object sender, EventArgs e)
		{
			String efList = "";
			for (int i = 0; i < this.checkedListBoxEntryFolder.Items.Count; i++)
			{
				// A | goes only between entries, so folders a and b save as a|b and an empty list
				// saves as an empty string.
				efList += efList != "" ? "|" : "";
				efList += this.checkedListBoxEntryFolder.Items[i].ToString();
			}
			Properties.Settings.Default.EntryFolders = efList;
			Properties.Settings.Default.Save();
			// The returned flag decides whether the registered-folder menu is enabled.
			bool isEnable = this.FormMain.SetMenuItemFileEntryDir();
			this.FormMain.MainMenuFileEntryDir.Enabled = isEnable;
			Close();
		}

		/// <summary>
		/// 選択フォルダ位置を上へスワップする。
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnUpper_Click(object sender, EventArgs e)
		{
			// Swaps both the text and the checked state with the item above, then moves the
			// selection along with it. Index 0, or no selection (-1), does nothing.
			int selectIndex = this.checkedListBoxEntryFolder.SelectedIndex;
			if (selectIndex > 0)
			{
				int upperIndex = selectIndex - 1;
				String upperValue = this.checkedListBoxEntryFolder.Items[upperIndex].ToString();
				String selectValue = this.checkedListBoxEntryFolder.Items[selectIndex].ToString();
				bool upperChecked = this.checkedListBoxEntryFolder.GetItemChecked(upperIndex);
				bool selectChecked = this.checkedListBoxEntryFolder.GetItemChecked(selectIndex);
				this.checkedListBoxEntryFolder.Items[upperIndex] = selectValue;
				this.checkedListBoxEntryFolder.Items[selectIndex] = upperValue;
				this.checkedListBoxEntryFolder.SetItemChecked(upperIndex, selectChecked);
				this.checkedListBoxEntryFolder.SetItemChecked(selectIndex, upperChecked);
				this.checkedListBoxEntryFolder.SetSelected(selectIndex, false);
				this.checkedListBoxEntryFolder.SetSelected(upperIndex, true);
			}
		}

		/// <summary>
		/// 選択フォルダ位置を下へスワップする。
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnLower_Click(object sender, EventArgs e)
		{
			int selectIndex = this.checkedListBoxEntryFolder.SelectedIndex;
			// Needs a selection that isn't the last item, and the < 9 bound matches the 10-entry
			// cap.
			if (selectIndex > -1 && selectIndex < 9 && selectIndex < this.checkedListBoxEntryFolder.Items.Count - 1)
			{
				int lowerIndex = selectIndex + 1;
				String lowerValue = this.checkedListBoxEntryFolder.Items[lowerIndex].ToString();
				String selectValue = this.checkedListBoxEntryFolder.Items[selectIndex].ToString();
				bool lowerChecked = this.checkedListBoxEntryFolder.GetItemChecked(lowerIndex);
				bool selectChecked = this.checkedListBoxEntryFolder.GetItemChecked(selectIndex);
				this.checkedListBoxEntryFolder.Items[lowerIndex] = selectValue;
				this.checkedListBoxEntryFolder.Items[selectIndex] = lowerValue;
				this.checkedListBoxEntryFolder.SetItemChecked(lowerIndex, selectChecked);
				this.checkedListBoxEntryFolder.SetItemChecked(selectIndex, lowerChecked);
				this.checkedListBoxEntryFolder.SetSelected(selectIndex, false);
				this.checkedListBoxEntryFolder.SetSelected(lowerIndex, true);
			}
		}

		/// <summary>
		/// 登録数により有効無効を切り替える
		/// </summary>
		private void SetBtnEnable()
		{
			// Reordering needs at least two entries, adding needs fewer than ten, and deleting
			// needs at least one.
			int efc = this.checkedListBoxEntryFolder.Items.Count;
			this.btnAppend.Enabled = efc < 10;
			this.btnDelete.Enabled = efc > 0;
			this.btnUpper.Enabled = efc > 1;
			this.btnLower.Enabled = efc > 1;
		}
	}
}
