using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace Spujy.Tests
{
	// stubs/EXPLORER.EXE が PATH の先頭にあること（README のテストのコマンド）
	public class ExplorerTests : UiTest
	{
		private readonly string log;

		public ExplorerTests()
		{
			log = Path.Combine(root, "explorer.log");
			Environment.SetEnvironmentVariable("EXPLORER_LOG", log);
		}

		public override void Dispose()
		{
			Environment.SetEnvironmentVariable("EXPLORER_LOG", null);
			base.Dispose();
		}

		// Explorer の代役が count 行を書くまで待ち、書かれた行を返す
		private string[] Opened(int count)
		{
			// Polls up to 100 times at 100 ms, about 10 seconds, until the log exists and has at
			// least count lines.
			for (int i = 0; i < 100 && (!File.Exists(log) || File.ReadAllLines(log).Length < count); i++)
			{
				Thread.Sleep(100);
			}
			// The extra 300 ms gives any further lines time to arrive, so tests can check the
			// exact count.
			Thread.Sleep(300);
			return File.Exists(log) ? File.ReadAllLines(log) : new string[0];
		}

		private string Dir(string name)
		{
			return Directory.CreateDirectory(Path.Combine(root, name)).FullName;
		}

		[Fact]
		public void ExplorerOpensTheSelectedFilesFolder()
		{
			Open();
			Drop(NewFile("a.txt", 1, 0, Dir("one")));
			Select(0);
			// With one file selected its folder opens without a question, so no message box text
			// is collected.
			Assert.Empty(Answering(DialogResult.OK, Menu("MainMenuFileExplorer").PerformClick));
			Assert.Equal(new[] { "open " + Dir("one") }, Opened(1));
		}

		[Fact]
		public void SeveralFoldersAreOpenedOnlyAfterAsking()
		{
			Open();
			// Three files in two folders: b.txt and c.txt share "two", so only two launches are
			// expected.
			Drop(NewFile("a.txt", 1, 0, Dir("one")), NewFile("b.txt", 1, 0, Dir("two")), NewFile("c.txt", 1, 0, Dir("two")));
			Select(0, 1, 2);
			var asked = Answering(DialogResult.No, Menu("MainMenuFileExplorer").PerformClick);
			Assert.Equal(new[] { "複数のエクスプローラを起動しようとしています。\r\nよろしいですか？" }, asked);
			Answering(DialogResult.Yes, Menu("MainMenuFileExplorer").PerformClick);
			// The launches can arrive in any order, so the lines are sorted before comparing.
			Assert.Equal(new[] { "open " + Dir("one"), "open " + Dir("two") }, Opened(2).OrderBy(l => l));
		}

		[Fact]
		public void HistoryAndRegisteredFolderItemsOpenTheirsAndAGoneOneShowsTheError()
		{
			var entry = Dir("entry");
			Properties.Settings.Default.EntryFolders = entry;
			Open();
			var file = NewFile("a.txt", 1, 0, Dir("one"));
			Drop(file);
			Menu("MainMenuFileHistoryDir").DropDownItems[0].PerformClick();
			Menu("MainMenuFileHistoryFile").DropDownItems[0].PerformClick();
			form.MainMenuFileEntryDir.DropDownItems[0].PerformClick();
			// The folder-history item opens the folder, the file-history item selects the file,
			// and the registered-folder item opens "entry".
			Assert.Equal(new[] { "open " + entry, "open " + Dir("one"), "select " + file }, Opened(3).OrderBy(l => l));

			File.Delete(file);
			var errors = Answering(DialogResult.OK, Menu("MainMenuFileHistoryFile").DropDownItems[0].PerformClick);
			Assert.Equal(new[] { file + "はありません" }, errors);
			// Still three lines: the deleted file produced only the error box and no launch.
			Assert.Equal(3, Opened(3).Length);
		}

		[Fact]
		public void ClearingTheHistoriesEmptiesTheMenusAndTheSettings()
		{
			Open();
			Drop(NewFile("a.txt", 1));
			Assert.NotEqual("", Properties.Settings.Default.HistoryFolders);
			Assert.NotEqual("", Properties.Settings.Default.HistoryFiles);

			Menu("MainMenuSetDirDel").PerformClick();
			Assert.Empty(Menu("MainMenuFileHistoryDir").DropDownItems);
			Assert.False(Menu("MainMenuFileHistoryDir").Enabled);
			Assert.Equal("", Properties.Settings.Default.HistoryFolders);

			Menu("MainMenuSetFileDel").PerformClick();
			Assert.Empty(Menu("MainMenuFileHistoryFile").DropDownItems);
			Assert.False(Menu("MainMenuFileHistoryFile").Enabled);
			Assert.Equal("", Properties.Settings.Default.HistoryFiles);
		}
	}
}
