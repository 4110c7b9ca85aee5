/*
 * Keeps a list of files in listBoxFileView and lets the user split one selected file or restore
 * selected .seg files through Segmentation. Files enter the list from the command line,
 * drag-and-drop or the open dialog. Each change passes the resulting FileObject list to
 * ChangeMenuItemEnable, which rebuilds the folder and file history menus from application settings
 * and enables menus by whether the list has entries. After every list or selection change,
 * setEnableFileSegmentOptions recomputes the status text and which split or restore controls can
 * be used. AutoCompList, EntryFolderForm and VersionForm are form state shared across these
 * handlers.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using Ixmeren;
using System.Diagnostics;

namespace Spujy
{
    public partial class Form1 : Form
    {
        public Form1()
        {
            InitializeComponent();
        }
        //ファイルオープン
        private void Form1_Load(object sender, EventArgs e)
        {
            // This empty list is replaced before use; if anything throws before
            // ChangeMenuItemEnable, the history menus are not rebuilt on this start.
            var fileItems = new List<FileObject>();
            try
            {
                //出力先フォルダ指定テキストボックスの入力候補の設定
                AutoCompList = new AutoCompleteStringCollection();
                // AutoCompList has to be created before SetMenuItemFileEntryDir below, which
                // clears and fills it, and before a file named on the command line can throw.
                textBoxExportFolder.AutoCompleteCustomSource = AutoCompList;
                // The first element of this array is the program path itself, and the whole array
                // is handed to AddFile.
                var args = System.Environment.GetCommandLineArgs();
                // AddFile is given the list's own FileList and its result replaces fileItems. That
                // returned list of new files is what drives the history below.
                fileItems = listBoxFileView.FileList;
                fileItems = listBoxFileView.AddFile(fileItems, args);
                //メニューの設定
                ChangeMenuItemEnable(ref fileItems);
            }
            catch (Exception ex)
            {
                // The error is only shown; loading continues after the catch so the entry folder
                // menu and split options are still set.
                MessageBox.Show(ex.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            //[暗号化ファイルフォルダ]の設定
            MainMenuFileEntryDir.Enabled = SetMenuItemFileEntryDir();
            //分割・復元の操作項目の設定
            setEnableFileSegmentOptions();
        }

        #region ドラッグ＆ドロップ処理
        /// <summary>
        /// File drops get the Copy effect; any other data leaves Effect unchanged, so the form
        /// (AllowDrop is on) does not accept it.
        /// </summary>
        private void Form1_DragEnter(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                e.Effect = DragDropEffects.Copy;
            }
        }
        /// <summary>
        /// Repeats the DragEnter check on each mouse move so the Copy cursor stays while files are
        /// dragged over the form.
        /// </summary>
        private void Form1_DragOver(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                e.Effect = DragDropEffects.Copy;
            }
        }
        private void Form1_DragDrop(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                var fileItems = new List<FileObject>();
                try
                {
                    // The cast and the null or empty guard keep a drop with no paths from reaching
                    // AddFile; the options are refreshed either way.
                    var fileNames = (string[])e.Data.GetData(DataFormats.FileDrop);
                    if (fileNames != null && fileNames.Length > 0)
                    {
                        fileItems = listBoxFileView.FileList;
                        fileItems = listBoxFileView.AddFile(fileItems, fileNames);
                        ChangeMenuItemEnable(ref fileItems);
                    }
                    setEnableFileSegmentOptions();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }
        #endregion
        #region メニューバーイベント
        private void MainMenuFileOpen_Click(object sender, EventArgs e)
        {
            var fileItems = new List<FileObject>();
            try
            {
                OpenFileDialog ofd = new OpenFileDialog();
                ofd.FileName = "";
                ofd.InitialDirectory = System.Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
                // FilterIndex is 1-based, so index 1 selects the first pair, the all-files filter,
                // rather than the .seg one.
                ofd.Filter = "全てのファイル(*.*)|*.*|segファイル(*.seg)|*.seg";
                ofd.FilterIndex = 1;
                ofd.Title = "ファイル選択";
                // RestoreDirectory puts the process current directory back after the dialog
                // closes, and Multiselect lets several files be added at once.
                ofd.RestoreDirectory = true;
                ofd.Multiselect = true;
                DialogResult result = ofd.ShowDialog();
                if (result == System.Windows.Forms.DialogResult.OK)
                {
                    fileItems = listBoxFileView.FileList;
                    fileItems = listBoxFileView.AddFile(fileItems, ofd.FileNames);
                    ChangeMenuItemEnable(ref fileItems);
                }
                // Runs whether or not the dialog was confirmed, so the status text and buttons
                // always match the list afterwards.
                setEnableFileSegmentOptions();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "エラー");
            }
        }
        private void MainMenuFileExplorer_Click(object sender, EventArgs e)
        {
            var selectedItemsCount = listBoxFileView.SelectedIndices.Count;
            bool showFlag = true;
            //選択ファイルのフォルダを取得，複数ファイルを選択時はフォルダ合わせをする
            List<string> selectFolders = new List<string>();
            // Collects the folder (Path) of each selected entry; several files in one folder give
            // one repeated path.
            for (int i = 0; i < selectedItemsCount; i++)
            {
                var selectedIndex = listBoxFileView.SelectedIndices[i];
                selectFolders.Add(listBoxFileView.FileList[selectedIndex].Path);
            }
            // Duplicates are dropped so each folder opens once; for example three files in two
            // folders give two windows and trigger the confirmation below.
            var selectedDirs = selectFolders.Distinct();
            if (selectedDirs.Count() > 1)
            {
                var dResult = MessageBox.Show("複数のエクスプローラを起動しようとしています。\r\nよろしいですか？", "確認", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                showFlag = dResult == System.Windows.Forms.DialogResult.Yes ? true : false;
            }
            if (showFlag)
            {
                try
                {
                    foreach (var dir in selectedDirs)
                    {
                        if (Directory.Exists(dir))
                        {
                            // The "/e, " argument asks Explorer to open the folder in its tree
                            // view.
                            Process.Start("EXPLORER.EXE", @"/e, " + dir);
                        }
                        else
                        {
                            // A missing folder throws and ends the loop, so folders later in the
                            // sequence are not opened while those already opened stay open.
                            throw new Exception(dir + "はありません");
                        }
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "エラー");
                }
            }
        }
        /// <summary>
        /// Shared by File &gt; Close and Edit &gt; Delete (both are wired to this handler); it
        /// removes the selected entries from the list, not the files on disk.
        /// </summary>
        private void MainMenuFileListClose_Click(object sender, EventArgs e)
        {
            try
            {
                var selectedItemsCount = listBoxFileView.SelectedIndices.Count;
                var selectedIndices = new int[selectedItemsCount];
                // Remembers the first entry in SelectedIndices so a nearby item can be selected
                // again after removal.
                int firstIndex = 0;
                for (int i = 0; i < selectedItemsCount; i++)
                {
                    if (i == 0) { firstIndex = listBoxFileView.SelectedIndices[i]; }
                    selectedIndices[i] = listBoxFileView.SelectedIndices[i];
                }
                if (selectedIndices.Length>0)
                {
                    // Clearing first means the SetSelected calls below start from an empty
                    // selection.
                    listBoxFileView.ClearSelected();
                    var fileItems = listBoxFileView.RemoveFile(selectedIndices);
                    var itemCount = listBoxFileView.Items.Count;
                    // Example: with 5 items and indices 1 and 2 removed, 3 remain and index 1 is
                    // selected; removing 3 and 4 leaves 3 items, 3 is not below 3, so the last
                    // item, index 2, is selected; an empty list selects nothing.
                    if (itemCount > firstIndex)
                    {
                        listBoxFileView.SetSelected(firstIndex, true);
                    }
                    else if (itemCount > 0)
                    {
                        listBoxFileView.SetSelected(itemCount - 1, true);
                    }
                    ChangeMenuItemEnable(ref fileItems);
                }
                setEnableFileSegmentOptions();
            }
            catch 
            {}
        }
        private void MainMenuFileExit_Click(object sender, EventArgs e)
        {
            Close();
        }
        /// <summary>
        /// Handles both Select All and Invert Selection, told apart by the sender's Name; flag
        /// stays true for any other name.
        /// </summary>
        private void MainMenuEditListSelect_Click(object sender, EventArgs e)
        {
            var targetName = ((ToolStripMenuItem)sender).Name;
            var itemCount = listBoxFileView.FileList.Count;
            if (itemCount > 0)
            {
                // Focuses the list box before its selection is changed item by item.
                listBoxFileView.Select();
                for (int i = 0; i < itemCount; i++)
                {
                    bool flag = true;
                    if (targetName == "MainMenuEditAllSelect"){ flag = true; }
                    else if (targetName == "MainMenuEditInversionSelect") { flag = !listBoxFileView.GetSelected(i); }
                    listBoxFileView.SetSelected(i, flag);
                }
            }
        }
        /// <summary>
        /// Larger (R) adds 1 point only while the size is at most 24, so the largest is 25; smaller
        /// (N) subtracts 1 only while at least 5, so the smallest is 4; any other sender, here M,
        /// resets to 9.
        /// </summary>
        private void MainMenuViewSize_Click(object sender, EventArgs e)
        {
            float fontSize;
            var targetName = ((ToolStripMenuItem)sender).Name;
            if (targetName == "MainMenuViewSizeR")
            {
                fontSize = listBoxFileView.Font.Size;
                if (fontSize <= 24f)
                {
                    fontSize = fontSize + 1;
                }
            }
            else if (targetName == "MainMenuViewSizeN")
            {
                fontSize = listBoxFileView.Font.Size;
                if (fontSize >= 5f)
                {
                    fontSize = fontSize - 1;
                }
            }
            else
            {
                fontSize = 9f;
            }
            // A new Font is built because Font.Size is read-only; name, style and unit are kept
            // from the current font.
            listBoxFileView.Font = new Font(listBoxFileView.Font.Name, fontSize, listBoxFileView.Font.Style, listBoxFileView.Font.Unit);
        }
        /// <summary>
        /// Maps each sort menu item to the key string passed to SortFile; unknown names do nothing.
        /// </summary>
        private void MainMenuViewSort_Click(object sender, EventArgs e)
        {
            var targetName = ((ToolStripMenuItem)sender).Name;
            if(targetName =="MainMenuViewSortName")
            {
                listBoxFileView.SortFile("Name");
            }
            else if(targetName =="MainMenuViewSortSize")
            {
                listBoxFileView.SortFile("Size"); 
            }
            else if(targetName =="MainMenuViewSortType")
            {
                listBoxFileView.SortFile("Type");
            }
            else if(targetName =="MainMenuViewSortDate"){
                listBoxFileView.SortFile("Date");
            }
        }
        private void MainMenuViewTopLayer_Click(object sender, EventArgs e)
        {
            // Toggles the always-on-top state and rewrites the item's caption to match the new
            // state.
            TopMost = !TopMost;
            ((ToolStripMenuItem)sender).Text = TopMost == true ? "手前に表示解除(&T)" : "手前に表示(&T)";
        }
        /// <summary>
        /// Clears the folder history at once: menu items removed, setting emptied and saved, and
        /// both the history menu and this clear item disabled until ChangeMenuItemEnable rebuilds
        /// them.
        /// </summary>
        private void MainMenuSetDirDel_Click(object sender, EventArgs e)
        {
            MainMenuFileHistoryDir.DropDownItems.Clear();
            Properties.Settings.Default.HistoryFolders = "";
            Properties.Settings.Default.Save();
            MainMenuFileHistoryDir.Enabled = false;
            MainMenuSetDirDel.Enabled = false;
        }
        /// <summary>
        /// Same as the folder case but for the file history setting and menu.
        /// </summary>
        private void MainMenuSetFileDel_Click(object sender, EventArgs e)
        {
            MainMenuFileHistoryFile.DropDownItems.Clear();
            Properties.Settings.Default.HistoryFiles = "";
            Properties.Settings.Default.Save();
            MainMenuFileHistoryFile.Enabled = false;
            MainMenuSetFileDel.Enabled = false;
        }
        private void MainMenuSetEntryDirSet_Click(object sender, EventArgs e)
        {
            // Only one entry folder window exists at a time; a closed (disposed) one is replaced
            // by a new instance.
            if (EntryFolderForm == null || EntryFolderForm.IsDisposed == true)
            {
                EntryFolderForm = new FormEntryFolder();
                // FormMain gives the child window a reference back to this form, and TopMost is
                // copied so it is not hidden behind an always-on-top main window.
                EntryFolderForm.FormMain = this;
                EntryFolderForm.TopMost = TopMost;
                EntryFolderForm.Show();
                // The main window is disabled while the child is shown; nothing in this file
                // enables it again.
                this.Enabled = false;
            }
        }
        private void MainMenuHelpNews_Click(object sender, EventArgs e)
        {
            // The browser is started only when the user answers Yes.
            var result = MessageBox.Show("Spujyの最新情報は「Harbor Works」webサイトで確認出来ます．\r\nブラウザを起動して「Harbor Works」にアクセスしますか？", "Spujy最新情報の確認", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (result == System.Windows.Forms.DialogResult.Yes)
            {
                Process.Start("http://harborworks.example/product.html");
            }
        }
        private void MainMenuHelpVersion_Click(object sender, EventArgs e)
        {
            // Works like the entry folder window: one instance at a time, a reference back,
            // TopMost copied and this form disabled.
            if (VersionForm == null || VersionForm.IsDisposed == true)
            {
                VersionForm = new FormVersion();
                VersionForm.FormMain = this;
                VersionForm.TopMost = TopMost;
                VersionForm.Show();
                this.Enabled = false;
            }
        }
        private void MainMenuHelpHintView_Click(object sender, EventArgs e)
        {
            //フォームコントロールの[ToolTip]の表示切替
            var nText = ((ToolStripMenuItem)sender).Text;
            // The menu caption itself records whether hints are on; the hide caption means they
            // are currently shown.
            string para = nText == "ヒントを非表示にする (&H)" ? "非表示に" : "表示";
            var result = MessageBox.Show("「ヒントの表示」はマウスポインタを\r\nアイテムの上に置いた時に表示される\r\n説明文です。ヒントを" + para + "しますか？", "ヒントの表示設定", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            var flag = result == System.Windows.Forms.DialogResult.Yes ? true : false;
            // Yes applies the change and flips the caption; No keeps both the ToolTip state and
            // the caption as they were.
            if (nText == "ヒントを非表示にする (&H)")
            {
                toolTip1.Active = !flag;
                ((ToolStripMenuItem)sender).Text = flag == false ? "ヒントを非表示にする (&H)" : "ヒントを表示にする (&H)";
            }
            else
            {
                toolTip1.Active = flag;
                ((ToolStripMenuItem)sender).Text = flag == true ? "ヒントを非表示にする (&H)" : "ヒントを表示にする (&H)";
            }
        }
        #endregion
        #region 各メニュー項目の設定
        /// <summary>
        /// Rebuilds both history menus from the given list, saves settings once for both, then
        /// enables list-related menus only when listBoxFileView holds at least one file.
        /// </summary>
        private void ChangeMenuItemEnable(ref List<FileObject> files)
        {
            var fileHistoryDirFlag = SetMenuItemFileHistoryDir(ref files);
            var fileHistoryFileFlag = SetMenuItemFileHistoryFile(ref files);
            // The history setters only assign the settings; this single Save persists both of
            // them.
            Properties.Settings.Default.Save();

            //全てのメニューのリスト
            var fileOpenFlag = listBoxFileView.FileList.Count > 0 ? true : false;
            MainMenuFileClose.Enabled = fileOpenFlag;
            MainMenuFileExplorer.Enabled = fileOpenFlag;
            MainMenuFileHistoryDir.Enabled = fileHistoryDirFlag;
            MainMenuFileHistoryFile.Enabled = fileHistoryFileFlag;
            MainMenuSetDirDel.Enabled = fileHistoryDirFlag;
            MainMenuSetFileDel.Enabled = fileHistoryFileFlag;

            MainMenuEditAllSelect.Enabled = fileOpenFlag;
            MainMenuEditInversionSelect.Enabled = fileOpenFlag;
            MainMenuEditDelete.Enabled = fileOpenFlag;

            MainMenuViewSize.Enabled = fileOpenFlag;
            MainMenuViewSizeR.Enabled = fileOpenFlag;
            MainMenuViewSizeM.Enabled = fileOpenFlag;
            MainMenuViewSizeN.Enabled = fileOpenFlag;

            MainMenuViewSort.Enabled = fileOpenFlag;
            MainMenuViewSortName.Enabled = fileOpenFlag;
            MainMenuViewSortSize.Enabled = fileOpenFlag;
            MainMenuViewSortType.Enabled = fileOpenFlag;
            MainMenuViewSortDate.Enabled = fileOpenFlag;
        }
        //[履歴]のフォルダを設定より並べて返す
        private bool SetMenuItemFileHistoryDir(ref List<FileObject> files)
        {
            // Builds the recent folder menu from the given files' folders followed by the stored
            // history, so new folders come first.
            var fileList = new List<string>();
            var historiesString = Properties.Settings.Default.HistoryFolders;
            var histories = new string[0];
            if (historiesString != null && historiesString != "")
            {
                // History is stored as one '|'-separated string; an empty or null setting gives no
                // entries.
                histories = historiesString.Split('|');
            }
            //開いたファイルのフォルダと[履歴]のフォルダを重複なしで並べる
            //[最近開いたフォルダ]の先頭から10件分を登録しておく
            for (int i = 0; i < files.Count; i++) { fileList.Add(files[i].Path); }
            for (int i = 0; i < histories.Length; i++) { fileList.Add(histories[i]); }
            // The same variable is reused to build the new '|'-joined string from the kept
            // entries.
            historiesString = "";
            MainMenuFileHistoryDir.DropDownItems.Clear();
            // Distinct is deferred and is re-evaluated by each Count() call and by the foreach.
            var historiesTable = fileList.Distinct();
            // Caps the menu at 10; for example 3 new folders plus 9 stored ones with one shared
            // give 11 distinct paths, so the last stored path is dropped.
            int hCount = historiesTable.Count() > 10 ? 10 : historiesTable.Count();
            int iCounter = 0;
            foreach (var item in historiesTable)
            {
                if (iCounter >= hCount)
                {
                    break;
                }
                else
                {
                    historiesString += iCounter == 0 ? "" : "|";
                    historiesString += item;
                    var history = new HistoryMenuItemToolStrip(item);
                    history.Click += MenuItemFileHistoryDirSubItem_Click;
                    MainMenuFileHistoryDir.DropDownItems.Add(history);
                    iCounter++;
                }
            }
            // Only assigned here; ChangeMenuItemEnable saves it.
            Properties.Settings.Default.HistoryFolders = historiesString;
            // True when at least one path exists, which enables the history menu and its clear
            // item.
            return historiesTable.Count() > 0 ? true : false;
        }
        //[履歴]のフォルダ表示（詳細画面）
        private void MenuItemFileHistoryDirSubItem_Click(object sender, EventArgs e)
        {
            string dir = ((HistoryMenuItemToolStrip)sender).PathName;
            if (Directory.Exists(dir))
            {
                // Opens the stored folder in Explorer; a path that no longer exists only shows a
                // message and stays in the history.
                Process.Start("EXPLORER.EXE", @"/e, " + dir);
            }
            else
            {
                MessageBox.Show(dir + "はありません", "エラー");
            }
        }
        //[履歴]のファイルを設定より並べて返す
        private bool SetMenuItemFileHistoryFile(ref List<FileObject> files)
        {
            // Same merge as the folder history, but with each file's FullPath and the HistoryFiles
            // setting.
            var fileList = new List<string>();
            var historiesString = Properties.Settings.Default.HistoryFiles;
            var histories = new string[0];
            if (historiesString != null && historiesString != "")
            {
                histories = historiesString.Split('|');
            }
            //開いたファイルと[履歴]のファイルを重複なしで並べる
            //[最近開いたファイル]の先頭から10件分を登録しておく
            for (int i = 0; i < files.Count; i++) { fileList.Add(files[i].FullPath); }
            for (int i = 0; i < histories.Length; i++) { fileList.Add(histories[i]); }
            historiesString = "";
            MainMenuFileHistoryFile.DropDownItems.Clear();
            var historiesTable = fileList.Distinct();
            // Again at most 10 distinct paths are kept, with newly opened files ahead of stored
            // ones.
            int hCount = historiesTable.Count() > 10 ? 10 : historiesTable.Count();
            int iCounter = 0;
            foreach (var item in historiesTable)
            {
                if (iCounter >= hCount)
                {
                    break;
                }
                else
                {
                    historiesString += iCounter == 0 ? "" : "|";
                    historiesString += item;
                    var history = new HistoryMenuItemToolStrip(item);
                    history.Click += MenuItemFileHistoryFileSubItem_Click;
                    MainMenuFileHistoryFile.DropDownItems.Add(history);
                    iCounter++;
                }
            }
            Properties.Settings.Default.HistoryFiles = historiesString;
            return historiesTable.Count() > 0 ? true : false;
        }
        //[履歴]のファイル表示（詳細画面）
        private void MenuItemFileHistoryFileSubItem_Click(object sender, EventArgs e)
        {
            string file = ((HistoryMenuItemToolStrip)sender).PathName;
            if (File.Exists(file))
            {
                // The "/select," argument opens the containing folder with the file highlighted.
                Process.Start("EXPLORER.EXE", @"/select," + file);
            }
            else
            {
                MessageBox.Show(file + "はありません", "エラー");
            }
        }
        //[暗号化ファイルフォルダ]のフォルダを設定より並べて返す
        public bool SetMenuItemFileEntryDir()
        {
            var fileList = new List<string>();
            var historiesString = Properties.Settings.Default.EntryFolders;
            var histories = new string[0];
            if (historiesString != null && historiesString != "")
            {
                histories = historiesString.Split('|');
            }
            //登録済みのフォルダを重複なしで並べる
            //先頭から10件分を登録しておく
            for (int i = 0; i < histories.Length; i++) { fileList.Add(histories[i]); }
            historiesString = "";
            MainMenuFileEntryDir.DropDownItems.Clear();
            // AutoCompList must already exist, which is why Load creates it before this method
            // runs.
            AutoCompList.Clear();
            var historiesTable = fileList.Distinct();
            int hCount = historiesTable.Count() > 10 ? 10 : historiesTable.Count();
            int iCounter = 0;
            foreach (var item in historiesTable)
            {
                if (iCounter >= hCount)
                {
                    break;
                }
                else
                {
                    historiesString += iCounter == 0 ? "" : "|";
                    historiesString += item;
                    AutoCompList.Add(item);
                    var history = new HistoryMenuItemToolStrip(item);
                    history.Click += MenuItemFileEntryDirSubItem_Click;
                    MainMenuFileEntryDir.DropDownItems.Add(history);
                    iCounter++;
                }
            }
            // The caller uses this to enable or disable the entry folder menu.
            return historiesTable.Count() > 0 ? true : false;
        }
        //[暗号化ファイルフォルダ]のフォルダ表示（詳細画面）
        private void MenuItemFileEntryDirSubItem_Click(object sender, EventArgs e)
        {
            string dir = ((HistoryMenuItemToolStrip)sender).PathName;
            if (Directory.Exists(dir))
            {
                Process.Start("EXPLORER.EXE", @"/e," + dir);
            }
            else
            {
                MessageBox.Show(dir + "はありません", "エラー");
            }
        }
        #endregion
        private void btnSelectExportFolder_Click(object sender, EventArgs e)
        {
            try
            {
                FolderBrowserDialog fbd = new FolderBrowserDialog();
                // RootFolder limits the browser's tree to the desktop and what lies under it.
                fbd.RootFolder = System.Environment.SpecialFolder.DesktopDirectory;
                fbd.ShowNewFolderButton = true;
                System.Windows.Forms.DialogResult result = fbd.ShowDialog(this);
                if (result == DialogResult.OK)
                {
                    // Only a confirmed choice replaces the output folder text; cancelling keeps
                    // what was typed.
                    textBoxExportFolder.Text = fbd.SelectedPath;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "エラー");
            }
        }
        //選択ファイルの情報（アイコン・ファイル名・サイズ・更新日時）の表示
        private void listBoxFileView_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                //選択ファイル数の取得
                var selectedItemsCount = listBoxFileView.SelectedIndices.Count;
                // Example: 13 selected gives selectFlag false and viewCnt 10, and a final label
                // reports the other 3.
                var selectFlag = selectedItemsCount <= 10 ? true : false;
                var viewCnt = selectFlag == true ? selectedItemsCount : 10;//最大10個まで
                var selectedIndices = new int[viewCnt];
                for (int i = 0; i < viewCnt; i++)
                {
                    selectedIndices[i] = listBoxFileView.SelectedIndices[i];
                }
                string list = "";
                // ToArray takes a snapshot because disposing a control removes it from Controls,
                // which would change the collection during the loop; the bitmaps are disposed too
                // so their GDI memory is freed.
                foreach (var old in PropertyViewBox.Controls.OfType<Control>().ToArray())
                {
                    var oldPB = old as PictureBox;
                    if (oldPB != null && oldPB.Image != null)
                    {
                        oldPB.Image.Dispose();
                    }
                    old.Dispose();
                }
                PropertyViewBox.Controls.Clear();
                int count = selectedIndices.Length;
                for (int i = 0; i < count; i++)
                {
                    var selectedIndex = selectedIndices[i];
                    var path = listBoxFileView.FileList[selectedIndex].FullPath;
                    // A listed file that no longer exists is skipped, leaving its row empty.
                    if (File.Exists(path))
                    {
                        //ファイルアイコンを表示する
                        Icon myIcon = Icon.ExtractAssociatedIcon(path);
                        // The icon is copied to a bitmap and disposed; the bitmap lives until the
                        // next selection change disposes it above.
                        Image myBitmap = myIcon.ToBitmap();
                        myIcon.Dispose();
                        PictureBox objPB = new PictureBox();
                        objPB.Size = new Size(32, 32);
                        // Rows are 65 pixels apart: the 32x32 icon at x 0 and the 190x60 text
                        // label at x 36.
                        objPB.Location = new System.Drawing.Point(0, i * 65);
                        objPB.Image = myBitmap;
                        PropertyViewBox.Controls.Add(objPB);
                        //ファイル名・ファイルサイズ・更新日時を表示する
                        list = listBoxFileView.FileList[selectedIndex].Name;
                        list += "\r\n";
                        list += "（";
                        list += listBoxFileView.FileList[selectedIndex].Size;
                        list += "）";
                        list += "\r\n";
                        list += "更新日時：";
                        list += listBoxFileView.FileList[selectedIndex].Update;
                        Label objLabel = new Label();
                        objLabel.Size = new Size(190, 60);
                        objLabel.Location = new System.Drawing.Point(36, i * 65);
                        objLabel.Text = list;
                        PropertyViewBox.Controls.Add(objLabel);
                    }
                }
                //１０個を超えて選択していた場合は残りの数を表示する
                if (selectFlag == false)
                {
                    var extraNumber = selectedItemsCount - 10;
                    Label objLabel = new Label();
                    objLabel.Size = new Size(190, 60);
                    // The summary label sits in the row after the last file row, at y 650 when 10
                    // rows are shown.
                    objLabel.Location = new System.Drawing.Point(0, count * 65);
                    objLabel.Text = "他 " + extraNumber + "ファイル選択";
                    PropertyViewBox.Controls.Add(objLabel);
                }
            }
            finally
            {
                // Runs even when building the panel throws, so the buttons always follow the
                // selection; the exception still propagates afterwards.
                setEnableFileSegmentOptions();
            }
        }
        //ファイル分割・復元の操作項目を設定する
        private void setEnableFileSegmentOptions()
        {
            // The status shows the total count only for a non-empty list and adds the selected
            // count when anything is selected.
            this.SelectionFileCount.Text = "";
            var itemCount = listBoxFileView.Items.Count;
            var selectedItemsCount = listBoxFileView.SelectedIndices.Count;
            this.SelectionFileCount.Text = itemCount > 0 ? "ファイル数:" + itemCount : "";
            if (selectedItemsCount > 0)
            {
                this.SelectionFileCount.Text += "  選択ファイル数:" + selectedItemsCount;
            }
            //選択ファイルの有無で設定状態を変更
            //選択中の中に.segファイルがなければ分割を有効にする
            //選択中に.segファイルがあれば復元を有効にする
            if (selectedItemsCount > 0)
            {
                // When this is true the split inputs and button are off and restore is on;
                // otherwise the reverse, for example one ordinary file selected enables split
                // only.
                var isSegFile = listBoxFileView.IsSelectedSegFile();
                checkExportFolder.Enabled = selectedItemsCount > 0;
                var checkFlag = checkExportFolder.Checked;
                // The folder box and browse button are off while the same-folder checkbox is
                // checked.
                textBoxExportFolder.Enabled = selectedItemsCount > 0 && checkFlag == false;
                btnSelectExportFolder.Enabled = selectedItemsCount > 0 && checkFlag == false;
                textBoxExportFileName.Enabled = isSegFile == false && selectedItemsCount > 0;
                zeroPaddingExportFile.Enabled = isSegFile == false && selectedItemsCount > 0;
                SplitFileSize.Enabled = isSegFile == false && selectedItemsCount > 0;
                checkExportFilePass.Enabled = selectedItemsCount > 0;
                var passFlag = checkExportFilePass.Checked;
                // The password box follows its checkbox whenever something is selected.
                textBoxExportFilePass.Enabled = selectedItemsCount > 0 ? passFlag : false;
                btnFileSplit.Enabled = isSegFile == false && selectedItemsCount > 0;
                btnFileRestore.Enabled = isSegFile == true;
            }
            else
            {
                // With nothing selected every split and restore control is disabled.
                checkExportFolder.Enabled = false;
                textBoxExportFolder.Enabled = false;
                btnSelectExportFolder.Enabled = false;
                textBoxExportFileName.Enabled = false;
                zeroPaddingExportFile.Enabled = false;
                SplitFileSize.Enabled = false;
                checkExportFilePass.Enabled = false;
                textBoxExportFilePass.Enabled = false;
                btnFileSplit.Enabled = false;
                btnFileRestore.Enabled = false;
            }
        }
        private void checkExportFilePass_CheckedChanged(object sender, EventArgs e)
        {
            // Keeps the password box in step with its checkbox as soon as it is toggled.
            textBoxExportFilePass.Enabled = checkExportFilePass.Checked;
        }
        private void btnFileSplit_Click(object sender, EventArgs e)
        {
            // The button is disabled before the checks; it is enabled again only when
            // setEnableFileSegmentOptions next runs.
            btnFileSplit.Enabled = false;
            var selectedItemsCount = listBoxFileView.SelectedIndices.Count;
            // Splitting works on exactly one file; zero or several selections only show a message.
            if (selectedItemsCount == 0)
            {
                MessageBox.Show("分割したいファイルを左のファイルリストから選択して下さい。");
                return;
            }
            else if (selectedItemsCount > 1)
            {
                MessageBox.Show("ファイルが複数選択されています。\r\n分割したいファイルを左のファイルリストから1つ選択して下さい。");
                return;
            }
            try
            {
                var selectedIndex = listBoxFileView.SelectedIndices[0];
                var file = listBoxFileView.FileList[selectedIndex].FullPath;
                if (File.Exists(file))
                {
                    // An unchecked password box means an empty string is passed on, whatever the
                    // box contains.
                    string sPass = "";
                    if (checkExportFilePass.Checked == true)
                    {
                        sPass = textBoxExportFilePass.Text;
                    }
                    // NumericUpDown values are decimals; the designer limits padding to 1 to 10
                    // and size to 1 to 30000, so the casts cannot overflow.
                    var zeroPadding = (int)zeroPaddingExportFile.Value;
                    var size = (int)SplitFileSize.Value;
                    // Checked means output goes beside the source file; otherwise the typed folder
                    // is used, and it must exist.
                    var newpath = checkExportFolder.Checked == true ? listBoxFileView.FileList[selectedIndex].Path : textBoxExportFolder.Text;
                    var newfile = textBoxExportFileName.Text;
                    if (Directory.Exists(newpath))
                    {
                        Segmentation crypto = new Segmentation();
                        crypto.Password = Password.checkPassword(listBoxFileView.FileList[selectedIndex].PasswordKey, sPass);
                        crypto.FileNameZeroPadding = zeroPadding;
                        crypto.SplitByteSize = size;
                        // The target is folder + "\" + name + ".seg"; for example folder D:\out
                        // and name data give D:\out\data.seg.
                        crypto.FileSplit(file, newpath + "\\" + newfile + ".seg");
                        MessageBox.Show("完了");
                    }
                    else
                    {
                        MessageBox.Show("出力先のフォルダが見つかりません。");
                    }
                }
                else
                {
                    MessageBox.Show("選択された" + file + "はありません");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "エラー");
            }

        }
        /// <summary>
        /// Restores the selected files together; each one must exist, otherwise the first missing
        /// one aborts the whole restore.
        /// </summary>
        private void btnFileRestore_Click(object sender, EventArgs e)
        {
            var selectedItemsCount = listBoxFileView.SelectedIndices.Count;
            var selectedIndices = new int[selectedItemsCount];
            for (int i = 0; i < selectedItemsCount; i++)
            {
                selectedIndices[i] = listBoxFileView.SelectedIndices[i];
            }
            var length = selectedIndices.Length;
            try
            {
                var files = new string[length];
                int pwKey = 0;
                for (int i = 0; i < length; i++)
                {
                    int selectedIndex = selectedIndices[i];
                    var file = listBoxFileView.FileList[selectedIndex].FullPath;
                    // Reassigned on every pass, so the key of the last selected entry is the one
                    // used below.
                    pwKey = listBoxFileView.FileList[selectedIndex].PasswordKey;
                    if (File.Exists(file))
                    {
                        files[i] = file;
                    }
                    else
                    {
                        throw new Exception(file + "がありません");
                    }
                }
                if (files.Length == length)
                {
                    string sPass = "";
                    if (checkExportFilePass.Checked == true)
                    {
                        sPass = textBoxExportFilePass.Text;
                    }
                    // The first selected entry decides the same-folder output path; with none
                    // selected it falls back to index 0.
                    var sourceIndex = length > 0 ? selectedIndices[0] : 0;
                    var newpath = checkExportFolder.Checked == true ? listBoxFileView.FileList[sourceIndex].Path : textBoxExportFolder.Text;
                    Segmentation crypto = new Segmentation();
                    crypto.Password = Password.checkPassword(pwKey, sPass);
                    crypto.FileMarge(files, newpath, false);
                    MessageBox.Show("完了");
                }
            }
            catch (Exception ex)
            {
                // Errors, including a missing input file, are only reported in a message box.
                MessageBox.Show(ex.Message);
            }
        }
        private void checkExportFolder_CheckedChanged(object sender, EventArgs e)
        {
            // Same-folder output makes the typed folder and its browse button irrelevant, so both
            // follow the inverse of the checkbox.
            textBoxExportFolder.Enabled = !checkExportFolder.Checked;
            btnSelectExportFolder.Enabled = !checkExportFolder.Checked;
        }



    }
}
