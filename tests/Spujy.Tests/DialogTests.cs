/*
 * Tests two dialogs opened from Form1's menus: the registered-folder editor and the version
 * window. Each test seeds the settings, opens Form1 through UiTest, clicks a menu item and finds
 * the single open dialog of the expected type. Form1 must be disabled while the dialog is shown
 * and enabled again once it closes. Folder edits must reach the settings, the folder menu and the
 * export-folder completion list through OK and not through Cancel.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Spujy.Tests
{
	public class DialogTests : UiTest
	{
		/// <summary>
		/// DoEvents lets the dialog opened by the click appear before OpenForms is searched; Single
		/// fails if no form of type T is open, or more than one.
		/// </summary>
		private T OpenDialog<T>(string menu) where T : Form
		{
			Menu(menu).PerformClick();
			Application.DoEvents();
			Assert.False(form.Enabled);
			return Application.OpenForms.OfType<T>().Single();
		}

		private static TControl In<TControl>(Form dialog, string name) where TControl : Control
		{
			return (TControl)dialog.Controls.Find(name, true).Single();
		}

		private string[] Folders(int count)
		{
			// Creates folders e0 to e(count-1) under root and returns their full paths in that
			// order.
			return Enumerable.Range(0, count).Select(i => Directory.CreateDirectory(Path.Combine(root, "e" + i)).FullName).ToArray();
		}

		[Fact]
		public void RegisteredFoldersAreDeletedMovedAndSavedByOk()
		{
			var f = Folders(4);
			Properties.Settings.Default.EntryFolders = string.Join("|", f);
			Open();
			var dialog = OpenDialog<FormEntryFolder>("MainMenuSetEntryDirSet");
			var list = In<CheckedListBox>(dialog, "checkedListBoxEntryFolder");
			Assert.Equal(f, list.Items.Cast<string>());

			// チェックは移動したフォルダについていき、削除されるのはそのフォルダ
			list.SetItemChecked(1, true);
			list.SelectedIndex = 1;
			In<Button>(dialog, "btnLower").PerformClick();
			In<Button>(dialog, "btnDelete").PerformClick();
			// Trace: moving item 1 down gives f0, f2, f1, f3 with f1 still checked, so deleting
			// the checked item leaves f0, f2, f3.
			Assert.Equal(new[] { f[0], f[2], f[3] }, list.Items.Cast<string>());
			list.SelectedIndex = 0;
			In<Button>(dialog, "btnLower").PerformClick();
			Assert.Equal(new[] { f[2], f[0], f[3] }, list.Items.Cast<string>());
			list.SelectedIndex = 2;
			In<Button>(dialog, "btnUpper").PerformClick();
			Assert.Equal(new[] { f[2], f[3], f[0] }, list.Items.Cast<string>());
			// btnUpper moved item 2 to index 1, and the selection moved with it.
			Assert.Equal(1, list.SelectedIndex);

			In<Button>(dialog, "btnOK").PerformClick();
			Assert.True(dialog.IsDisposed);
			Assert.True(form.Enabled);
			var expected = new[] { f[2], f[3], f[0] };
			Assert.Equal(string.Join("|", expected), Properties.Settings.Default.EntryFolders);
			Assert.Equal(expected, form.MainMenuFileEntryDir.DropDownItems.Cast<ToolStripItem>().Select(i => i.Text));
			Assert.Equal(expected, Find<TextBox>("textBoxExportFolder").AutoCompleteCustomSource.Cast<string>());
		}

		[Fact]
		public void CancelSavesNothingAndTenFoldersAllowNoMore()
		{
			var f = Folders(10);
			Properties.Settings.Default.EntryFolders = string.Join("|", f);
			Open();
			var dialog = OpenDialog<FormEntryFolder>("MainMenuSetEntryDirSet");
			// With ten folders registered, the append button starts disabled; deleting one folder
			// enables it again.
			Assert.False(In<Button>(dialog, "btnAppend").Enabled);
			var list = In<CheckedListBox>(dialog, "checkedListBoxEntryFolder");
			list.SetItemChecked(0, true);
			In<Button>(dialog, "btnDelete").PerformClick();
			Assert.True(In<Button>(dialog, "btnAppend").Enabled);

			In<Button>(dialog, "btnCancel").PerformClick();
			Assert.True(dialog.IsDisposed);
			Assert.True(form.Enabled);
			Assert.Equal(string.Join("|", f), Properties.Settings.Default.EntryFolders);
			Assert.Equal(10, form.MainMenuFileEntryDir.DropDownItems.Count);
		}

		[Fact]
		public void VersionDialogShowsTheAssemblyVersion()
		{
			Open();
			var dialog = OpenDialog<FormVersion>("MainMenuHelpVersion");
			Assert.Equal(typeof(Form1).Assembly.GetName().Version.ToString(), In<Label>(dialog, "labelVersion").Text);
			Assert.NotNull(In<PictureBox>(dialog, "pictureBox1").Image);
			dialog.Close();
			Assert.True(form.Enabled);
		}
	}
}
