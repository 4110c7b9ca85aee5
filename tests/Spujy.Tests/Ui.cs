/*
 * Shared base for the UI tests; test parallelization is turned off for the assembly because the
 * tests share Application.OpenForms and the stored settings. The constructor empties the history
 * and registered-folder settings and saves them, and Dispose disposes every open form and then
 * deletes the temporary root. Helpers find controls and menu items by name, simulate a file drop,
 * select list rows, and answer the message boxes that appear during an action.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Spujy.Tests
{
	// 画面のテストの土台：設定を空にして Form1 を開き、終わったら閉じる
	public abstract class UiTest : IDisposable
	{
		protected readonly string root = Path.Combine(Path.GetTempPath(), "spujy-ui-" + Guid.NewGuid().ToString("N"));
		protected Form1 form;

		protected UiTest()
		{
			Directory.CreateDirectory(root);
			Properties.Settings.Default.HistoryFolders = "";
			Properties.Settings.Default.HistoryFiles = "";
			Properties.Settings.Default.EntryFolders = "";
			Properties.Settings.Default.Save();
		}

		public virtual void Dispose()
		{
			foreach (var f in Application.OpenForms.Cast<Form>().ToList())
			{
				f.Dispose();
			}
			Directory.Delete(root, true);
		}

		protected Form1 Open()
		{
			form = new Form1();
			// Show followed by DoEvents lets the form's load handling run before a test touches
			// it.
			form.Show();
			Application.DoEvents();
			return form;
		}

		protected T Find<T>(string name) where T : Control
		{
			// Single throws if no control has the name, or more than one does.
			return (T)form.Controls.Find(name, true).Single();
		}

		// Mono の Items.Find はサブメニューを探さないので、たどって探す
		protected ToolStripMenuItem Menu(string name)
		{
			return MenuItems(form.MainMenuStrip.Items).Single(m => m.Name == name);
		}

		private static IEnumerable<ToolStripMenuItem> MenuItems(ToolStripItemCollection items)
		{
			foreach (var item in items.OfType<ToolStripMenuItem>())
			{
				yield return item;
				foreach (var sub in MenuItems(item.DropDownItems))
				{
					yield return sub;
				}
			}
		}

		protected FileListBox List
		{
			get { return Find<FileListBox>("listBoxFileView"); }
		}

		protected string NewFile(string name, int size, int seed = 0, string dir = null)
		{
			return SegmentationTests.NewFile(dir ?? root, name, size, seed);
		}

		// ウィンドウにファイルをドロップする（Form1_DragDrop が受ける）
		protected void Drop(params string[] files)
		{
			var args = new DragEventArgs(new DataObject(DataFormats.FileDrop, files), 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy);
			// OnDragDrop is protected, so it is invoked through reflection, which runs the form's
			// drop handling without a real drag.
			typeof(Control).GetMethod("OnDragDrop", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { args });
		}

		protected void Select(params int[] indices)
		{
			// Clearing first means Select() with no indices leaves nothing selected.
			List.ClearSelected();
			foreach (var i in indices)
			{
				List.SetSelected(i, true);
			}
		}

		// action の間に出たメッセージボックスを answer で閉じ、その本文を返す
		protected static List<string> Answering(DialogResult answer, Action action)
		{
			var texts = new List<string>();
			var seen = new HashSet<Form>();
			// This is a Forms timer, so Tick runs on the UI thread while the modal box from the
			// action is pumping messages.
			var timer = new Timer { Interval = 50 };
			timer.Tick += (s, e) =>
			{
				foreach (var box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm" && f.Visible).ToList())
				{
					// seen stops a box that is still visible from being recorded twice.
					if (seen.Add(box))
					{
						texts.Add((string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box));
						// Setting DialogResult on the modal box closes it with that answer.
						box.DialogResult = answer;
					}
				}
			};
			timer.Start();
			try
			{
				action();
			}
			finally
			{
				timer.Dispose();
			}
			return texts;
		}
	}
}
