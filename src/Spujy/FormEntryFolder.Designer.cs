namespace Spujy
{
	partial class FormEntryFolder
	{
		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		private System.Windows.Forms.CheckedListBox checkedListBoxEntryFolder;
		private System.Windows.Forms.Button btnAppend;
		private System.Windows.Forms.Button btnDelete;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnUpper;
		private System.Windows.Forms.Button btnLower;

		/// <summary>
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		/// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows フォーム デザイナで生成されたコード

		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormEntryFolder));
			this.checkedListBoxEntryFolder = new System.Windows.Forms.CheckedListBox();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnDelete = new System.Windows.Forms.Button();
			this.btnAppend = new System.Windows.Forms.Button();
			this.btnUpper = new System.Windows.Forms.Button();
			this.btnLower = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// checkedListBoxEntryFolder
			// 
			this.checkedListBoxEntryFolder.FormattingEnabled = true;
			resources.ApplyResources(this.checkedListBoxEntryFolder, "checkedListBoxEntryFolder");
			this.checkedListBoxEntryFolder.Name = "checkedListBoxEntryFolder";
			// 
			// btnOK
			// 
			resources.ApplyResources(this.btnOK, "btnOK");
			this.btnOK.Name = "btnOK";
			this.btnOK.UseVisualStyleBackColor = true;
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// btnCancel
			// 
			resources.ApplyResources(this.btnCancel, "btnCancel");
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// btnDelete
			// 
			resources.ApplyResources(this.btnDelete, "btnDelete");
			this.btnDelete.Name = "btnDelete";
			this.btnDelete.UseVisualStyleBackColor = true;
			this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
			// 
			// btnAppend
			// 
			resources.ApplyResources(this.btnAppend, "btnAppend");
			this.btnAppend.Name = "btnAppend";
			this.btnAppend.UseVisualStyleBackColor = true;
			this.btnAppend.Click += new System.EventHandler(this.btnAppend_Click);
			// 
			// btnUpper
			// 
			resources.ApplyResources(this.btnUpper, "btnUpper");
			this.btnUpper.Name = "btnUpper";
			this.btnUpper.UseVisualStyleBackColor = true;
			this.btnUpper.Click += new System.EventHandler(this.btnUpper_Click);
			// 
			// btnLower
			// 
			resources.ApplyResources(this.btnLower, "btnLower");
			this.btnLower.Name = "btnLower";
			this.btnLower.UseVisualStyleBackColor = true;
			this.btnLower.Click += new System.EventHandler(this.btnLower_Click);
			// 
			// FormEntryFolder
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.btnLower);
			this.Controls.Add(this.btnUpper);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnDelete);
			this.Controls.Add(this.btnAppend);
			this.Controls.Add(this.checkedListBoxEntryFolder);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormEntryFolder";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.TopMost = true;
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormEntryFolder_FormClosed);
			this.Load += new System.EventHandler(this.FormEntryFolder_Load);
			this.ResumeLayout(false);

		}

		#endregion
	}
}
