/*
 * A menu item that keeps its path in PathName, separate from its displayed Text.
 */
using System.Windows.Forms;

namespace Spujy
{
	public class HistoryMenuItemToolStrip : ToolStripMenuItem
	{
		public string PathName { get; set; }

		public HistoryMenuItemToolStrip(string path)
			: base()
		{
			this.Text = path;
			PathName = path;
		}

	}
}
