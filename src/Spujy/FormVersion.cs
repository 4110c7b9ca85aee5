/*
 * An about box that shows the executing assembly's version. After a yes/no confirmation it opens a
 * web page through the default handler, and closing it re-enables and activates FormMain, which
 * must be set first.
 */
using System;
using System.Windows.Forms;

namespace Spujy
{
	public partial class FormVersion : Form
	{
		public Form1 FormMain;
		public FormVersion()
		{
			InitializeComponent();
		}

		/// <summary>
		/// フォーム終了時に親画面をアクティブにする。
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void FormVersion_FormClosed(object sender, FormClosedEventArgs e)
		{
			this.FormMain.Enabled = true;
			this.FormMain.Activate();
		}

		private void FormVersion_Load(object sender, EventArgs e)
		{
			var assembly = System.Reflection.Assembly.GetExecutingAssembly();
			var version = assembly.GetName().Version;
			// Version.ToString gives all four parts as major.minor.build.revision.
			this.labelVersion.Text = version.ToString();
		}

		private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			var dr = MessageBox.Show("ブラウザを起動して「Sample Project」にアクセスしますか？", "ブラウザ起動確認", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
			if (dr == System.Windows.Forms.DialogResult.Yes)
			{
				System.Diagnostics.Process.Start("http://www.sample-project.example/");
			}
		}
	}
}
