/*
 * Drives Form1 through UiTest: dropping files into the list, selection, the status bar, the side
 * detail panel, sorting, font size, the topmost toggle, hints, the folder menus, the histories,
 * and splitting and restoring through the form's buttons. One test instead starts the built
 * program under mono with a file argument and its own XDG data and config folders, then waits for
 * the saved user settings to mention that file. Message boxes are answered through Answering, and
 * the texts it returns are compared with the expected messages.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace Spujy.Tests
{
	public class Form1Tests : UiTest
	{
		private string Status
		{
			// Reads the SelectionFileCount item of the status strip, for example "ファイル数:2".
			get { return Find<StatusStrip>("statusStrip").Items["SelectionFileCount"].Text; }
		}

		private string[] Items
		{
			get { return List.Items.Cast<string>().ToArray(); }
		}

		[Fact]
		public void StartListsTheFilesNamedOnTheCommandLine()
		{
			var file = NewFile("start.txt", 10);
			var home = Path.Combine(root, "home");
			var exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Spujy.exe");
			// Both paths are quoted so spaces in them survive; UseShellExecute must be false for
			// EnvironmentVariables to take effect.
			var info = new ProcessStartInfo("mono", "\"" + exe + "\" \"" + file + "\"") { UseShellExecute = false };
			// Pointing both XDG folders at a new folder keeps the child's user.config apart from
			// the test runner's own.
			info.EnvironmentVariables["XDG_DATA_HOME"] = home;
			info.EnvironmentVariables["XDG_CONFIG_HOME"] = home;
			using (var app = Process.Start(info))
			{
				try
				{
					// Form1_Load が開いたファイルを履歴として設定に保存する
					string saved = null;
					// Polls up to 300 times at 100 ms, about 30 seconds, for any user.config under
					// home whose text contains the file path.
					for (int i = 0; i < 300 && saved == null; i++)
					{
						Thread.Sleep(100);
						saved = Directory.Exists(home) ? Directory.GetFiles(home, "user.config", SearchOption.AllDirectories).Select(File.ReadAllText).FirstOrDefault(t => t.Contains(file)) : null;
					}
					Assert.NotNull(saved);
					// The executable's own path must not end up in the saved settings.
					Assert.DoesNotContain("Spujy.exe", saved);
				}
				finally
				{
					// Kill sits in finally so the app is stopped even when an assertion fails.
					app.Kill();
				}
			}
		}

		[Fact]
		public void DroppedFilesAreListedButFoldersDuplicatesAndTheProgramAreNot()
		{
			Open();
			Assert.Empty(Items);
			Assert.False(Menu("MainMenuFileClose").Enabled);
			var a = NewFile("a.txt", 10);
			Drop(a);
			// root is a folder, a is already listed and the last path is the program itself, so
			// only b.txt is added.
			Drop(root, NewFile("b.txt", 20), a, Application.ExecutablePath);
			Assert.Equal(new[] { "a.txt", "b.txt" }, Items);
			Assert.Equal("ファイル数:2", Status);
			// 他のプログラムが読み取り専用で開いているファイルも追加できる
			var held = NewFile("held.txt", 10);
			// This stream keeps held.txt open for reading; the drop must still add the file
			// without showing any message box.
			using (new FileStream(held, FileMode.Open, FileAccess.Read, FileShare.Read))
			{
				Assert.Empty(Answering(DialogResult.OK, () => Drop(held)));
			}
			Assert.Equal(new[] { "a.txt", "b.txt", "held.txt" }, Items);
			Drop(a);
			// File > Close is enabled once the list has items.
			Assert.True(Menu("MainMenuFileClose").Enabled);
		}

		[Fact]
		public void RemovingSelectedFilesMovesTheSelectionOn()
		{
			Open();
			Drop(NewFile("a", 1), NewFile("b", 1), NewFile("c", 1), NewFile("d", 1));
			Select(1, 2);
			// Closing indices 1 and 2 selects the next remaining item, d; deleting d, which has
			// nothing after it, falls back to a.
			Menu("MainMenuFileClose").PerformClick();
			Assert.Equal(new[] { "a", "d" }, Items);
			Assert.Equal("d", List.SelectedItem);

			Menu("MainMenuEditDelete").PerformClick();
			Assert.Equal(new[] { "a" }, Items);
			Assert.Equal("a", List.SelectedItem);
		}

		[Fact]
		public void SelectingFilesShowsTheirDetailsCountsAndEnablesSplit()
		{
			Open();
			Drop(NewFile("one.txt", 10), NewFile("two.txt", 2000), NewFile("three.txt", 1));
			Assert.False(Find<Button>("btnFileSplit").Enabled);
			Select(0, 1);
			var panel = Find<Panel>("PropertyViewBox");
			Assert.Equal(2, panel.Controls.OfType<PictureBox>().Count());
			var labels = panel.Controls.OfType<Label>().Select(l => l.Text).ToArray();
			// 10 bytes is shown as 1 KB and 2000 bytes as 2 KB.
			Assert.StartsWith("one.txt\r\n（1 KB）\r\n更新日時：", labels[0]);
			Assert.StartsWith("two.txt\r\n（2 KB）", labels[1]);
			// The status shows the total count and the selected count side by side.
			Assert.Equal("ファイル数:3  選択ファイル数:2", Status);
			Assert.True(Find<Button>("btnFileSplit").Enabled);
			Assert.False(Find<Button>("btnFileRestore").Enabled);

			// 選択を変えると前の表示の部品と画像は破棄される
			var shown = panel.Controls.OfType<PictureBox>().First();
			var image = shown.Image;
			Select(2);
			Assert.True(shown.IsDisposed);
			// The test relies on a disposed Image throwing ArgumentException on Width, which shows
			// that the old bitmap was released.
			Assert.Throws<ArgumentException>(() => image.Width);
			Assert.Single(panel.Controls.OfType<PictureBox>());
		}

		[Fact]
		public void SidePanelShowsTenFilesAndCountsTheRest()
		{
			Open();
			Drop(Enumerable.Range(0, 12).Select(i => NewFile("f" + i, 1)).ToArray());
			Menu("MainMenuEditAllSelect").PerformClick();
			var panel = Find<Panel>("PropertyViewBox");
			// With twelve selected, ten files get a picture and a label, and the final label
			// counts the remaining 2.
			Assert.Equal(10, panel.Controls.OfType<PictureBox>().Count());
			Assert.Equal("他 2ファイル選択", panel.Controls.OfType<Label>().Last().Text);
		}

		[Fact]
		public void SplitIsForOtherFilesAndRestoreOnlyWhenEverySelectedFileIsAPart()
		{
			Open();
			Drop(NewFile("x.txt", 100), NewFile("p.seg", 200));
			var split = Find<Button>("btnFileSplit");
			var restore = Find<Button>("btnFileRestore");
			Select(1);
			// .seg files are treated as parts: a lone part enables only restore, mixing it with
			// x.txt disables restore, and an empty selection disables both.
			Assert.False(split.Enabled);
			Assert.True(restore.Enabled);
			Select(0, 1);
			Assert.False(restore.Enabled);
			Select(0);
			Assert.True(split.Enabled);
			Assert.False(restore.Enabled);
			Select();
			Assert.False(split.Enabled);
			Assert.False(restore.Enabled);
		}

		[Fact]
		public void SelectAllAndInvertSelection()
		{
			Open();
			Drop(NewFile("a", 1), NewFile("b", 1), NewFile("c", 1));
			Select(0);
			Menu("MainMenuEditInversionSelect").PerformClick();
			// Inverting {0} among three items gives {1, 2}.
			Assert.Equal(new[] { 1, 2 }, List.SelectedIndices.Cast<int>());
			Menu("MainMenuEditAllSelect").PerformClick();
			Assert.Equal(new[] { 0, 1, 2 }, List.SelectedIndices.Cast<int>());
		}

		[Fact]
		public void ListFontGrowsShrinksAndResetsWithinBounds()
		{
			Open();
			Drop(NewFile("a", 1));
			Menu("MainMenuViewSizeM").PerformClick();
			// SizeM first resets the font to 9 pt; thirty increases stop at 25 pt, and ten
			// decreases from 9 stop at 4 pt.
			for (int i = 0; i < 30; i++) Menu("MainMenuViewSizeR").PerformClick();
			Assert.Equal(25f, List.Font.Size);
			Menu("MainMenuViewSizeM").PerformClick();
			Assert.Equal(9f, List.Font.Size);
			for (int i = 0; i < 10; i++) Menu("MainMenuViewSizeN").PerformClick();
			Assert.Equal(4f, List.Font.Size);
		}

		[Fact]
		public void SortTogglesEachKeyAndKeepsTheSelection()
		{
			Open();
			var now = DateTime.Now;
			var b = NewFile("b.txt", 10);
			var a = NewFile("a.log", 30);
			var c = NewFile("c.dat", 20);
			File.SetLastWriteTime(a, now.AddHours(-2));
			File.SetLastWriteTime(b, now.AddHours(-1));
			File.SetLastWriteTime(c, now);
			Drop(b, a, c);
			Select(2);
			// Each click reorders by that key, and c.dat must remain the only selected item after
			// every reorder.
			Action<string, string[]> sort = (key, expected) =>
			{
				Menu("MainMenuViewSort" + key).PerformClick();
				Assert.Equal(expected, Items);
				Assert.Equal("c.dat", List.SelectedItem);
				Assert.Equal(1, List.SelectedItems.Count);
			};
			sort("Name", new[] { "a.log", "b.txt", "c.dat" });
			sort("Name", new[] { "c.dat", "b.txt", "a.log" });
			// Sizes of 10, 20 and 30 bytes give b, c, a ascending; the extensions .dat, .log, .txt
			// give the type order; write times of −2 h, −1 h and now give the date order.
			sort("Size", new[] { "b.txt", "c.dat", "a.log" });
			sort("Size", new[] { "a.log", "c.dat", "b.txt" });
			sort("Type", new[] { "c.dat", "a.log", "b.txt" });
			sort("Date", new[] { "a.log", "b.txt", "c.dat" });
			sort("Name", new[] { "a.log", "b.txt", "c.dat" });
		}

		[Fact]
		public void AlwaysOnTopTogglesAndItsMenuTextFollows()
		{
			Open();
			var item = Menu("MainMenuViewTopLayer");
			Assert.Equal("手前に表示(&T)", item.Text);
			item.PerformClick();
			Assert.True(form.TopMost);
			Assert.Equal("手前に表示解除(&T)", item.Text);
			item.PerformClick();
			Assert.False(form.TopMost);
			Assert.Equal("手前に表示(&T)", item.Text);
		}

		private void Split(string outDir, string pass)
		{
			// Fills the export fields with base name "part", 3-digit numbering and part size 1,
			// and ticks the password box only when pass is given; the run must end with a single
			// "完了" box.
			Find<TextBox>("textBoxExportFolder").Text = outDir;
			Find<TextBox>("textBoxExportFileName").Text = "part";
			Find<NumericUpDown>("zeroPaddingExportFile").Value = 3;
			Find<NumericUpDown>("SplitFileSize").Value = 1;
			Find<CheckBox>("checkExportFilePass").Checked = pass != null;
			Find<TextBox>("textBoxExportFilePass").Text = pass ?? "";
			Assert.Equal(new[] { "完了" }, Answering(DialogResult.OK, () => Find<Button>("btnFileSplit").PerformClick()));
		}

		[Fact]
		public void SplitWritesNumberedPartsIntoTheSourceFolder()
		{
			Open();
			var source = NewFile("data.bin", 2000, 1, Path.Combine(root, "src"));
			Drop(source);
			Select(0);
			Find<CheckBox>("checkExportFolder").Checked = true;
			// Ticking checkExportFolder writes the parts next to the source and disables the
			// folder box, so the empty folder text is ignored.
			Assert.False(Find<TextBox>("textBoxExportFolder").Enabled);
			Split("", null);
			// At size 1, the 2000-byte source makes three parts.
			Assert.Equal(new[] { "part001.seg", "part002.seg", "part003.seg" }, Directory.GetFiles(Path.Combine(root, "src"), "*.seg").Select(Path.GetFileName).OrderBy(n => n));
		}

		[Fact]
		public void RestoreJoinsTheSelectedPartsAndRefusesAWrongPassword()
		{
			Open();
			var source = NewFile("data.bin", 3000, 2);
			var parts = Path.Combine(root, "parts");
			var restored = Path.Combine(root, "restored");
			Directory.CreateDirectory(parts);
			Directory.CreateDirectory(restored);
			Drop(source);
			Select(0);
			Split(parts, "abc");
			// The export folder now names where the restored file is written.
			Find<TextBox>("textBoxExportFolder").Text = restored;
			// Sorted part paths are added after data.bin, so indices 1 to 4 are exactly the four
			// parts that 3000 bytes make.
			Drop(Directory.GetFiles(parts).OrderBy(p => p).ToArray());
			Select(1, 2, 3, 4);
			Assert.True(Find<Button>("btnFileRestore").Enabled);

			Find<TextBox>("textBoxExportFilePass").Text = "abd";
			Assert.Equal(new[] { "パスワードが違います" }, Answering(DialogResult.OK, () => Find<Button>("btnFileRestore").PerformClick()));
			// A wrong password must leave no restored file behind.
			Assert.False(File.Exists(Path.Combine(restored, "data.bin")));

			Find<TextBox>("textBoxExportFilePass").Text = "abc";
			Assert.Equal(new[] { "完了" }, Answering(DialogResult.OK, () => Find<Button>("btnFileRestore").PerformClick()));
			Assert.Equal(File.ReadAllBytes(source), File.ReadAllBytes(Path.Combine(restored, "data.bin")));
		}

		[Fact]
		public void RegisteredFoldersFillTheFolderMenuAndTheCompletion()
		{
			// Two registered folders joined with "|" appear in the same order in the menu and in
			// the completion list.
			Properties.Settings.Default.EntryFolders = root + "|" + Path.GetTempPath();
			Open();
			Assert.True(form.MainMenuFileEntryDir.Enabled);
			Assert.Equal(new[] { root, Path.GetTempPath() }, form.MainMenuFileEntryDir.DropDownItems.Cast<ToolStripItem>().Select(i => i.Text));
			Assert.Equal(new[] { root, Path.GetTempPath() }, Find<TextBox>("textBoxExportFolder").AutoCompleteCustomSource.Cast<string>());
		}

		[Fact]
		public void HistoriesKeepTheTenNewest()
		{
			Open();
			Drop(Enumerable.Range(0, 12).Select(i => NewFile("f", 1, 0, Path.Combine(root, "d" + i))).ToArray());
			// Twelve files from folders d0 to d11 are dropped at once; both history menus and the
			// stored file history hold ten entries.
			Assert.Equal(10, Menu("MainMenuFileHistoryDir").DropDownItems.Count);
			Assert.Equal(10, Menu("MainMenuFileHistoryFile").DropDownItems.Count);
			Assert.Equal(10, Properties.Settings.Default.HistoryFiles.Split('|').Length);
			Assert.Equal(Path.Combine(root, "d0"), Properties.Settings.Default.HistoryFolders.Split('|')[0]);
		}

		[Fact]
		public void HintsHideAndShowAfterAsking()
		{
			Open();
			var item = Menu("MainMenuHelpHintView");
			// toolTip1 is a private field, so it is read through reflection.
			var tips = (ToolTip)typeof(Form1).GetField("toolTip1", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
			Assert.Equal("選択したファイルを分割します", tips.GetToolTip(Find<Button>("btnFileSplit")));
			// Answering No leaves the hints on; each Yes toggles them, and the menu text follows.
			Answering(DialogResult.No, item.PerformClick);
			Assert.True(tips.Active);
			Assert.Equal("ヒントを非表示にする (&H)", item.Text);
			Answering(DialogResult.Yes, item.PerformClick);
			Assert.False(tips.Active);
			Assert.Equal("ヒントを表示にする (&H)", item.Text);
			Answering(DialogResult.Yes, item.PerformClick);
			Assert.True(tips.Active);
			Assert.Equal("ヒントを非表示にする (&H)", item.Text);
		}

		[Fact]
		public void ExitClosesTheWindow()
		{
			Open();
			Menu("MainMenuFileExit").PerformClick();
			Assert.True(form.IsDisposed);
		}
	}
}
