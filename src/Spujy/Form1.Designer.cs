using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;

namespace Spujy
{
    partial class Form1
    {
        private System.ComponentModel.IContainer components;
        private MenuStrip mainMenuStrip;
        private ToolStripMenuItem MainMenuFile;
        private ToolStripMenuItem MainMenuFileOpen;
        private ToolStripMenuItem MainMenuFileClose;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem MainMenuFileExplorer;
        private ToolStripMenuItem MainMenuFileHistoryDir;
        private ToolStripMenuItem MainMenuFileHistoryFile;
        private ToolStripSeparator toolStripSeparator3;
        internal ToolStripMenuItem MainMenuFileEntryDir;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripMenuItem MainMenuFileExit;
        private ToolStripMenuItem MainMenuEdit;
        private ToolStripMenuItem MainMenuEditAllSelect;
        private ToolStripSeparator toolStripSeparator6;
        private ToolStripMenuItem MainMenuEditDelete;
        private ToolStripMenuItem MainMenuEditInversionSelect;
        private ToolStripMenuItem MainMenuView;
        private ToolStripMenuItem MainMenuViewSize;
        private ToolStripMenuItem MainMenuViewSizeR;
        private ToolStripMenuItem MainMenuViewSizeM;
        private ToolStripMenuItem MainMenuViewSizeN;
        private ToolStripSeparator toolStripSeparator8;
        private ToolStripMenuItem MainMenuViewSort;
        private ToolStripMenuItem MainMenuViewSortName;
        private ToolStripMenuItem MainMenuViewSortSize;
        private ToolStripMenuItem MainMenuViewSortType;
        private ToolStripMenuItem MainMenuViewSortDate;
        private ToolStripSeparator toolStripSeparator9;
        private ToolStripMenuItem MainMenuViewTopLayer;
        private ToolStripMenuItem MainMenuSet;
        private ToolStripMenuItem MainMenuHelp;
        private ToolStripMenuItem MainMenuHelpNews;
        private ToolStripSeparator toolStripSeparator10;
        private ToolStripMenuItem MainMenuHelpVersion;
        private ToolStripMenuItem MainMenuSetDirDel;
        private ToolStripMenuItem MainMenuSetFileDel;
        private ToolStripSeparator toolStripSeparator12;
        private ToolStripMenuItem MainMenuSetEntryDirSet;
        private StatusStrip statusStrip;
        private FileListBox listBoxFileView;
        private Panel panel1;
        private GroupBox GroupBox2;
        private ImageList imageList1;
        private Panel PropertyViewBox;
        private TabPage tabFileSplit;
        private CheckBox checkExportFolder;
        private Label label13;
        private NumericUpDown SplitFileSize;
        private Label label12;
        private Label label11;
        private Label label10;
        private Label label5;
        private TextBox textBoxExportFilePass;
        private TextBox textBoxExportFileName;
        private TextBox textBoxExportFolder;
        private CheckBox checkExportFilePass;
        private Label label4;
        private NumericUpDown zeroPaddingExportFile;
        private Label label3;
        private Label label2;
        private Button btnSelectExportFolder;
        private Label label1;
        private Button btnFileSplit;
        private Button btnFileRestore;
        private TabControl tabControl;
        private ToolTip toolTip1;
        private GroupBox groupBox1;
        private Panel panel2;
        private ToolStripMenuItem MainMenuHelpHintView;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripStatusLabel SelectionFileCount;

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

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.mainMenuStrip = new System.Windows.Forms.MenuStrip();
            this.MainMenuFile = new System.Windows.Forms.ToolStripMenuItem();
            this.MainMenuFileOpen = new System.Windows.Forms.ToolStripMenuItem();
            this.MainMenuFileClose = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.MainMenuFileExplorer = new System.Windows.Forms.ToolStripMenuItem();
            this.MainMenuFileHistoryDir = new System.Windows.Forms.ToolStripMenuItem();
            this.MainMenuFileHistoryFile = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.MainMenuFileEntryDir = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.MainMenuFileExit = new System.Windows.Forms.ToolStripMenuItem();
            this.MainMenuEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.MainMenuEditAllSelect = new System.Windows.Forms.ToolStripMenuItem();
            this.MainMenuEditInversionSelect = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.MainMenuEditDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.MainMenuView = new System.Windows.Forms.ToolStripMenuItem();
            this.MainMenuViewSize = new System.Windows.Forms.ToolStripMenuItem();
            this.MainMenuViewSizeR = new System.Windows.Forms.ToolStripMenuItem();
            this.MainMenuViewSizeM = new System.Windows.Forms.ToolStripMenuItem();
            this.MainMenuViewSizeN = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.MainMenuViewSort = new System.Windows.Forms.ToolStripMenuItem();
            this.MainMenuViewSortName = new System.Windows.Forms.ToolStripMenuItem();
            this.MainMenuViewSortSize = new System.Windows.Forms.ToolStripMenuItem();
            this.MainMenuViewSortType = new System.Windows.Forms.ToolStripMenuItem();
            this.MainMenuViewSortDate = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.MainMenuViewTopLayer = new System.Windows.Forms.ToolStripMenuItem();
            this.MainMenuSet = new System.Windows.Forms.ToolStripMenuItem();
            this.MainMenuSetDirDel = new System.Windows.Forms.ToolStripMenuItem();
            this.MainMenuSetFileDel = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator12 = new System.Windows.Forms.ToolStripSeparator();
            this.MainMenuSetEntryDirSet = new System.Windows.Forms.ToolStripMenuItem();
            this.MainMenuHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.MainMenuHelpHintView = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.MainMenuHelpNews = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
            this.MainMenuHelpVersion = new System.Windows.Forms.ToolStripMenuItem();
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.SelectionFileCount = new System.Windows.Forms.ToolStripStatusLabel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.GroupBox2 = new System.Windows.Forms.GroupBox();
            this.PropertyViewBox = new System.Windows.Forms.Panel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.listBoxFileView = new Spujy.FileListBox();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.tabFileSplit = new System.Windows.Forms.TabPage();
            this.checkExportFolder = new System.Windows.Forms.CheckBox();
            this.label13 = new System.Windows.Forms.Label();
            this.SplitFileSize = new System.Windows.Forms.NumericUpDown();
            this.label12 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.textBoxExportFilePass = new System.Windows.Forms.TextBox();
            this.textBoxExportFileName = new System.Windows.Forms.TextBox();
            this.textBoxExportFolder = new System.Windows.Forms.TextBox();
            this.checkExportFilePass = new System.Windows.Forms.CheckBox();
            this.label4 = new System.Windows.Forms.Label();
            this.zeroPaddingExportFile = new System.Windows.Forms.NumericUpDown();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.btnSelectExportFolder = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.btnFileSplit = new System.Windows.Forms.Button();
            this.btnFileRestore = new System.Windows.Forms.Button();
            this.tabControl = new System.Windows.Forms.TabControl();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.panel2 = new System.Windows.Forms.Panel();
            this.mainMenuStrip.SuspendLayout();
            this.statusStrip.SuspendLayout();
            this.panel1.SuspendLayout();
            this.GroupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.tabFileSplit.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SplitFileSize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.zeroPaddingExportFile)).BeginInit();
            this.tabControl.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainMenuStrip
            // 
            this.mainMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MainMenuFile,
            this.MainMenuEdit,
            this.MainMenuView,
            this.MainMenuSet,
            this.MainMenuHelp});
            resources.ApplyResources(this.mainMenuStrip, "mainMenuStrip");
            this.mainMenuStrip.Name = "mainMenuStrip";
            // 
            // MainMenuFile
            // 
            this.MainMenuFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MainMenuFileOpen,
            this.MainMenuFileClose,
            this.toolStripSeparator1,
            this.MainMenuFileExplorer,
            this.MainMenuFileHistoryDir,
            this.MainMenuFileHistoryFile,
            this.toolStripSeparator3,
            this.MainMenuFileEntryDir,
            this.toolStripSeparator4,
            this.MainMenuFileExit});
            this.MainMenuFile.Name = "MainMenuFile";
            resources.ApplyResources(this.MainMenuFile, "MainMenuFile");
            // 
            // MainMenuFileOpen
            // 
            this.MainMenuFileOpen.Name = "MainMenuFileOpen";
            resources.ApplyResources(this.MainMenuFileOpen, "MainMenuFileOpen");
            this.MainMenuFileOpen.Click += new System.EventHandler(this.MainMenuFileOpen_Click);
            // 
            // MainMenuFileClose
            // 
            resources.ApplyResources(this.MainMenuFileClose, "MainMenuFileClose");
            this.MainMenuFileClose.Name = "MainMenuFileClose";
            this.MainMenuFileClose.Click += new System.EventHandler(this.MainMenuFileListClose_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // MainMenuFileExplorer
            // 
            resources.ApplyResources(this.MainMenuFileExplorer, "MainMenuFileExplorer");
            this.MainMenuFileExplorer.Name = "MainMenuFileExplorer";
            this.MainMenuFileExplorer.Click += new System.EventHandler(this.MainMenuFileExplorer_Click);
            // 
            // MainMenuFileHistoryDir
            // 
            resources.ApplyResources(this.MainMenuFileHistoryDir, "MainMenuFileHistoryDir");
            this.MainMenuFileHistoryDir.Name = "MainMenuFileHistoryDir";
            // 
            // MainMenuFileHistoryFile
            // 
            resources.ApplyResources(this.MainMenuFileHistoryFile, "MainMenuFileHistoryFile");
            this.MainMenuFileHistoryFile.Name = "MainMenuFileHistoryFile";
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
            // 
            // MainMenuFileEntryDir
            // 
            resources.ApplyResources(this.MainMenuFileEntryDir, "MainMenuFileEntryDir");
            this.MainMenuFileEntryDir.Name = "MainMenuFileEntryDir";
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            resources.ApplyResources(this.toolStripSeparator4, "toolStripSeparator4");
            // 
            // MainMenuFileExit
            // 
            this.MainMenuFileExit.Name = "MainMenuFileExit";
            resources.ApplyResources(this.MainMenuFileExit, "MainMenuFileExit");
            this.MainMenuFileExit.Click += new System.EventHandler(this.MainMenuFileExit_Click);
            // 
            // MainMenuEdit
            // 
            this.MainMenuEdit.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MainMenuEditAllSelect,
            this.MainMenuEditInversionSelect,
            this.toolStripSeparator6,
            this.MainMenuEditDelete});
            this.MainMenuEdit.Name = "MainMenuEdit";
            resources.ApplyResources(this.MainMenuEdit, "MainMenuEdit");
            // 
            // MainMenuEditAllSelect
            // 
            this.MainMenuEditAllSelect.Name = "MainMenuEditAllSelect";
            resources.ApplyResources(this.MainMenuEditAllSelect, "MainMenuEditAllSelect");
            this.MainMenuEditAllSelect.Click += new System.EventHandler(this.MainMenuEditListSelect_Click);
            // 
            // MainMenuEditInversionSelect
            // 
            this.MainMenuEditInversionSelect.Name = "MainMenuEditInversionSelect";
            resources.ApplyResources(this.MainMenuEditInversionSelect, "MainMenuEditInversionSelect");
            this.MainMenuEditInversionSelect.Click += new System.EventHandler(this.MainMenuEditListSelect_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            resources.ApplyResources(this.toolStripSeparator6, "toolStripSeparator6");
            // 
            // MainMenuEditDelete
            // 
            resources.ApplyResources(this.MainMenuEditDelete, "MainMenuEditDelete");
            this.MainMenuEditDelete.Name = "MainMenuEditDelete";
            this.MainMenuEditDelete.Click += new System.EventHandler(this.MainMenuFileListClose_Click);
            // 
            // MainMenuView
            // 
            this.MainMenuView.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MainMenuViewSize,
            this.toolStripSeparator8,
            this.MainMenuViewSort,
            this.toolStripSeparator9,
            this.MainMenuViewTopLayer});
            this.MainMenuView.Name = "MainMenuView";
            resources.ApplyResources(this.MainMenuView, "MainMenuView");
            // 
            // MainMenuViewSize
            // 
            this.MainMenuViewSize.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MainMenuViewSizeR,
            this.MainMenuViewSizeM,
            this.MainMenuViewSizeN});
            resources.ApplyResources(this.MainMenuViewSize, "MainMenuViewSize");
            this.MainMenuViewSize.Name = "MainMenuViewSize";
            // 
            // MainMenuViewSizeR
            // 
            resources.ApplyResources(this.MainMenuViewSizeR, "MainMenuViewSizeR");
            this.MainMenuViewSizeR.Name = "MainMenuViewSizeR";
            this.MainMenuViewSizeR.Click += new System.EventHandler(this.MainMenuViewSize_Click);
            // 
            // MainMenuViewSizeM
            // 
            resources.ApplyResources(this.MainMenuViewSizeM, "MainMenuViewSizeM");
            this.MainMenuViewSizeM.Name = "MainMenuViewSizeM";
            this.MainMenuViewSizeM.Click += new System.EventHandler(this.MainMenuViewSize_Click);
            // 
            // MainMenuViewSizeN
            // 
            resources.ApplyResources(this.MainMenuViewSizeN, "MainMenuViewSizeN");
            this.MainMenuViewSizeN.Name = "MainMenuViewSizeN";
            this.MainMenuViewSizeN.Click += new System.EventHandler(this.MainMenuViewSize_Click);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            resources.ApplyResources(this.toolStripSeparator8, "toolStripSeparator8");
            // 
            // MainMenuViewSort
            // 
            this.MainMenuViewSort.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MainMenuViewSortName,
            this.MainMenuViewSortSize,
            this.MainMenuViewSortType,
            this.MainMenuViewSortDate});
            resources.ApplyResources(this.MainMenuViewSort, "MainMenuViewSort");
            this.MainMenuViewSort.Name = "MainMenuViewSort";
            // 
            // MainMenuViewSortName
            // 
            resources.ApplyResources(this.MainMenuViewSortName, "MainMenuViewSortName");
            this.MainMenuViewSortName.Name = "MainMenuViewSortName";
            this.MainMenuViewSortName.Click += new System.EventHandler(this.MainMenuViewSort_Click);
            // 
            // MainMenuViewSortSize
            // 
            resources.ApplyResources(this.MainMenuViewSortSize, "MainMenuViewSortSize");
            this.MainMenuViewSortSize.Name = "MainMenuViewSortSize";
            this.MainMenuViewSortSize.Click += new System.EventHandler(this.MainMenuViewSort_Click);
            // 
            // MainMenuViewSortType
            // 
            resources.ApplyResources(this.MainMenuViewSortType, "MainMenuViewSortType");
            this.MainMenuViewSortType.Name = "MainMenuViewSortType";
            this.MainMenuViewSortType.Click += new System.EventHandler(this.MainMenuViewSort_Click);
            // 
            // MainMenuViewSortDate
            // 
            resources.ApplyResources(this.MainMenuViewSortDate, "MainMenuViewSortDate");
            this.MainMenuViewSortDate.Name = "MainMenuViewSortDate";
            this.MainMenuViewSortDate.Click += new System.EventHandler(this.MainMenuViewSort_Click);
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            resources.ApplyResources(this.toolStripSeparator9, "toolStripSeparator9");
            // 
            // MainMenuViewTopLayer
            // 
            this.MainMenuViewTopLayer.Name = "MainMenuViewTopLayer";
            resources.ApplyResources(this.MainMenuViewTopLayer, "MainMenuViewTopLayer");
            this.MainMenuViewTopLayer.Click += new System.EventHandler(this.MainMenuViewTopLayer_Click);
            // 
            // MainMenuSet
            // 
            this.MainMenuSet.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MainMenuSetDirDel,
            this.MainMenuSetFileDel,
            this.toolStripSeparator12,
            this.MainMenuSetEntryDirSet});
            this.MainMenuSet.Name = "MainMenuSet";
            resources.ApplyResources(this.MainMenuSet, "MainMenuSet");
            // 
            // MainMenuSetDirDel
            // 
            resources.ApplyResources(this.MainMenuSetDirDel, "MainMenuSetDirDel");
            this.MainMenuSetDirDel.Name = "MainMenuSetDirDel";
            this.MainMenuSetDirDel.Click += new System.EventHandler(this.MainMenuSetDirDel_Click);
            // 
            // MainMenuSetFileDel
            // 
            resources.ApplyResources(this.MainMenuSetFileDel, "MainMenuSetFileDel");
            this.MainMenuSetFileDel.Name = "MainMenuSetFileDel";
            this.MainMenuSetFileDel.Click += new System.EventHandler(this.MainMenuSetFileDel_Click);
            // 
            // toolStripSeparator12
            // 
            this.toolStripSeparator12.Name = "toolStripSeparator12";
            resources.ApplyResources(this.toolStripSeparator12, "toolStripSeparator12");
            // 
            // MainMenuSetEntryDirSet
            // 
            this.MainMenuSetEntryDirSet.Name = "MainMenuSetEntryDirSet";
            resources.ApplyResources(this.MainMenuSetEntryDirSet, "MainMenuSetEntryDirSet");
            this.MainMenuSetEntryDirSet.Click += new System.EventHandler(this.MainMenuSetEntryDirSet_Click);
            // 
            // MainMenuHelp
            // 
            this.MainMenuHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MainMenuHelpHintView,
            this.toolStripSeparator2,
            this.MainMenuHelpNews,
            this.toolStripSeparator10,
            this.MainMenuHelpVersion});
            this.MainMenuHelp.Name = "MainMenuHelp";
            resources.ApplyResources(this.MainMenuHelp, "MainMenuHelp");
            // 
            // MainMenuHelpHintView
            // 
            this.MainMenuHelpHintView.Name = "MainMenuHelpHintView";
            resources.ApplyResources(this.MainMenuHelpHintView, "MainMenuHelpHintView");
            this.MainMenuHelpHintView.Click += new System.EventHandler(this.MainMenuHelpHintView_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            // 
            // MainMenuHelpNews
            // 
            this.MainMenuHelpNews.Name = "MainMenuHelpNews";
            resources.ApplyResources(this.MainMenuHelpNews, "MainMenuHelpNews");
            this.MainMenuHelpNews.Click += new System.EventHandler(this.MainMenuHelpNews_Click);
            // 
            // toolStripSeparator10
            // 
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            resources.ApplyResources(this.toolStripSeparator10, "toolStripSeparator10");
            // 
            // MainMenuHelpVersion
            // 
            this.MainMenuHelpVersion.Name = "MainMenuHelpVersion";
            resources.ApplyResources(this.MainMenuHelpVersion, "MainMenuHelpVersion");
            this.MainMenuHelpVersion.Click += new System.EventHandler(this.MainMenuHelpVersion_Click);
            // 
            // statusStrip
            // 
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.SelectionFileCount});
            resources.ApplyResources(this.statusStrip, "statusStrip");
            this.statusStrip.Name = "statusStrip";
            // 
            // SelectionFileCount
            // 
            this.SelectionFileCount.Name = "SelectionFileCount";
            resources.ApplyResources(this.SelectionFileCount, "SelectionFileCount");
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.GroupBox2);
            this.panel1.Controls.Add(this.groupBox1);
            this.panel1.Name = "panel1";
            // 
            // GroupBox2
            // 
            this.GroupBox2.Controls.Add(this.PropertyViewBox);
            resources.ApplyResources(this.GroupBox2, "GroupBox2");
            this.GroupBox2.Name = "GroupBox2";
            this.GroupBox2.TabStop = false;
            // 
            // PropertyViewBox
            // 
            resources.ApplyResources(this.PropertyViewBox, "PropertyViewBox");
            this.PropertyViewBox.Name = "PropertyViewBox";
            this.toolTip1.SetToolTip(this.PropertyViewBox, resources.GetString("PropertyViewBox.ToolTip"));
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.listBoxFileView);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // listBoxFileView
            // 
            this.listBoxFileView.BackColor = System.Drawing.SystemColors.HighlightText;
            resources.ApplyResources(this.listBoxFileView, "listBoxFileView");
            this.listBoxFileView.FormattingEnabled = true;
            this.listBoxFileView.Name = "listBoxFileView";
            this.listBoxFileView.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.toolTip1.SetToolTip(this.listBoxFileView, resources.GetString("listBoxFileView.ToolTip"));
            this.listBoxFileView.SelectedIndexChanged += new System.EventHandler(this.listBoxFileView_SelectedIndexChanged);
            // 
            // imageList1
            // 
            this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            resources.ApplyResources(this.imageList1, "imageList1");
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // tabFileSplit
            // 
            resources.ApplyResources(this.tabFileSplit, "tabFileSplit");
            this.tabFileSplit.Controls.Add(this.checkExportFolder);
            this.tabFileSplit.Controls.Add(this.label13);
            this.tabFileSplit.Controls.Add(this.SplitFileSize);
            this.tabFileSplit.Controls.Add(this.label12);
            this.tabFileSplit.Controls.Add(this.label11);
            this.tabFileSplit.Controls.Add(this.label10);
            this.tabFileSplit.Controls.Add(this.label5);
            this.tabFileSplit.Controls.Add(this.textBoxExportFilePass);
            this.tabFileSplit.Controls.Add(this.textBoxExportFileName);
            this.tabFileSplit.Controls.Add(this.textBoxExportFolder);
            this.tabFileSplit.Controls.Add(this.checkExportFilePass);
            this.tabFileSplit.Controls.Add(this.label4);
            this.tabFileSplit.Controls.Add(this.zeroPaddingExportFile);
            this.tabFileSplit.Controls.Add(this.label3);
            this.tabFileSplit.Controls.Add(this.label2);
            this.tabFileSplit.Controls.Add(this.btnSelectExportFolder);
            this.tabFileSplit.Controls.Add(this.label1);
            this.tabFileSplit.Controls.Add(this.btnFileSplit);
            this.tabFileSplit.Controls.Add(this.btnFileRestore);
            this.tabFileSplit.Name = "tabFileSplit";
            // 
            // checkExportFolder
            // 
            resources.ApplyResources(this.checkExportFolder, "checkExportFolder");
            this.checkExportFolder.Name = "checkExportFolder";
            this.toolTip1.SetToolTip(this.checkExportFolder, resources.GetString("checkExportFolder.ToolTip"));
            this.checkExportFolder.UseVisualStyleBackColor = true;
            this.checkExportFolder.CheckedChanged += new System.EventHandler(this.checkExportFolder_CheckedChanged);
            // 
            // label13
            // 
            resources.ApplyResources(this.label13, "label13");
            this.label13.Name = "label13";
            // 
            // SplitFileSize
            // 
            resources.ApplyResources(this.SplitFileSize, "SplitFileSize");
            this.SplitFileSize.Maximum = new decimal(new int[] {
            30000,
            0,
            0,
            0});
            this.SplitFileSize.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.SplitFileSize.Name = "SplitFileSize";
            this.toolTip1.SetToolTip(this.SplitFileSize, resources.GetString("SplitFileSize.ToolTip"));
            this.SplitFileSize.Value = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.Name = "label12";
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.ForeColor = System.Drawing.Color.Crimson;
            this.label5.Name = "label5";
            // 
            // textBoxExportFilePass
            // 
            resources.ApplyResources(this.textBoxExportFilePass, "textBoxExportFilePass");
            this.textBoxExportFilePass.Name = "textBoxExportFilePass";
            this.toolTip1.SetToolTip(this.textBoxExportFilePass, resources.GetString("textBoxExportFilePass.ToolTip"));
            // 
            // textBoxExportFileName
            // 
            resources.ApplyResources(this.textBoxExportFileName, "textBoxExportFileName");
            this.textBoxExportFileName.Name = "textBoxExportFileName";
            this.toolTip1.SetToolTip(this.textBoxExportFileName, resources.GetString("textBoxExportFileName.ToolTip"));
            // 
            // textBoxExportFolder
            // 
            this.textBoxExportFolder.AutoCompleteMode = AutoCompleteMode.Suggest;
            this.textBoxExportFolder.AutoCompleteSource = AutoCompleteSource.CustomSource;
            resources.ApplyResources(this.textBoxExportFolder, "textBoxExportFolder");
            this.textBoxExportFolder.Name = "textBoxExportFolder";
            this.toolTip1.SetToolTip(this.textBoxExportFolder, resources.GetString("textBoxExportFolder.ToolTip"));
            // 
            // checkExportFilePass
            // 
            resources.ApplyResources(this.checkExportFilePass, "checkExportFilePass");
            this.checkExportFilePass.Name = "checkExportFilePass";
            this.toolTip1.SetToolTip(this.checkExportFilePass, resources.GetString("checkExportFilePass.ToolTip"));
            this.checkExportFilePass.UseVisualStyleBackColor = true;
            this.checkExportFilePass.CheckedChanged += new System.EventHandler(this.checkExportFilePass_CheckedChanged);
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // zeroPaddingExportFile
            // 
            resources.ApplyResources(this.zeroPaddingExportFile, "zeroPaddingExportFile");
            this.zeroPaddingExportFile.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.zeroPaddingExportFile.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.zeroPaddingExportFile.Name = "zeroPaddingExportFile";
            this.toolTip1.SetToolTip(this.zeroPaddingExportFile, resources.GetString("zeroPaddingExportFile.ToolTip"));
            this.zeroPaddingExportFile.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // btnSelectExportFolder
            // 
            resources.ApplyResources(this.btnSelectExportFolder, "btnSelectExportFolder");
            this.btnSelectExportFolder.Name = "btnSelectExportFolder";
            this.toolTip1.SetToolTip(this.btnSelectExportFolder, resources.GetString("btnSelectExportFolder.ToolTip"));
            this.btnSelectExportFolder.UseVisualStyleBackColor = true;
            this.btnSelectExportFolder.Click += new System.EventHandler(this.btnSelectExportFolder_Click);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // btnFileSplit
            // 
            resources.ApplyResources(this.btnFileSplit, "btnFileSplit");
            this.btnFileSplit.Name = "btnFileSplit";
            this.toolTip1.SetToolTip(this.btnFileSplit, resources.GetString("btnFileSplit.ToolTip"));
            this.btnFileSplit.UseVisualStyleBackColor = true;
            this.btnFileSplit.Click += new System.EventHandler(this.btnFileSplit_Click);
            // 
            // btnFileRestore
            // 
            resources.ApplyResources(this.btnFileRestore, "btnFileRestore");
            this.btnFileRestore.Name = "btnFileRestore";
            this.toolTip1.SetToolTip(this.btnFileRestore, resources.GetString("btnFileRestore.ToolTip"));
            this.btnFileRestore.UseVisualStyleBackColor = true;
            this.btnFileRestore.Click += new System.EventHandler(this.btnFileRestore_Click);
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.tabFileSplit);
            resources.ApplyResources(this.tabControl, "tabControl");
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            // 
            // panel2
            // 
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";
            // 
            // Form1
            // 
            this.AllowDrop = true;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabControl);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.statusStrip);
            this.Controls.Add(this.mainMenuStrip);
            this.MainMenuStrip = this.mainMenuStrip;
            this.MaximizeBox = false;
            this.Name = "Form1";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.DragDrop += new System.Windows.Forms.DragEventHandler(this.Form1_DragDrop);
            this.DragEnter += new System.Windows.Forms.DragEventHandler(this.Form1_DragEnter);
            this.DragOver += new System.Windows.Forms.DragEventHandler(this.Form1_DragOver);
            this.mainMenuStrip.ResumeLayout(false);
            this.mainMenuStrip.PerformLayout();
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.GroupBox2.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.tabFileSplit.ResumeLayout(false);
            this.tabFileSplit.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SplitFileSize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.zeroPaddingExportFile)).EndInit();
            this.tabControl.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private FormEntryFolder EntryFolderForm;
        private FormVersion VersionForm;
        private AutoCompleteStringCollection AutoCompList;
    }
}
