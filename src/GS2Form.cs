using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Data.SQLite;
using System.Data;
using System.IO;
using Ionic.Zip;
using Microsoft.VisualBasic.FileIO;
using System.Drawing;
using System.Drawing.Imaging;
using System.Diagnostics;
using System.Reflection;
using System.Runtime.InteropServices;

namespace WindowsFormsApplication1
{
    public partial class GS2Form : Form
    {
        /// <summary>
        /// _settings is a field initializer, so it already exists when the persistent check runs.
        /// In that mode the form starts minimized, off the taskbar and hidden, so the tray icon is
        /// the only way in.
        /// </summary>
        public GS2Form()
        {
            InitializeComponent();
            if (_settings._persistent)
            {
                WindowState = FormWindowState.Minimized;
                ShowInTaskbar = false;
                Visible = false;
            }

            // Builds the file history submenu from the saved paths before any database is open.
            setFileHistory();
            // The layout code does not set AllowDrop on the picture box, so drops on the cover are
            // turned on here. The drag handlers then accept only image files.
            _pictureBoxThumbnail.AllowDrop = true;
        }

        /// <summary>
        /// With the persistent setting, the first show (Application.Run's) only creates the window,
        /// so that WndProc gets the device messages while the tray icon alone shows.
        /// </summary>
        protected override void SetVisibleCore(bool value)
        {
            // Only a show that comes before the handle exists becomes a hidden handle creation.
            // Later calls, such as the tray's Visible = true, pass through unchanged.
            if (value && !IsHandleCreated && _settings._persistent)
            {
                CreateHandle();
                value = false;
            }
            base.SetVisibleCore(value);
        }

        #region メンバ変数
        /// <summary>
        /// These tables are filled from the original file at open and the grids bind to them. Added
        /// authors, series and contents are appended here as well as in the working copy.
        /// </summary>
        DataTable _dataTableContents = new DataTable();
        DataTable _dataTableAuthor = new DataTable();
        DataTable _dataTableSeries = new DataTable();
        /// <summary>
        /// False while the working copy holds edits not yet saved. setIsSaved keeps the save button
        /// and menu item in step with it, and closeDB asks about saving only when it is false.
        /// </summary>
        bool _isSaved = true;
        /// <summary>
        /// Cleared while dataGridViewContents_changeCurrentRow fills the panel. This stops the
        /// change handlers it triggers from writing the loaded values back to the database.
        /// </summary>
        bool _isEditing = true;
        public Settings _settings = new Settings();
        SQLiteDataAdapter _dataAdapterContents;
        SQLiteDataAdapter _dataAdapterAuthor;
        SQLiteDataAdapter _dataAdapterSeries;
        /// <summary>
        /// Access to the working copy. Null means no file is open, and the drag, device and change
        /// handlers test for that before acting.
        /// </summary>
        BookDB _bookDB;
        /// <summary>
        /// Path of the file the user opened. The working copy and the single backup are named by
        /// appending ".GS2WORK" and ".bak" to it.
        /// </summary>
        String _orgBookDBFilename = null;
        /// <summary>
        /// Folder of the opened file; the covers and myclip folders beside it are read from and
        /// written to through this path.
        /// </summary>
        String _bookDBDirectory = null;
        String _bookDBDrive = null;
        /// <summary>
        /// Event codes carried in wParam of WM_DEVICECHANGE; only the arrival code leads to any
        /// action.
        /// </summary>
        enum DBT
        {
            DBT_DEVICEARRIVAL = 0x8000,
            DBT_DEVICEQUERYREMOVE = 0x8001,
            DBT_DEVICEQUERYREMOVEFAILED = 0x8002,
            DBT_DEVICEREMOVEPENDING = 0x8003,
            DBT_DEVICEREMOVECOMPLETE = 0x8004
        };
        /// <summary>
        /// Device type codes from the header shared by the device broadcast structures; only the
        /// volume type yields a drive letter.
        /// </summary>
        enum DBT_DEVTP
        {
            DBT_DEVTYP_OEM = 0,
            DBT_DEVTYP_DEVNODE = 1,
            DBT_DEVTYP_VOLUME = 2,
            DBT_DEVTYP_PORT = 3,
            DBT_DEVTYP_NET = 4,
            DBT_DEVTYP_DEVICEINTERFACE = 5,
            DBT_DEVTYP_HANDLE = 6
        };

        /// <summary>
        /// The sequential layout mirrors the native volume broadcast structure, so
        /// Marshal.PtrToStructure can read it from lParam. dbcv_unitmask holds one bit per drive
        /// letter, with bit 0 for A.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        struct DEV_BROADCAST_VOLUME
        {
            public uint dbcv_size;
            public uint dbcv_devicetype;
            public uint dbcv_reserved;
            public uint dbcv_unitmask;
        };

        enum WM : uint
        {
            WM_DEVICECHANGE = 0x0219,
        };

        #endregion

        #region ファイル履歴
        /// <summary>
        /// Each history item reads its slot when clicked and passes the path to openDBFile, which
        /// refuses while a file is already open.
        /// </summary>
        private void FileHistory1_Click(object sender, EventArgs e)
        {
            openDBFile(_settings._fileHistory1);
        }

        private void FileHistory2_Click(object sender, EventArgs e)
        {
            openDBFile(_settings._fileHistory2);
        }

        private void FileHistory3_Click(object sender, EventArgs e)
        {
            openDBFile(_settings._fileHistory3);
        }

        /// <summary>
        /// Rebuilds the submenu from the three slots, newest first, and leaves out empty ones. For
        /// example, with only slot 1 set the submenu holds a single item.
        /// </summary>
        private void setFileHistory()
        {
            ファイル履歴ToolStripMenuItem.DropDownItems.Clear();
            if (_settings._fileHistory1 != "")
            {
                ToolStripMenuItem fileHistoryMenu1 = new ToolStripMenuItem(_settings._fileHistory1);
                fileHistoryMenu1.Click += new EventHandler(FileHistory1_Click);
                fileHistoryMenu1.Name = "fileHistory1";
                ファイル履歴ToolStripMenuItem.DropDownItems.Add(fileHistoryMenu1);
            }
            if (_settings._fileHistory2 != "")
            {
                ToolStripMenuItem fileHistoryMenu2 = new ToolStripMenuItem(_settings._fileHistory2);
                fileHistoryMenu2.Click += new EventHandler(FileHistory2_Click);
                fileHistoryMenu2.Name = "fileHistory2";
                ファイル履歴ToolStripMenuItem.DropDownItems.Add(fileHistoryMenu2);
            }
            if (_settings._fileHistory3 != "")
            {
                ToolStripMenuItem fileHistoryMenu3 = new ToolStripMenuItem(_settings._fileHistory3);
                fileHistoryMenu3.Click += new EventHandler(FileHistory3_Click);
                fileHistoryMenu3.Name = "fileHistory3";
                ファイル履歴ToolStripMenuItem.DropDownItems.Add(fileHistoryMenu3);
            }
        }

        /// <summary>
        /// Pushes a path to the top: slots 1 and 2 shift down and the old third path is dropped.
        /// Only a path equal to the first slot is skipped, so reopening the most recent file keeps
        /// the order unchanged.
        /// </summary>
        private void addFileHistory(String newFilePath)
        {
            if (_settings._fileHistory1 == newFilePath)
            {
                return;
            }
            _settings._fileHistory3 = _settings._fileHistory2;
            _settings._fileHistory2 = _settings._fileHistory1;
            _settings._fileHistory1 = newFilePath;
            setFileHistory();
        }
        #endregion

        #region DB操作

        /// <summary>
        /// Keeps the flag and the save controls opposite: an unsaved state enables saving, a saved
        /// one disables it.
        /// </summary>
        private void setIsSaved(bool val)
        {
            _isSaved = val;
            toolStripButtonSave.Enabled = !val;
            saveSToolStripMenuItem.Enabled = !val;
        }

        /// <summary>
        /// Loads a database file into the window. The three tables are read over a plain connection
        /// to the original file, and that connection is closed before the working copy is made. All
        /// later writes go to the copy through BookDB.
        /// </summary>
        private void openDBFile(String filename)
        {
            // The caller's cursor is kept and restored on every exit path, including each error
            // branch.
            Cursor cursor = Cursor;
            Cursor = Cursors.WaitCursor;

            // A file is already open, so the call is refused after the cursor is restored.
            if (_bookDB != null)
            {
                Cursor = cursor;
                MessageBox.Show("データベースファイルが閉じられていません。" , "GS2エラー", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                return;
            }
            
            try
            {
                _orgBookDBFilename = filename;
                _bookDBDirectory = Path.GetDirectoryName(filename);
                // Takes the first two characters, which are the drive part of a Windows path;
                // "E:\SND\0001\books.db" gives "E:".
                _bookDBDrive = filename.Substring(0, 2);

                // The connection lives only for the three reads. Disposing it releases the
                // original file before copyAndOpenBookDB copies it.
                using (SQLiteConnection connection = new SQLiteConnection("Data Source=" + filename)) {
                    try {
                        connection.Open();
                        // This column list fixes the grid's column names, which
                        // updateDataGridViewContents later passes to BookDB as database column
                        // names. It also fixes the order that addNewContentsToDB's value array
                        // must follow.
                        _dataAdapterContents = new SQLiteDataAdapter("select contents_id, title, title_kana, series, author, author_kana, author_sex, author_role, author_id, pubcom, kind_flg, genre, contents_filename, contents_filepath, thumbnail_filepath, series_kana, series_id, mime_type from mst_contents", connection);
                        _dataAdapterContents.Fill(_dataTableContents);
                    } catch (SQLiteException ex) {
                        Cursor = cursor;
                        MessageBox.Show("データベースファイルのオープン中にエラーが発生しました。" + "\r\n" + ex.Message + "\r\n\r\n" +
                                        "ファイルがデータベースファイルでない、あるいは壊れている、\r\nあるいはパスワードがかかっていると思われます。","GS2エラー", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                        return;
                    }
                    _dataAdapterAuthor = new SQLiteDataAdapter("select author_id, author, author_kana from mst_author", connection);
                    _dataAdapterAuthor.Fill(_dataTableAuthor);
                    _dataAdapterSeries = new SQLiteDataAdapter("select series_id, series, series_kana from mst_series", connection);
                    _dataAdapterSeries.Fill(_dataTableSeries);
                }
                _dataGridViewContents.DataSource = _dataTableContents;
                _dataGridViewAuthor.DataSource = _dataTableAuthor;
                _dataGridViewSeries.DataSource = _dataTableSeries;

                // Unbound column that holds a pending cover's temp path for each row. It is not
                // part of the DataTable or the database; saveAndReOpen reads it to move the image
                // into covers.
                _dataGridViewContents.Columns.Add("local_thumbnail_filepath", "local_thumbnail_filepath");    

                // Hides ids and helper columns and gives Japanese headers to the visible ones.
                // Every name used here must come from the select lists above, because a missing
                // name makes the indexer return null and the assignment throw.
                _dataGridViewContents.Columns["contents_id"].HeaderText = "ID";
                _dataGridViewContents.Columns["contents_id"].Visible = false;
                _dataGridViewContents.Columns["title"].HeaderText = "タイトル";
                _dataGridViewContents.Columns["title"].Width = 250;
                _dataGridViewContents.Columns["title_kana"].HeaderText = "タイトルカナ";
                _dataGridViewContents.Columns["series"].HeaderText = "シリーズ";
                _dataGridViewContents.Columns["author"].HeaderText = "著者";
                _dataGridViewContents.Columns["author_kana"].Visible = false;
                _dataGridViewContents.Columns["author_sex"].Visible = false;
                _dataGridViewContents.Columns["author_role"].Visible = false;
                _dataGridViewContents.Columns["author_id"].Visible = false;
                _dataGridViewContents.Columns["pubcom"].HeaderText = "出版社";
                _dataGridViewContents.Columns["kind_flg"].HeaderText = "種類";
                _dataGridViewContents.Columns["kind_flg"].Visible = false;
                _dataGridViewContents.Columns["genre"].HeaderText = "ジャンル";
                _dataGridViewContents.Columns["contents_filename"].HeaderText = "コンテンツファイル";
                _dataGridViewContents.Columns["contents_filename"].Visible = false;
                _dataGridViewContents.Columns["contents_filepath"].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
                _dataGridViewContents.Columns["local_thumbnail_filepath"].Visible = false;
                _dataGridViewContents.Columns["thumbnail_filepath"].HeaderText = "サムネールファイル";
                _dataGridViewContents.Columns["thumbnail_filepath"].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
                _dataGridViewContents.Columns["series_kana"].Visible = false;
                _dataGridViewContents.Columns["series_id"].Visible = false;
                _dataGridViewContents.Columns["mime_type"].HeaderText = "MIME-type";

                _dataGridViewAuthor.Columns[0].HeaderText = "ID";
                _dataGridViewAuthor.Columns[0].Visible = false;
                _dataGridViewAuthor.Columns[1].HeaderText = "著者";
                _dataGridViewAuthor.Columns[2].HeaderText = "著者カナ";
                _dataGridViewAuthor.Columns["author_id"].Visible = false;
                _dataGridViewSeries.Columns[0].HeaderText = "ID";
                _dataGridViewSeries.Columns["series_id"].Visible = false;
                _dataGridViewSeries.Columns[1].HeaderText = "シリーズ";
                _dataGridViewSeries.Columns[2].HeaderText = "シリーズカナ";

                // Sorting by kana before filling the combos matters. addComboboxAuthor and
                // deleteComboboxAuthor read author grid row SelectedIndex - 1, so combo item i+1
                // must be grid row i, with the blank item at 0.
                _dataGridViewAuthor.Sort(_dataGridViewAuthor.Columns["author_kana"], ListSortDirection.Ascending);
                setAuthorComboBox();
                _dataGridViewSeries.Sort(_dataGridViewSeries.Columns["series_kana"], ListSortDirection.Ascending);
                setSeriesComboBox();
                setKindComboBox();
                setMimeTypeComboBox();

                // The working copy is made only after the tables are read. If begin fails, the
                // form closes.
                copyAndOpenBookDB(filename);

                // CurrentCell may still be unset here, in which case the call returns at once; the
                // block below repeats it after making the first row current.
                dataGridViewContents_changeCurrentRow(0);

                _dataGridViewContents.Enabled = true;
                _groupBoxContents.Enabled = true;

                openOToolStripMenuItem.Enabled = false;
                編集ToolStripMenuItem.Enabled = true;
                _toolToolStripMenuItem.Enabled = true;
                toolStripButtonOpen.Enabled = false;
                saveSToolStripMenuItem.Enabled = false;
                toolStripButtonSave.Enabled = false;
                toolStripButtonAozora.Enabled = true;
                toolStripButtonGutenberg.Enabled = true;
                toolStripButtonBackup.Enabled = true;
                バックアップToolStripMenuItem.Enabled = true;
                閉じるCToolStripMenuItem.Enabled = true;
                ファイル履歴ToolStripMenuItem.Enabled = false;

                // With rows present, the first row is made current and loaded into the panel. With
                // none, the panel keeps its empty values.
                if (_dataGridViewContents.Rows.Count != 0)
                {
                    _dataGridViewContents.CurrentCell = _dataGridViewContents.Rows[0].Cells["title"];
                    dataGridViewContents_changeCurrentRow(0);
                }

                setIsSaved(true);

                // The staging folder is wiped and recreated on each open because saveAndReOpen
                // moves every file left in it into myclip. Leftovers from an earlier session would
                // otherwise end up in this database's folder. A failed delete is ignored and the
                // folder is reused.
                if (Directory.Exists(_tempLocalAddedFilesDir))
                {
                    try
                    {
                        Directory.Delete(_tempLocalAddedFilesDir, true);
                    }
                    catch (Exception)
                    {
                    }
                }
                Directory.CreateDirectory(_tempLocalAddedFilesDir);

                // .nomedia is the marker that Android media scanners take as a request to skip a
                // folder, so cover images do not show up as pictures on the device. It is written
                // only when covers itself is created here.
                if (!Directory.Exists(_bookDBDirectory + "\\covers"))
                {
                    Directory.CreateDirectory(_bookDBDirectory + "\\covers");
                    if (!File.Exists(_bookDBDirectory + "\\covers\\.nomedia"))
                    {
                        FileStream fs = File.Create(_bookDBDirectory + "\\covers\\.nomedia");
                        fs.Close();
                    }
                }

                // The path is recorded in the history only after every step above has succeeded.
                addFileHistory(filename);
                Cursor = cursor;
            }
            catch (Exception ex) {
                Cursor = cursor;
                MessageBox.Show("ファイルオープン中にエラーが発生しました。\n" + ex.Message, "GS2エラー", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                sendErrorReport(ex.Message, ex.StackTrace);
                System.Windows.Forms.Application.Exit();
            }
        }

        private void copyAndOpenBookDB(String filename)
        {
            System.IO.File.Copy(filename, filename + ".GS2WORK", true);
            _bookDB = new BookDB(filename + ".GS2WORK");
            if (!_bookDB.begin())
            {
                MessageBox.Show("処理中にエラーが発生したため、アプリケーションを終了します。\r\nデータベースファイルは最後の保存操作後からは更新していません。", "ガラステ2 エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                sendErrorReport(_bookDB._errorMessage + "\r\nfilename : " + filename + ".GS2WORK", "");
                setIsSaved(true);
                Close();
            }
        }

        private void _dataGridViewContents_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            updateDataGridViewContents(e.RowIndex, e.ColumnIndex);
        }

        /// <summary>
        /// Writes one grid cell to the working copy, using the column's grid name as the database
        /// column name. A second write stamps update_date with the local time as year/month/day and
        /// 24-hour hours:minutes:seconds.
        /// </summary>
        private void updateDataGridViewContents(int rowIndex, int columnIndex)
        {
            // Only columns that exist in mst_contents may be passed here. local_thumbnail_filepath
            // never is, which is why cover changes send thumbnail_filepath's column index.
            String contentsID = _dataGridViewContents.Rows[rowIndex].Cells["contents_id"].Value.ToString();
            String columnName = _dataGridViewContents.Columns[columnIndex].Name;
            String value = _dataGridViewContents.Rows[rowIndex].Cells[columnIndex].Value.ToString();
            // A failed write ends the session. setIsSaved(true) comes before Close so that
            // closeDB, run from FormClosing, does not ask to save a working copy in an unknown
            // state. The original file stays as it was at the last save.
            if (!_bookDB.updateContentValue(contentsID, columnName, value))
            {
                MessageBox.Show("処理中にエラーが発生したため、アプリケーションを終了します。\r\nデータベースファイルは最後の保存操作後からは更新していません。", "ガラステ2 エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                sendErrorReport(_bookDB._errorMessage + "\r\ncolumn_name : " + columnName + "\r\nvalue : " + value, "");
                setIsSaved(true);
                Close();
                return;
            }
            String now = System.DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss");
            if (!_bookDB.updateContentValue(contentsID, "update_date", now))
            {
                MessageBox.Show("処理中にエラーが発生したため、アプリケーションを終了します。\r\nデータベースファイルは最後の保存操作後からは更新していません。", "ガラステ2 エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                sendErrorReport(_bookDB._errorMessage + "\r\ncolumn_name : " + columnName + "\r\nvalue : " + value, "");
                setIsSaved(true);
                Close();
                return;
            }
            // Any successful cell write leaves the session unsaved.
            setIsSaved(false);
        }

        /// <summary>
        /// Returns the window to its no-file state after closeDB. The DataTables are cleared rather
        /// than replaced because the grids and later opens keep using the same objects. Clearing
        /// the contents grid's columns also removes the unbound local_thumbnail_filepath column, so
        /// the next open starts from fresh columns.
        /// </summary>
        private void reInitializeComponent()
        {
            if (_bookDB == null)
            {
                return;
            }
            _bookDB = null;
            _isSaved = true;
            _orgBookDBFilename = null;
            _bookDBDirectory = null;
            _bookDBDrive = null;

            _dataGridViewContents.Columns.Clear();
            _dataGridViewContents.DataSource = null;
            _dataGridViewAuthor.DataSource = null;
            _dataGridViewSeries.DataSource = null;
            _dataTableContents.Clear();
            _dataTableAuthor.Clear();
            _dataTableSeries.Clear();
            _dataAdapterContents = null;
            _dataAdapterAuthor = null;
            _dataAdapterSeries = null;

            _dataGridViewContents.Enabled = true;
            _groupBoxContents.Enabled = true;

            openOToolStripMenuItem.Enabled = true;
            編集ToolStripMenuItem.Enabled = false;
            _toolToolStripMenuItem.Enabled = false;
            toolStripButtonOpen.Enabled = true;
            saveSToolStripMenuItem.Enabled = false;
            toolStripButtonSave.Enabled = false;
            toolStripButtonAozora.Enabled = false;
            toolStripButtonGutenberg.Enabled = false;
            toolStripButtonBackup.Enabled = false;
            閉じるCToolStripMenuItem.Enabled = false;
            バックアップToolStripMenuItem.Enabled = false;
            ファイル履歴ToolStripMenuItem.Enabled = true;

            _labelID.Text = "-";
            _labelContentsFilename.Text = "";
            _textBoxTitle.Text = "";
            _textBoxTitleKana.Text = "";
            _comboBoxSeries.Items.Clear();
            _textBoxAuthor.Text = "";
            _comboBoxAuthor.Items.Clear();
            _textBoxPublisher.Text = "";
            _comboBoxKind.Items.Clear();
            _comboBoxMimeType.Items.Clear();
            _pictureBoxThumbnail.Image = null;
            _groupBoxContents.Enabled = false;
        }

        /// <summary>
        /// Ends the session: asks about saving when edits exist, closes and deletes the working
        /// copy, removes the staging folder, saves the settings and resets the window. It returns
        /// false only on Cancel, which callers use to keep the form open.
        /// </summary>
        private bool closeDB()
        {
            try {
                if (!_isSaved) {
                    DialogResult result = MessageBox.Show("ファイルを上書きしますか？", "GS2 終了確認",
                                                 MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2);
                    if (result == DialogResult.Cancel) {
                        return false;
                    }
                    // Yes saves first. No leaves the edits in the working copy, which is deleted
                    // below, so those edits are lost.
                    if (result == DialogResult.Yes) {
                        saveAndReOpen();
                    }
                }
                // The working copy is closed first so that its file is no longer held when it is
                // deleted.
                if (_bookDB != null) {
                    _bookDB.close();
                }
                // Removing the working copy discards anything written since the last save.
                System.IO.File.Delete(_orgBookDBFilename + ".GS2WORK");
                if (Directory.Exists(_tempLocalAddedFilesDir))
                {
                    try
                    {
                        Directory.Delete(_tempLocalAddedFilesDir, true);
                    }
                    catch (Exception)
                    { }
                }
                // Saving settings here also persists the history slots that were updated at open.
                _settings.Save();
                reInitializeComponent();
            }
            catch (Exception ex) {
                MessageBox.Show("エラーが発生したため、アプリケーションを終了します。\r\nデータベースファイルの日時を確認して、復元などの作業を検討してください。" +
                    "\r\n\r\n" + ex.Message, "ガラステ2 エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                sendErrorReport(ex.Message, ex.StackTrace);
            }
            return true;
        }

        /// <summary>
        /// closeDB runs on every close request, including the persistent mode's hide, so closing
        /// the window to the tray still ends the database session. Cancel in the save prompt keeps
        /// the form open.
        /// </summary>
        private void GS2Form_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!closeDB()) {
                e.Cancel = true;
            }
            // Only a user close becomes a hide. Application.Exit from the menus and the tray
            // arrives with a different reason and ends the program.
            if (e.CloseReason == CloseReason.UserClosing && _settings._persistent)
            {
                e.Cancel = true;
                Visible = false;
                WindowState = FormWindowState.Minimized;
            }
            // As on exit from the tray, the icon is hidden before the end: under Mono an icon left
            // in the tray makes the exit fail.
            notifyIcon.Visible = e.Cancel;
        }

        /// <summary>
        /// The menu, the toolbar button and _saveButton_Click all save through the same routine and
        /// then mark the state saved.
        /// </summary>
        private void saveSToolStripMenuItem_Click(object sender, EventArgs e)
        {
            saveAndReOpen();
            setIsSaved(true);
        }

        /// <summary>
        /// Publishes the session to the opened file in a fixed order: folders, covers, content
        /// files, commit, swap, reopen. Each step has its own catch that reports and closes the
        /// form. The messages say which steps already ran, because files moved before a failure
        /// stay moved.
        /// </summary>
        private void saveAndReOpen()
        {
            Cursor cursor = Cursor;
            Cursor = Cursors.WaitCursor;

            // myclipフォルダーの作成
            try
            {
                // myclip beside the database receives the added content files further down.
                String myclipDirPath = _bookDBDirectory + "\\myclip";
                if (!Directory.Exists(myclipDirPath))
                {
                    Directory.CreateDirectory(myclipDirPath);
                }
            }
            catch (System.Exception ex)
            {
                MessageBox.Show("myclipフォルダー作成中にエラーが発生したため、アプリケーションを終了します。\r\nデータベースファイルは更新していません。\r\n\r\n" + ex.Message, "ガラステ2 エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                sendErrorReport(ex.Message, ex.StackTrace);
                setIsSaved(true);
                Cursor = cursor;
                Close();
                return;
            }

            // Covers leave the staging folder before the content loop, which moves everything left
            // there into myclip. Staged cover images would otherwise land in myclip.
            try
            {
                // サムネイルファイルの更新
                for (int i = 0; i < _dataGridViewContents.Rows.Count; i++)
                {
                    // Only rows with a pending temp cover are handled. An existing cover of the
                    // same name is deleted first because File.Move does not overwrite. The cell is
                    // cleared once the file has moved, so a later save does not try again.
                    if (_dataGridViewContents.Rows[i].Cells["local_thumbnail_filepath"].Value != null)
                    {
                        string svrThumbnailFilepath = _dataGridViewContents.Rows[i].Cells["thumbnail_filepath"].Value.ToString();
                        // The card file takes its name from thumbnail_filepath, not from the temp
                        // file. With the same-name setting, dropping "cover.png" on the book
                        // "novel.txt" leaves "GS2Temp\novel.png" here and writes "<db
                        // folder>\covers\novel.png".
                        string sdcardThumbnailFilepath = _bookDBDirectory + "\\covers\\" + System.IO.Path.GetFileName(svrThumbnailFilepath);
                        string localThumbnailFilePath = _dataGridViewContents.Rows[i].Cells["local_thumbnail_filepath"].Value.ToString();
                        // A row whose temp file is gone is skipped and keeps its path in the
                        // unbound cell.
                        if (System.IO.File.Exists(localThumbnailFilePath))
                        {
                            if (System.IO.File.Exists(sdcardThumbnailFilepath))
                            {
                                System.IO.File.Delete(sdcardThumbnailFilepath);
                            }
                            System.IO.File.Move(localThumbnailFilePath, sdcardThumbnailFilepath);
                            _dataGridViewContents.Rows[i].Cells["local_thumbnail_filepath"].Value = null;
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                MessageBox.Show("サムネールファイルを更新中にエラーが発生したため、アプリケーションを終了します。\r\nデータベースファイルは更新していません。\r\n\r\n" + ex.Message, "ガラステ2 エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                sendErrorReport(ex.Message, ex.StackTrace);
                setIsSaved(true);
                Cursor = cursor;
                Close();
                return;
            }

            // 追加コンテンツファイルのコピー
            try
            {
                // Every file still in the staging folder is treated as added content and replaces
                // any same-named file in myclip.
                foreach (string filePath in Directory.GetFiles(_tempLocalAddedFilesDir))
                {
                    string svrContentPath = _bookDBDirectory + "\\myclip\\" + System.IO.Path.GetFileName(filePath);
                    if (System.IO.File.Exists(svrContentPath))
                    {
                        System.IO.File.Delete(svrContentPath);
                    }
                    System.IO.File.Move(filePath, svrContentPath);
                }
            }
            catch (System.Exception ex)
            {
                MessageBox.Show("サムネールファイルを更新後、追加コンテンツファイルをコピー中にエラーが発生したため、アプリケーションを終了します。\r\nデータベースファイルは更新していません。\r\n\r\n" + ex.Message, "ガラステ2 エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                sendErrorReport(ex.Message, ex.StackTrace);
                setIsSaved(true);
                Cursor = cursor;
                Close();
                return;
            }

            // データベースファイル(作業用)の更新
            try
            {
                // commit writes the pending changes into the working copy; the original file is
                // still untouched at this point.
                if (!_bookDB.commit())
                {
                    MessageBox.Show("処理中にエラーが発生したため、アプリケーションを終了します。\r\nデータベースファイルは最後の保存操作後からは更新していません。", "ガラステ2 エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    sendErrorReport(_bookDB._errorMessage, "");
                    setIsSaved(true);
                    Close();
                    return;
                }
            }
            catch (System.Exception ex)
            {
                MessageBox.Show("サムネールファイルの更新、追加コンテンツファイルのコピー後、作業用のデータベースファイルの書き込み中にエラーが発生したため、アプリケーションを終了します。\r\n元のデータベースファイルは更新していません。\r\n\r\n" + ex.Message, "ガラステ2 エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                sendErrorReport(ex.Message, ex.StackTrace);
                setIsSaved(true);
                Cursor = cursor;
                Close();
                return;
            }

            // 元のデータベースファイルの更新
            try {
                // The swap drops the previous .bak, renames the original to .bak, closes the
                // working copy and renames it to the original name. The close must come before
                // that last move so the file is free to be renamed.
                if (System.IO.File.Exists(_orgBookDBFilename + ".bak"))
                {
                    System.IO.File.Delete(_orgBookDBFilename + ".bak");
                }
                System.IO.File.Move(_orgBookDBFilename, _orgBookDBFilename + ".bak");
                _bookDB.close();
                _bookDB = null;
                System.IO.File.Move(_orgBookDBFilename + ".GS2WORK", _orgBookDBFilename);
            }
            catch (System.Exception ex)
            {
                MessageBox.Show("サムネールファイルの更新、追加コンテンツファイルのコピー後、データベースファイルの更新中にエラーが発生したため、アプリケーションを終了します。\r\nデータベースファイルの日時を確認して、復元などの作業を検討してください。\r\n\r\n" + ex.Message, "ガラステ2 エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                sendErrorReport(ex.Message, ex.StackTrace);
                setIsSaved(true);
                Cursor = cursor;
                Close();
                return;
            }

            try
            {
                // A fresh working copy and BookDB are made from the newly saved file so editing
                // can continue; the callers then mark the state saved.
                copyAndOpenBookDB(_orgBookDBFilename);
            }
            catch (System.Exception ex)
            {
                MessageBox.Show("データベースファイルの更新後、エラーが発生したため、アプリケーションを終了します。\r\n\r\n" + ex.Message, "ガラステ2 エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                sendErrorReport(ex.Message, ex.StackTrace);
                setIsSaved(true);
                Cursor = cursor;
                Close();
                return;
            }
            Cursor = cursor;
        }

        #endregion

        #region データベースオープンクローズ

        /// <summary>
        /// Opens a database chosen in a file dialog that has no filter.
        /// </summary>
        private void _openButton_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog1 = new OpenFileDialog();
            DialogResult dialogResult = openFileDialog1.ShowDialog();
            
            if (dialogResult == DialogResult.OK)
            {
                openDBFile(openFileDialog1.FileName);
            }
        }

        private void _saveButton_Click(object sender, EventArgs e)
        {
            saveAndReOpen();
            setIsSaved(true);
        }
        #endregion

        #region コンボボックス

        /// <summary>
        /// Puts a blank item first for "no series", then the series names in the sorted grid's
        /// order. setSeries later turns the chosen text back into an id by name.
        /// </summary>
        private void setSeriesComboBox()
        {
            _comboBoxSeries.Items.Clear();
            _comboBoxSeries.Items.Add("");
            for (int i = 0; i < _dataGridViewSeries.Rows.Count; i++)
            {
                _comboBoxSeries.Items.Add(_dataGridViewSeries.Rows[i].Cells["series"].Value);
            }
        }

        /// <summary>
        /// Looks up the kana by exact name in the series grid. An empty name means no series and
        /// gives an empty kana. A name missing from the list ends the session the same way a failed
        /// write does.
        /// </summary>
        private String getSeriesKana(String seriesName)
        {
            if (seriesName == "")
            {
                return "";
            }
            for (int i = 0; i < _dataGridViewSeries.Rows.Count; i++)
            {
                if (_dataGridViewSeries.Rows[i].Cells["series"].Value.ToString() == seriesName)
                {
                    return _dataGridViewSeries.Rows[i].Cells["series_kana"].Value.ToString();
                }
            }
            MessageBox.Show("処理中にエラーが発生したため、アプリケーションを終了します。\r\nデータベースファイルは最後の保存操作後からは更新していません。", "ガラステ2 エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
            sendErrorReport(_bookDB._errorMessage + "\r\nseriesName : " + seriesName, "");
            setIsSaved(true);
            Close();
            return "";
        }

        /// <summary>
        /// Blank item at 0, then author names in the author grid's sorted order. This keeps item
        /// i+1 matched to grid row i, which the add and delete routines rely on.
        /// </summary>
        private void setAuthorComboBox()
        {
            _comboBoxAuthor.Items.Clear();
            _comboBoxAuthor.Items.Add("");
            for (int i = 0; i < _dataGridViewAuthor.Rows.Count; i++)
            {
                _comboBoxAuthor.Items.Add(_dataGridViewAuthor.Rows[i].Cells["author"].Value.ToString());
            }
        }

        /// <summary>
        /// Item positions are fixed. dataGridViewContents_changeCurrentRow maps kind_flg onto them
        /// and _comboBoxKind_Validating maps them back; the trailing comments give each position's
        /// kind_flg value.
        /// </summary>
        private void setKindComboBox()
        {
            _comboBoxKind.Items.Clear();
            _comboBoxKind.Items.Add("");
            _comboBoxKind.Items.Add("単独購入コンテンツ"); // 0
            _comboBoxKind.Items.Add("定期購読コンテンツ（設定不可にしてます）"); // 2
            _comboBoxKind.Items.Add("マイクリップコンテンツ"); // 4
            _comboBoxKind.Items.Add("おすすめ（設定不可にしてます）"); // 8
        }

        /// <summary>
        /// Item i describes _MimeTypeArray[i], and _comboBoxMimeType_Validating turns SelectedIndex
        /// straight back into that entry, so the two lists must keep the same order.
        /// </summary>
        private void setMimeTypeComboBox()
        {
            _comboBoxMimeType.Items.Clear();
            _comboBoxMimeType.Items.Add("XMDF (" + _MimeTypeArray[0] + ")");
            _comboBoxMimeType.Items.Add("次世代XMDF (" + _MimeTypeArray[1] + ")");
            _comboBoxMimeType.Items.Add("XMDF辞書 (" + _MimeTypeArray[2] + ")");
            _comboBoxMimeType.Items.Add(".book (" + _MimeTypeArray[3] + ")");
            _comboBoxMimeType.Items.Add("PDF (" + _MimeTypeArray[4] + ")");
            _comboBoxMimeType.Items.Add("プレーンテキスト (" + _MimeTypeArray[5] + ")");
        }
        
        #endregion

        #region カレントレコード変更

        /// <summary>
        /// Chooses the folder under the database that holds a content file, from its device path.
        /// The shared no-image picture lives under contents, a path through a myclip folder maps to
        /// myclip, and any other path to contents. "/sdcard/SND/0001/myclip/a.txt" gives "myclip".
        /// </summary>
        private String getContentLastFolderName(String contentPath)
        {
            if (Path.GetFileName(contentPath) == "myclip_noimage.jpg")
            {
                return "contents";
            }
            if (contentPath.ToLower().IndexOf("/myclip/") == -1 && contentPath.ToLower().IndexOf("\\myclip\\") == -1)
            {
                return "contents";
            }
            return "myclip";
        }

        /// <summary>
        /// Does the same for covers, checking covers, then myclip, then contents. A new content
        /// starts with "/sdcard/SND/0001/contents/myclip_noimage.jpg", which gives "contents".
        /// </summary>
        private String getCurrentThumbnailFolderName(String contentPath)
        {
            if (contentPath.ToLower().IndexOf("/covers/") != -1 || contentPath.ToLower().IndexOf("\\covers\\") != -1)
            {
                return "covers";
            }
            if (contentPath.ToLower().IndexOf("/myclip/") != -1 || contentPath.ToLower().IndexOf("\\myclip\\") != -1)
            {
                return "myclip";
            }
            return "contents";
        }

        /// <summary>
        /// The picture box loads at once (WaitOnLoad): under Mono a load still running makes the next
        /// one fail. A cover that is not there shows nothing.
        /// </summary>
        private void showThumbnail(String path)
        {
            // Paths are built with backslashes throughout; converting them to the platform
            // separator lets the same path work on Unix.
            path = path.Replace('\\', Path.DirectorySeparatorChar);
            _pictureBoxThumbnail.ImageLocation = File.Exists(path) ? path : null;
        }

        /// <summary>
        /// Loads one grid row into the panel. It returns at once when no cell is current, no file
        /// is open or the index lies beyond the view's rows, which happens while the grid is
        /// filling.
        /// </summary>
        private void dataGridViewContents_changeCurrentRow(int rowIndex)
        {
            if (_dataGridViewContents.CurrentCell == null || _bookDB == null || rowIndex >= _dataTableContents.DefaultView.Count)
            {
                return;
            }

            DataGridViewRow currentRow = _dataGridViewContents.Rows[rowIndex];

            // From here on, setting Text and SelectedIndex fires the change handlers; with
            // _isEditing false they skip writing back.
            _isEditing = false;

            _labelID.Text = currentRow.Cells["contents_id"].Value.ToString();
            _textBoxTitle.Text = currentRow.Cells["title"].Value.ToString();
            _textBoxTitleKana.Text = currentRow.Cells["title_kana"].Value.ToString();
            // Series are matched by name among the combo items. A name no longer in the series
            // list shows as the blank item, and the row itself is not changed.
            int seriesIndex = _comboBoxSeries.Items.IndexOf(currentRow.Cells["series"].Value.ToString());
            if (seriesIndex != -1)
            {
                _comboBoxSeries.SelectedIndex = seriesIndex;
            }
            else
            {
                _comboBoxSeries.SelectedIndex = 0;
            }
            _textBoxPublisher.Text = currentRow.Cells["pubcom"].Value.ToString();
            _textBoxAuthor.Text = currentRow.Cells["author"].Value.ToString();
            changeAuthorButtonEnabled();

            // kind_flg chooses a combo position and whether the combo can be changed. Values 0 and
            // 4 stay editable, 2 and 8 are shown but locked, and a blank value shows the blank
            // item locked. Any other value throws.
            String kindFlg = currentRow.Cells["kind_flg"].Value.ToString();
            if (kindFlg == "")
            {
                _comboBoxKind.SelectedIndex = 0;
                _comboBoxKind.Enabled = false;
            }
            else {
                switch (Int16.Parse(kindFlg))
                {
                case 0: // 単独購入コンテンツ
                    _comboBoxKind.SelectedIndex = 1;
                    _comboBoxKind.Enabled = true;
                    break;
                case 2: // 定期購読（定期配信）
                    _comboBoxKind.SelectedIndex = 2;
                    _comboBoxKind.Enabled = false;
                    break;
                case 4: // マイクリップ
                    _comboBoxKind.SelectedIndex = 3;
                    _comboBoxKind.Enabled = true;
                    break;
                case 8: // おすすめ
                    _comboBoxKind.SelectedIndex = 4;
                    _comboBoxKind.Enabled = false;
                    break;
                default:
                    throw new Exception("Unknow kind : " + kindFlg);
                }
            }

            // Each known type is tested for containing the row's type, and the first hit wins.
            // "application/pdf" selects index 4, and an empty mime_type is contained in every
            // entry, so it selects index 0. An unknown type leaves the previous selection in
            // place.
            String mimeType = currentRow.Cells["mime_type"].Value.ToString();
            for (int i = 0; i < _MimeTypeArray.Count; i++) {
                if (_MimeTypeArray[i].Contains(mimeType)) {
                    _comboBoxMimeType.SelectedIndex = i;
                    break;
                }
            }

            // The cover on the card is shown first. A pending cover in the staging folder then
            // overrides it, so the user sees the unsaved choice.
            if (currentRow.Cells["thumbnail_filepath"].Value != null && currentRow.Cells["thumbnail_filepath"].Value.ToString() != "")
            {
                showThumbnail(_bookDBDirectory + "\\" + getCurrentThumbnailFolderName(currentRow.Cells["thumbnail_filepath"].Value.ToString()) + "\\" +
                                                        System.IO.Path.GetFileName(currentRow.Cells["thumbnail_filepath"].Value.ToString()));
            }
            if (currentRow.Cells["local_thumbnail_filepath"].Value != null && currentRow.Cells["local_thumbnail_filepath"].Value.ToString() != "")
            {
                showThumbnail(currentRow.Cells["local_thumbnail_filepath"].Value.ToString());
            }
            if (currentRow.Cells["contents_filename"].Value == null)
            {
                _labelContentsFilename.Text = "";
            }
            else
            {
                _labelContentsFilename.Text = currentRow.Cells["contents_filename"].Value.ToString();
            }

            // Title and author guessing reads a plain text head, so it is offered only for
            // text/plain. Making a cover from a PDF is offered only for application/pdf, and other
            // types get neither.
            if (mimeType == "text/plain")
            {
                _toolStripMenuItemFindTitleAuthor.Enabled = true;
                pDFからサムネール画像を作成PToolStripMenuItem.Enabled = false;
                _buttonMakeThumbFromPDF.Enabled = false;
                _buttonGuessAuthor.Enabled = true;
                _buttonGuessTitle.Enabled = true;
            }
            else if (mimeType == "application/pdf")
            {
                _toolStripMenuItemFindTitleAuthor.Enabled = false;
                pDFからサムネール画像を作成PToolStripMenuItem.Enabled = true;
                _buttonMakeThumbFromPDF.Enabled = true;
                _buttonGuessAuthor.Enabled = false;
                _buttonGuessTitle.Enabled = false;
            }
            else
            {
                _toolStripMenuItemFindTitleAuthor.Enabled = false;
                pDFからサムネール画像を作成PToolStripMenuItem.Enabled = false;
                _buttonMakeThumbFromPDF.Enabled = false;
                _buttonGuessAuthor.Enabled = false;
                _buttonGuessTitle.Enabled = false;
            }

            _isEditing = true;
        }
        #endregion

        /// <summary>
        /// Application.Exit still raises FormClosing with a reason other than a user close. closeDB
        /// therefore asks about unsaved edits, and the persistent mode does not hide the window
        /// instead of exiting.
        /// </summary>
        private void exitXToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Application.Exit();
        }

        /// <summary>
        /// Accepts the drop only when a file is open and the first dropped file has a jpg, jpeg or
        /// png extension, in any case. Further files in the same drop are ignored.
        /// </summary>
        private void _pictureBoxThumbnail_DragEnter(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.FileDrop) && _bookDB != null)
            {
                string[] fileNames = (string[])e.Data.GetData(DataFormats.FileDrop);
                string fileName = fileNames[0];
                string ext = System.IO.Path.GetExtension(fileName).ToLower();
                if (ext == ".jpg" || ext == ".jpeg" || ext == ".png")
                {
                    e.Effect = DragDropEffects.Copy;
                }
                else
                {
                    e.Effect = DragDropEffects.None;
                }
            }
            else
            {
                e.Effect = DragDropEffects.None;
            }
        }

        /// <summary>
        /// Sets the current row's cover from an image file. The device path is
        /// "/sdcard/SND/0001/covers/" plus the chosen name. The image is staged in the temp folder
        /// under that same name until saveAndReOpen moves it into covers.
        /// </summary>
        private void setThumbnailFile(String path)
        {
            DataGridViewRow row = _dataGridViewContents.Rows[_dataGridViewContents.CurrentRow.Index];
            String imageName = System.IO.Path.GetFileName(path);
            // With the same-name setting, the cover takes the content file's base name and the
            // image's extension. Content "/sdcard/SND/0001/myclip/story.pdf" and image "scan.jpg"
            // give "story.jpg".
            if (_settings._sameThumbnailFilename)
            {
                imageName = System.IO.Path.GetFileNameWithoutExtension(row.Cells["contents_filepath"].Value.ToString()) + System.IO.Path.GetExtension(path);
            }
            String filePath = "/sdcard/SND/0001/covers/" + imageName;
            // If any row, this one included, already points at the same cover path, a warning
            // appears. No abandons the change; Yes lets both rows share the file.
            for (int i = 0; i < _dataGridViewContents.Rows.Count; i++)
            {
                if (_dataGridViewContents.Rows[i].Cells["thumbnail_filepath"].Value != null &&
                    _dataGridViewContents.Rows[i].Cells["thumbnail_filepath"].Value.ToString() == filePath)
                {
                    DialogResult result = MessageBox.Show(imageName + "ファイルは\n既に使われていますがよろしいですか？", "質問",
                            MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2);
                    if (result == DialogResult.No)
                    {
                        return;
                    }
                    break;
                }
            }

            // Loads the image synchronously; its size then decides between scaling it and copying
            // it unchanged.
            _pictureBoxThumbnail.Load(path);
            // Named as the cover on the card, so two books whose source images share a file name
            // keep one temp file each.
            String localThumbnailPath = _tempLocalAddedFilesDir + "\\" + imageName;
            // An image wider or taller than 200 pixels is scaled to fit a 200 by 200 box, keeping
            // its aspect ratio with integer division. 600x900 becomes 133x200 and 1000x500 becomes
            // 200x100. Smaller images are copied unchanged.
            if (200 < _pictureBoxThumbnail.Image.Width || 200 < _pictureBoxThumbnail.Image.Height)
            {
                Image image;
                if (_pictureBoxThumbnail.Image.Width < _pictureBoxThumbnail.Image.Height)
                {
                    image = new Bitmap(_pictureBoxThumbnail.Image, _pictureBoxThumbnail.Image.Width * 200 / _pictureBoxThumbnail.Image.Height, 200);
                }
                else
                {
                    image = new Bitmap(_pictureBoxThumbnail.Image, 200, _pictureBoxThumbnail.Image.Height * 200 / _pictureBoxThumbnail.Image.Width);
                }
                image.Save(localThumbnailPath.Replace('\\', Path.DirectorySeparatorChar));
            }
            else
            {
                System.IO.File.Copy(path, localThumbnailPath, true);
            }
            // Only thumbnail_filepath goes to the database; the temp path lives only in the
            // unbound cell.
            row.Cells["local_thumbnail_filepath"].Value = localThumbnailPath;
            row.Cells["thumbnail_filepath"].Value = filePath;
            updateDataGridViewContents(_dataGridViewContents.CurrentRow.Index, row.Cells["thumbnail_filepath"].ColumnIndex);
            setIsSaved(false);
        }

        /// <summary>
        /// Only the first file of the drop is used.
        /// </summary>
        private void _pictureBoxThumbnail_DragDrop(object sender, DragEventArgs e)
        {
            string[] fileNames = (string[])e.Data.GetData(DataFormats.FileDrop);
            String filePath = fileNames[0];
            setThumbnailFile(filePath);
        }

        /// <summary>
        /// Runs when focus leaves the kind combo. Only the editable positions pass: position 1
        /// writes kind_flg 0 and position 3 writes 4. Any other position cancels validation and
        /// keeps focus on the combo.
        /// </summary>
        private void _comboBoxKind_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (_bookDB == null)
            {
                return;
            }
            if (_comboBoxKind.SelectedIndex != 1 && _comboBoxKind.SelectedIndex != 3 && _comboBoxKind.SelectedIndex != 5)
            {
                e.Cancel = true;
                return;
            }
            int kind_flg;
            switch (_comboBoxKind.SelectedIndex)
            {
            case 1: // 単独購入
                kind_flg = 0;
                break;
            case 3: // マイクリップ
                kind_flg = 4;
                break;
            default:
                throw new Exception("bad index : " + _comboBoxKind.SelectedIndex);
            }
            // The value goes into the grid first, then through updateDataGridViewContents to the
            // working copy, along with a new update_date.
            _dataGridViewContents.CurrentRow.Cells["kind_flg"].Value = kind_flg;
            updateDataGridViewContents(_dataGridViewContents.CurrentRow.Index, _dataGridViewContents.CurrentRow.Cells["kind_flg"].ColumnIndex);
            setIsSaved(false);
        }
        /// <summary>
        /// Writes a title and its kana to a row given by index rather than the current row, each as
        /// a separate database update.
        /// </summary>
        public void setTitleAndKana(int rowIndex, String title, String titleKana)
        {
            _dataGridViewContents.Rows[rowIndex].Cells["title"].Value = title;
            updateDataGridViewContents(rowIndex, _dataGridViewContents.Rows[rowIndex].Cells["title"].ColumnIndex);
            _dataGridViewContents.Rows[rowIndex].Cells["title_kana"].Value = titleKana;
            updateDataGridViewContents(rowIndex, _dataGridViewContents.Rows[rowIndex].Cells["title_kana"].ColumnIndex);
        }

        /// <summary>
        /// Each keystroke is written through to the working copy with a fresh update_date. Nothing
        /// is written while no file is open or while a row is loading.
        /// </summary>
        private void _textBoxTitle_TextChanged(object sender, EventArgs e)
        {
            if (_bookDB == null)
            {
                return;
            }
            if (_isEditing)
            {
                _dataGridViewContents.CurrentRow.Cells["title"].Value = _textBoxTitle.Text;
                updateDataGridViewContents(_dataGridViewContents.CurrentRow.Index, _dataGridViewContents.CurrentRow.Cells["title"].ColumnIndex);
            }
        }

        /// <summary>
        /// Same write-through for the title kana.
        /// </summary>
        private void _textBoxTitleKana_TextChanged(object sender, EventArgs e)
        {
            if (_bookDB == null)
            {
                return;
            }
            if (_isEditing)
            {
                _dataGridViewContents.CurrentRow.Cells["title_kana"].Value = _textBoxTitleKana.Text;
                updateDataGridViewContents(_dataGridViewContents.CurrentRow.Index, _dataGridViewContents.CurrentRow.Cells["title_kana"].ColumnIndex);
            }
        }

        /// <summary>
        /// Fires whenever the grid's current row moves, including when code sets CurrentCell; that
        /// is how selecting a row refreshes the panel.
        /// </summary>
        private void _dataGridViewContents_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            dataGridViewContents_changeCurrentRow(e.RowIndex);
        }

        /// <summary>
        /// Same write-through for the publisher.
        /// </summary>
        private void _textBoxPublisher_TextChanged(object sender, EventArgs e)
        {
            if (_bookDB == null)
            {
                return;
            }
            if (_isEditing)
            {
                _dataGridViewContents.CurrentRow.Cells["pubcom"].Value = _textBoxPublisher.Text;
                updateDataGridViewContents(_dataGridViewContents.CurrentRow.Index, _dataGridViewContents.CurrentRow.Cells["pubcom"].ColumnIndex);
            }
        }

        /// <summary>
        /// Sets the current row's series name, kana and id together, and an empty name clears all
        /// three. A non-empty name that has no id in the series list ends the session.
        /// </summary>
        private void setSeries(String seriesName)
        {
            _dataGridViewContents.CurrentRow.Cells["series"].Value = seriesName;
            _dataGridViewContents.CurrentRow.Cells["series_kana"].Value = getSeriesKana(seriesName);

            String seriesId = findSeriesId(seriesName);
            if (seriesId == null && seriesName != "")
            {
                MessageBox.Show("処理中にエラーが発生したため、アプリケーションを終了します。\r\nデータベースファイルは最後の保存操作後からは更新していません。", "ガラステ2 エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                sendErrorReport("series : " + seriesName, "");
                setIsSaved(true);
                Close();
                return;
            }
            _dataGridViewContents.CurrentRow.Cells["series_id"].Value = seriesId;

            // Three separate writes, one per column, each of which also stamps update_date.
            updateDataGridViewContents(_dataGridViewContents.CurrentRow.Index, _dataGridViewContents.CurrentRow.Cells["series"].ColumnIndex);
            updateDataGridViewContents(_dataGridViewContents.CurrentRow.Index, _dataGridViewContents.CurrentRow.Cells["series_kana"].ColumnIndex);
            updateDataGridViewContents(_dataGridViewContents.CurrentRow.Index, _dataGridViewContents.CurrentRow.Cells["series_id"].ColumnIndex);
        }

        /// <summary>
        /// Uses the combo text, which is empty for the blank item and so clears the series.
        /// </summary>
        private void _comboBoxSeries_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_isEditing)
            {
                setSeries(_comboBoxSeries.Text);
            }
        }

        /// <summary>
        /// Links the author selected in the combo to a content and refreshes the row's author
        /// columns. target_contents_id overrides the panel's id, but the refreshed values go to the
        /// current row. A caller that passes it must first make that row current, as repairAuthor
        /// does.
        /// </summary>
        private void addComboboxAuthor(String target_contents_id = null)
        {
            if (_comboBoxAuthor.SelectedIndex < 1)
            {
                return;
            }

            // Combo item i+1 is author grid row i, because the blank item takes index 0.
            String thisAuthorID = _dataGridViewAuthor.Rows[_comboBoxAuthor.SelectedIndex - 1].Cells["author_id"].Value.ToString();

            String currentAuthorID = _dataGridViewContents.Rows[_dataGridViewContents.CurrentCell.RowIndex].Cells["author_id"].Value.ToString();
            // A text match on the row's id list: an author whose id already appears there is not
            // linked again.
            if (currentAuthorID.Contains(thisAuthorID))
            {
                return;
            }

            String contentsId = _labelID.Text;
            if (target_contents_id != null)
            {
                contentsId = target_contents_id;
            }
            // The link is stored with a fixed role string meaning "author".
            if (!_bookDB.addContentsAuthor(contentsId, thisAuthorID, "著者"))
            {
                MessageBox.Show("著者追加処理中にエラーが発生したため、アプリケーションを終了します。\r\nデータベースファイルは最後の保存操作後からは更新していません。", "ガラステ2 エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                sendErrorReport(_bookDB._errorMessage + "\r\ncontents_id : " + contentsId + "\r\nauthor_id : " + thisAuthorID, "");
                setIsSaved(true);
                Close();
                return;
            }

            String authorsStr;
            String authorKanasStr;
            String authorRolesStr;
            String authorSexesStr;
            String authorIDsStr;
            // autoUpdateAuthor returns the content's combined author fields. The five columns
            // below take these values so that the grid and the database agree.
            if (!_bookDB.autoUpdateAuthor(contentsId, out authorsStr, out authorKanasStr, out authorSexesStr, out authorRolesStr, out authorIDsStr))
            {
                MessageBox.Show("著者追加処理中にエラーが発生したため、アプリケーションを終了します。\r\nデータベースファイルは最後の保存操作後からは更新していません。", "ガラステ2 エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                sendErrorReport(_bookDB._errorMessage + "\r\nauthorsStr : " + authorsStr + "\r\nsauthorIDsStr : " + authorIDsStr, "");
                setIsSaved(true);
                Close();
                return;
            }

            _textBoxAuthor.Text = authorsStr;
            _dataGridViewContents.CurrentRow.Cells["author"].Value = authorsStr;
            updateDataGridViewContents(_dataGridViewContents.CurrentRow.Index, _dataGridViewContents.CurrentRow.Cells["author"].ColumnIndex);
            _dataGridViewContents.CurrentRow.Cells["author_kana"].Value = authorKanasStr;
            updateDataGridViewContents(_dataGridViewContents.CurrentRow.Index, _dataGridViewContents.CurrentRow.Cells["author_kana"].ColumnIndex);
            _dataGridViewContents.CurrentRow.Cells["author_sex"].Value = authorSexesStr;
            updateDataGridViewContents(_dataGridViewContents.CurrentRow.Index, _dataGridViewContents.CurrentRow.Cells["author_sex"].ColumnIndex);
            _dataGridViewContents.CurrentRow.Cells["author_role"].Value = authorRolesStr;
            updateDataGridViewContents(_dataGridViewContents.CurrentRow.Index, _dataGridViewContents.CurrentRow.Cells["author_role"].ColumnIndex);
            _dataGridViewContents.CurrentRow.Cells["author_id"].Value = authorIDsStr;
            updateDataGridViewContents(_dataGridViewContents.CurrentRow.Index, _dataGridViewContents.CurrentRow.Cells["author_id"].ColumnIndex);
            setIsSaved(false);
        }

        /// <summary>
        /// Exceptions while adding, such as a failed grid lookup, end the session the same way a
        /// failed write does.
        /// </summary>
        private void _buttonAddAuthor_Click(object sender, EventArgs e)
        {
            try
            {
                addComboboxAuthor();
            }
            catch (System.Exception ex)
            {
                MessageBox.Show("著者追加処理中にエラーが発生したため、アプリケーションを終了します。\r\nデータベースファイルは最後の保存操作後からは更新していません。\r\n\r\n" +
                                ex.Message, "ガラステ2 エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                sendErrorReport(ex.Message, ex.StackTrace);
                setIsSaved(true);
                Close();
            }
        }

        /// <summary>
        /// Removes the link between the selected author and a content. Without target_contents_id
        /// it acts only when the selected name appears in the panel's author text.
        /// </summary>
        private void deleteComboboxAuthor(String target_contents_id = null)
        {
            try {
                if (_comboBoxAuthor.SelectedIndex < 1)
                {
                    return;
                }

                if (!_textBoxAuthor.Text.Contains(_comboBoxAuthor.Text) && target_contents_id == null)
                {
                    return;
                }
                String currentAuthorID = _dataGridViewAuthor.Rows[_comboBoxAuthor.SelectedIndex - 1].Cells["author_id"].Value.ToString();
                String contentsId = _labelID.Text;
                if (target_contents_id != null)
                {
                    contentsId = target_contents_id;
                }
                if (!_bookDB.deleteContentsAuthor(contentsId, currentAuthorID))
                {
                    MessageBox.Show("処理中にエラーが発生したため、アプリケーションを終了します。\r\nデータベースファイルは最後の保存操作後からは更新していません。", "ガラステ2 エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    sendErrorReport(_bookDB._errorMessage + "\r\ncontents_id : " + contentsId + "\r\nauthor_id : " + currentAuthorID, "");
                    setIsSaved(true);
                    Close();
                    return;
                }

                // Removes the name from the displayed text together with one comma. From "A,B,C",
                // removing B cuts ",B" to give "A,C", and removing A cuts "A," to give "B,C". A
                // sole "A" is removed on its own, leaving the text empty.
                String deletedAuthor = _comboBoxAuthor.Text;
                int index = _textBoxAuthor.Text.IndexOf(_comboBoxAuthor.Text);
                if (index != 0)
                {
                    deletedAuthor = "," + deletedAuthor;
                }
                else if ((index + _comboBoxAuthor.Text.Length) != _textBoxAuthor.Text.Length)
                {
                    deletedAuthor = deletedAuthor + ",";
                }
                _textBoxAuthor.Text = _textBoxAuthor.Text.Replace(deletedAuthor, "");

                String authorsStr;
                String authorKanasStr;
                String authorRolesStr;
                String authorSexesStr;
                String authorIDsStr;
                // The grid columns are refreshed from the returned values, while the text box
                // keeps the trimmed text set above.
                if (!_bookDB.autoUpdateAuthor(contentsId, out authorsStr, out authorKanasStr, out authorSexesStr, out authorRolesStr, out authorIDsStr))
                {
                    MessageBox.Show("著者追加処理中にエラーが発生したため、アプリケーションを終了します。\r\nデータベースファイルは最後の保存操作後からは更新していません。", "ガラステ2 エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    sendErrorReport(_bookDB._errorMessage + "\r\nauthorsStr : " + authorsStr + "\r\nsauthorIDsStr : " + authorIDsStr, "");
                    setIsSaved(true);
                    Close();
                    return;
                }

                _dataGridViewContents.CurrentRow.Cells["author"].Value = authorsStr;
                updateDataGridViewContents(_dataGridViewContents.CurrentRow.Index, _dataGridViewContents.CurrentRow.Cells["author"].ColumnIndex);
                _dataGridViewContents.CurrentRow.Cells["author_kana"].Value = authorKanasStr;
                updateDataGridViewContents(_dataGridViewContents.CurrentRow.Index, _dataGridViewContents.CurrentRow.Cells["author_kana"].ColumnIndex);
                _dataGridViewContents.CurrentRow.Cells["author_sex"].Value = authorSexesStr;
                updateDataGridViewContents(_dataGridViewContents.CurrentRow.Index, _dataGridViewContents.CurrentRow.Cells["author_sex"].ColumnIndex);
                _dataGridViewContents.CurrentRow.Cells["author_role"].Value = authorRolesStr;
                updateDataGridViewContents(_dataGridViewContents.CurrentRow.Index, _dataGridViewContents.CurrentRow.Cells["author_role"].ColumnIndex);
                _dataGridViewContents.CurrentRow.Cells["author_id"].Value = authorIDsStr;
                updateDataGridViewContents(_dataGridViewContents.CurrentRow.Index, _dataGridViewContents.CurrentRow.Cells["author_id"].ColumnIndex);
                setIsSaved(false);
            }
            catch (System.Exception ex)
            {
                MessageBox.Show("著者削除処理中にエラーが発生したため、アプリケーションを終了します。\r\nデータベースファイルは最後の保存操作後からは更新していません。\r\n\r\n" +
                                ex.Message, "ガラステ2 エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                sendErrorReport(ex.Message, ex.StackTrace);
                setIsSaved(true);
                Close();
            }
        }

        private void _buttonDelete_Click(object sender, EventArgs e)
        {
            deleteComboboxAuthor();
        }

        /// <summary>
        /// Adds an author row to the grid table and to the working copy. A name that findAuthor
        /// already matches is refused with a message. Without author_id, the id is "GS2A_" plus the
        /// local time to the second as fourteen digits; repairAuthor passes an existing id instead.
        /// </summary>
        public void addNewAuthorToDB(String authorName, String authorKana, String author_id)
        {
            int authorIndex;
            if (findAuthor(authorName, out authorIndex) != "")
            {
                MessageBox.Show("同じ著者名を登録しようとしています。", "ガラステ2 エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            String nowSuffix = System.DateTime.Now.ToString("yyyyMMddHHmmss");
            String[] metadataText = { "GS2A_" + nowSuffix , authorName, authorKana };
            if(author_id != null)
                metadataText[0] = author_id;
            // The grid row is added before the database write. Because the author grid is sorted
            // by kana, the new row takes its sorted place.
            _dataTableAuthor.Rows.Add(metadataText);

            if (!_bookDB.addAuthor(metadataText[0], authorName, authorKana))
            {
                MessageBox.Show("処理中にエラーが発生したため、アプリケーションを終了します。\r\nデータベースファイルは最後の保存操作後からは更新していません。", "ガラステ2 エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                sendErrorReport(_bookDB._errorMessage + "\r\nauthor_id : " + metadataText[0] + "\r\nauthorName : " + authorName + "\r\nauthorKana : " + authorKana, "");
                setIsSaved(true);
                Close();
                return;
            }

            setIsSaved(false);
        }

        /// <summary>
        /// Switches to the author tab and shows the new-author dialog. On OK it rebuilds the combo
        /// from the grid so item positions match the grid rows again. It returns the dialog result
        /// so callers can stop on Cancel.
        /// </summary>
        private DialogResult addNewAuthorWithForm(String newAuthorName, String author_id)
        {
            _tabControlGridView.SelectedIndex = 1;
            NewAuthorForm nf = new NewAuthorForm(this, newAuthorName, author_id);
            DialogResult dr = nf.ShowDialog();
            if (dr == DialogResult.OK)
            {
                setAuthorComboBox();
            }
            return dr;
        }

        private void _buttonNewAuthor_Click(object sender, EventArgs e)
        {
            addNewAuthorWithForm("", null);
        }
        
        /// <summary>
        /// Follows the same pattern as addNewAuthorToDB with "GS2S_" ids, but no duplicate-name
        /// check is made.
        /// </summary>
        public void addNewSeriesToDB(String seriesName, String seriesKana)
        {
            String nowSuffix = System.DateTime.Now.ToString("yyyyMMddHHmmss");
            String[] metadataText = { "GS2S_" + nowSuffix, seriesName, seriesKana };
            _dataTableSeries.Rows.Add(metadataText);

            if (!_bookDB.addSeries("GS2S_" + nowSuffix, seriesName, seriesKana))
            {
                MessageBox.Show("処理中にエラーが発生したため、アプリケーションを終了します。\r\nデータベースファイルは最後の保存操作後からは更新していません。", "ガラステ2 エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                sendErrorReport(_bookDB._errorMessage + "\r\nseries_id : GS2S_" + nowSuffix + "\r\nseriesName : " + seriesName + "\r\nseriesKana : " + seriesKana, "");
                setIsSaved(true);
                Close();
                return;
            }

            setIsSaved(false);
        }

        /// <summary>
        /// Shows the series tab and the new-series dialog, then rebuilds the combo on OK. The
        /// optional name prefills the dialog.
        /// </summary>
        private DialogResult addNewSeriesWithForm(String newSeriesName = null)
        {
            _tabControlGridView.SelectedIndex = 2;
            NewSeriesForm sf = new NewSeriesForm(this, newSeriesName);
            DialogResult dr = sf.ShowDialog();
            if (dr == DialogResult.OK)
            {
                setSeriesComboBox();
            }
            return dr;
        }
              
        private void _buttonAddSeries_Click(object sender, EventArgs e)
        {
            addNewSeriesWithForm();
        }

        /// <summary>
        /// Adds a content file: a name already in the list is refused, and a row goes into the
        /// table and the working copy. The new last row is made current, and the file is copied to
        /// the staging folder for saveAndReOpen. Returns the row index, or -1 when refused or
        /// failed.
        /// </summary>
        public int addContentFile(String path)
        {
            for (int i = 0; i < _dataGridViewContents.Rows.Count; i++)
            {
                if (_dataGridViewContents.Rows[i].Cells["contents_filename"].Value != null)
                {
                    String fileName = _dataGridViewContents.Rows[i].Cells["contents_filename"].Value.ToString();
                    // Names are compared by file name only, so a file with the same name from
                    // another folder is also refused.
                    if (fileName == Path.GetFileName(path))
                    {
                        MessageBox.Show("\"" + fileName + "\" ファイルは既に存在するので、\n追加できません。", "GS2コンテンツ追加エラー", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                        return -1;
                    }
                }
            }

            String contentsID = addNewContentsToDB(path);
            if (contentsID == "") {
                return -1;
            }

            // Making the new row current fires RowEnter, which loads it into the panel.
            _tabControlGridView.SelectedIndex = 0;
            _dataGridViewContents.CurrentCell = _dataGridViewContents.Rows[_dataGridViewContents.Rows.Count - 1].Cells["title"];
            setIsSaved(false);

            String localContentPath = _tempLocalAddedFilesDir + "\\" + System.IO.Path.GetFileName(path);
            Cursor cursor = Cursor;
            Cursor = Cursors.WaitCursor;
            // The file is copied rather than moved, so the user's file stays where it was; a
            // staged file with the same name is overwritten.
            System.IO.File.Copy(path, localContentPath, true);
            Cursor = cursor;

            return _dataGridViewContents.RowCount - 1;
        }

        /// <summary>
        /// One drop handler serves two cases: a .db file with nothing open is opened, and anything
        /// else is added as content.
        /// </summary>
        private void _dataGridViewContents_DragDrop(object sender, DragEventArgs e)
        {
            string[] fileNames = (string[])e.Data.GetData(DataFormats.FileDrop);
            String filePath = fileNames[0];
            String ext = System.IO.Path.GetExtension(filePath).ToLower();
            if(_bookDB == null && ext == ".db") {
                openDBFile(filePath);
                return;
            }
            addContentFile(filePath);
        }

        /// <summary>
        /// Builds and stores the row for a new content, with an id of "GS2C_" plus the time to the
        /// second. Title, kana and file name all start as the cleaned file name, and kind_flg is
        /// "0". The device path points into myclip, and the cover is the shared no-image picture.
        /// </summary>
        private String addNewContentsToDB(String newContentFilePath)
        {
            String nowSuffix = System.DateTime.Now.ToString("yyyyMMddHHmmss");
            String contentsFilename = System.IO.Path.GetFileName(newContentFilePath);

            // ファイル名に使われない文字を削除
            contentsFilename = contentsFilename.Replace("\"", "");
            // For example, "a:b?.txt" becomes "ab.txt".
            contentsFilename = contentsFilename.Replace("?", "");
            contentsFilename = contentsFilename.Replace(":", "");
            contentsFilename = contentsFilename.Replace("/", "");
            contentsFilename = contentsFilename.Replace("*", "");
            contentsFilename = contentsFilename.Replace("<", "");
            contentsFilename = contentsFilename.Replace(">", "");
            contentsFilename = contentsFilename.Replace("|", "");


            // The type is chosen by extension, ignoring case: zbf, txt, pdf, lvf and gvf each map
            // to one entry of _MimeTypeArray. Any other extension is treated as plain text.
            String mimeType = "text/plain";
            String extension = System.IO.Path.GetExtension(contentsFilename).ToLower();
            if(extension == ".zbf") {
                mimeType = "application/x-sharp-xmdf";
            }
            else if(extension == ".txt") {
                mimeType = "text/plain";
            }
            else if(extension == ".pdf") {
                mimeType = "application/pdf";
            }
            else if (extension == ".lvf")
            {
                mimeType = "application/x-sharp-neo-xmdf";
            }
            else if (extension == ".gvf")
            {
                mimeType = "application/x-sharp-dotbook";
            }

            // Eighteen values in the order of openDBFile's select list, from contents_id to
            // mime_type. The unbound cover column is not part of the table.
            string[] metadataText = { "GS2C_" + nowSuffix,
                                      contentsFilename,
                                      contentsFilename,
                                      null,
                                      null,
                                      null,
                                      null,
                                      null,
                                      null,
                                      null,
                                      "0",
                                      null,
                                      contentsFilename,
                                      "/sdcard/SND/0001/myclip/" + contentsFilename,
                                      "/sdcard/SND/0001/contents/myclip_noimage.jpg",
                                      null,
                                      null,
                                      mimeType };
            _dataTableContents.Rows.Add(metadataText);

            if (!_bookDB.addContents("GS2C_" + nowSuffix, contentsFilename, mimeType))
            {
                MessageBox.Show("コンテンツ追加処理中にエラーが発生したため、アプリケーションを終了します。\r\nデータベースファイルは最後の保存操作後からは更新していません。", "ガラステ2 エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                sendErrorReport(_bookDB._errorMessage + "\r\ncontents_id : GS2C_" + nowSuffix + "\r\nfilename : " + contentsFilename, "");
                setIsSaved(true);
                Close();
                return "";
            }

            setIsSaved(false);
            return metadataText[0];
        }

        /// <summary>
        /// Accepts a .db file only while nothing is open, and the five content extensions only
        /// while a file is open. A file drop of any other kind leaves the effect at its default.
        /// </summary>
        private void _dataGridViewContents_DragEnter(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                string[] fileNames = (string[])e.Data.GetData(DataFormats.FileDrop);
                string fileName = fileNames[0];
                string ext = Path.GetExtension(fileName).ToLower();
                // コンテンツ追加処理
                if(_bookDB == null && ext == ".db") {
                    e.Effect = DragDropEffects.Copy;
                    return;
                }
                if (_bookDB != null && (ext == ".lvf" || ext == ".zbf" || ext == ".txt" || ext == ".pdf" || ext == ".gvf")) {
                    e.Effect = DragDropEffects.Copy;
                    return;
                }
            }
            else
            {
                e.Effect = DragDropEffects.None;
            }
        }

        /// <summary>
        /// Looks up an author by name, ignoring case and spaces, so "Foo Bar", "foo bar" and
        /// "FooBar" all match. Returns the stored name and its grid row, or "" and -1.
        /// </summary>
        private String findAuthor(String author, out int rowIndex)
        {
            String compareAuthor = author.ToLower().Replace(" ", "");
            for (int i = 0; i < _dataGridViewAuthor.Rows.Count; i++)
            {
                if (_dataGridViewAuthor.Rows[i].Cells["author"].Value != null)
                {
                    String gridAuthorName = _dataGridViewAuthor.Rows[i].Cells["author"].Value.ToString();
                    if (gridAuthorName.ToLower().Replace(" ", "") == compareAuthor)
                    {
                        rowIndex = i;
                        return gridAuthorName;
                    }
                }
            }
            rowIndex = -1;
            return "";
        }

        /// <summary>
        /// Attaches an author to the current content for a caller. An existing author is selected
        /// and linked. Otherwise the author is added and the combo rebuilt, then the name is looked
        /// up again because the sorted grid can place it at any row.
        /// </summary>
        public void addExistOrNewAuthor(String authorName, String authorKana)
        {
            int rowIndex;
            if (findAuthor(authorName, out rowIndex) != "")
            {
                _comboBoxAuthor.SelectedIndex = rowIndex + 1;
                addComboboxAuthor();
                return;
            }
            addNewAuthorToDB(authorName, authorKana, null);
            setAuthorComboBox();
            findAuthor(authorName, out rowIndex);
            _comboBoxAuthor.SelectedIndex = rowIndex + 1;
            addComboboxAuthor();
        }

        /// <summary>
        /// Shows the error report dialog with the program's file version, the message and a
        /// shortened stack trace. A fixed build folder prefix is stripped from the paths.
        /// </summary>
        public void sendErrorReport(String message, String stackTrace="")
        {
            StringBuilder detailBuilder = new StringBuilder();
            if (stackTrace == "")
            {
                // With no trace given, the current stack is used. Splitting on both CR and LF
                // leaves an empty entry after each CR LF line, so frames sit at even indexes. Past
                // the stack query and this method, index 6 is the caller, and indexes 8 and 10 add
                // two further frames.
                stackTrace = System.Environment.StackTrace.Replace("C:\\home\\galast2\\GalaSt2\\GalaSt2\\", "");
                char[] separator = { '\r', '\n' };
                String[] lines = stackTrace.Split(separator);
                detailBuilder.Append(lines[6]);
                for (int i = 8; i < lines.Length && i < 12; i += 2)
                {
                    detailBuilder.Append("\r\n\r\n" + lines[i]);
                }
            }
            else
            {
                detailBuilder.Append(stackTrace.Replace("C:\\home\\galast2\\GalaSt2\\GalaSt2\\", ""));
                // With a trace given, the first line is kept, then every second entry from index
                // 2. Frames whose line holds "場所 System." (the Japanese-language form for a System
                // namespace frame) collapse to " . " and widen the window by one frame. The last
                // collapsed frame is printed just before the next line kept; "A", "System.X", "B"
                // gives "A . ", then System.X, then B.
                if (detailBuilder.ToString().Contains('\n'))
                {
                    char[] separator = { '\r', '\n' };
                    string[] lines = detailBuilder.ToString().Split(separator);
                    detailBuilder.Clear();
                    detailBuilder.Append(lines[0]);
                    int upperBound = 6;
                    String lastLocation = "";
                    for (int i = 2; i < lines.Length && i < upperBound; i += 2)
                    {
                        if (lines[i].Contains("場所 System."))
                        {
                            detailBuilder.Append(" . ");
                            lastLocation = "\r\n\r\n" + lines[i];
                            upperBound += 2;
                            continue;
                        }
                        detailBuilder.Append(lastLocation + "\r\n\r\n" + lines[i]);
                        lastLocation = "";
                    }
                }
            }
            FileVersionInfo versionInfo = FileVersionInfo.GetVersionInfo(Assembly.GetExecutingAssembly().Location);
            ErrorReportForm error = new ErrorReportForm(versionInfo.FileVersion, message, detailBuilder.ToString());
            error.ShowDialog();
        }

        /// <summary>
        /// Staging folder under the system temp path for added contents and pending covers. It is
        /// recreated at open, emptied into the database folder at save and deleted at close.
        /// </summary>
        public static String _tempLocalAddedFilesDir = System.IO.Path.GetTempPath() + @"GS2Temp";

        /// <summary>
        /// Reads a title and author guess from the current text content, lets the user choose which
        /// parts to use, then applies them. Setting the title text box writes the title through its
        /// change handler.
        /// </summary>
        private void guessTitleAuthor()
        {
            String title = "";
            String author = "";
            if (!findTitleAuthor(ref title, ref author))
            {
                return;
            }
            FindTitleAuthorForm findTitleAuthorForm = new FindTitleAuthorForm(title, author);
            DialogResult result = findTitleAuthorForm.ShowDialog();

            if (result == DialogResult.OK)
            {
                if (findTitleAuthorForm._checkBoxUseTitle.Checked)
                {
                    _textBoxTitle.Text = findTitleAuthorForm._textBoxFTATitle.Text;
                }
                if (findTitleAuthorForm._checkBoxUseAuthor.Checked)
                {
                    int rowIndex;
                    // An existing author is linked directly. Otherwise the new-author dialog opens
                    // prefilled with the guess. If the saved name differs from the guess, the
                    // lookup gives -1, the combo moves to the blank item and nothing is linked.
                    if (findAuthor(findTitleAuthorForm._textBoxFTAAuthor.Text, out rowIndex) != "")
                    {
                        _comboBoxAuthor.SelectedIndex = rowIndex + 1;
                        addComboboxAuthor();
                        return;
                    }
                    if (addNewAuthorWithForm(findTitleAuthorForm._textBoxFTAAuthor.Text, null) == System.Windows.Forms.DialogResult.Cancel)
                    {
                        return;
                    }
                    findAuthor(findTitleAuthorForm._textBoxFTAAuthor.Text, out rowIndex);
                    _comboBoxAuthor.SelectedIndex = rowIndex + 1;
                    addComboboxAuthor();
                }
            }
        }

        private void _toolStripMenuItemFindTitleAuthor_Click(object sender, EventArgs e)
        {
            guessTitleAuthor();
        }

        /// <summary>
        /// Finds the current content on disk. It looks first in the database folder under contents
        /// or myclip, then in the staging folder for content added since the last save. Returns ""
        /// after a message and a report when neither exists.
        /// </summary>
        private String getCurrentExistContentFilePath()
        {
            String contentPath = _dataGridViewContents.CurrentRow.Cells["contents_filepath"].Value.ToString();
            String filePath = _bookDBDirectory + "\\" + getContentLastFolderName(contentPath) + "\\" + System.IO.Path.GetFileName(contentPath);
            if(!System.IO.File.Exists(filePath))
            {
                filePath = _tempLocalAddedFilesDir + "\\" + System.IO.Path.GetFileName(contentPath);
                if(!System.IO.File.Exists(filePath))
                {
                    MessageBox.Show("コンテンツファイルが存在しません", "ガラステ2 エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    sendErrorReport(filePath + "ファイルが存在しません");
                    return "";
                }
            }
            return filePath;
        }

        private bool findTitleAuthor(ref String title, ref String author)
        {
            String filePath = getCurrentExistContentFilePath();
            if(filePath == "")
            {
                return false;
            }

            String[] fileContents = new String[4];
            StreamReader sr = new StreamReader(filePath, System.Text.Encoding.GetEncoding("shift_jis"));
            fileContents[0] = sr.ReadLine();
            fileContents[1] = sr.ReadLine();
            fileContents[2] = sr.ReadLine();
            fileContents[3] = sr.ReadLine();
            sr.Close();
            if (fileContents[2] == "")
            {
                title = fileContents[0];
                author = fileContents[1];
            }
            else if (fileContents[3] == "")
            {
                if (fileContents[0] == fileContents[1])
                {
                    title = fileContents[0];
                    author = fileContents[2];
                }
                else
                {
                    title = fileContents[0] + " - " + fileContents[1];
                    author = fileContents[2];
                }
            }
            return true;
        }

        /// <summary>
        /// Adopts an image already in the staging folder as the current row's pending cover. The
        /// device path is its file name under covers.
        /// </summary>
        private void changeThumbnail(String filePath)
        {
            DataGridViewRow row = _dataGridViewContents.Rows[_dataGridViewContents.CurrentRow.Index];
            String thumbnailFilePath = "/sdcard/SND/0001/covers/" + System.IO.Path.GetFileName(filePath);
            row.Cells["local_thumbnail_filepath"].Value = filePath;
            row.Cells["thumbnail_filepath"].Value = thumbnailFilePath;
            updateDataGridViewContents(_dataGridViewContents.CurrentRow.Index, row.Cells["thumbnail_filepath"].ColumnIndex);
            _pictureBoxThumbnail.Load(filePath.Replace('\\', Path.DirectorySeparatorChar));
            setIsSaved(false);
        }

        /// <summary>
        /// Creates a cover from title and author text. The dialog receives a staging path named
        /// after the content file with .jpg, so "story.txt" gives "story.jpg". On OK, that path
        /// becomes the pending cover.
        /// </summary>
        private void makeThumbnailFromBiblio()
        {
            String title = _dataGridViewContents.CurrentRow.Cells["title"].Value.ToString();
            String author = _dataGridViewContents.CurrentRow.Cells["author"].Value.ToString() ;
            String contentPath = _dataGridViewContents.CurrentRow.Cells["contents_filepath"].Value.ToString();
            String thumbnailPath = _tempLocalAddedFilesDir + "\\" + System.IO.Path.GetFileNameWithoutExtension(contentPath) + ".jpg";

            MakeThumbnailForm mkThumbnailForm = new MakeThumbnailForm(title, author, thumbnailPath, _settings);
            DialogResult result = mkThumbnailForm.ShowDialog();

            if (result == DialogResult.OK)
            {
                changeThumbnail(thumbnailPath);
            }
        }

        private void _toolStripMenuItemMakeThumbnail_Click(object sender, EventArgs e)
        {
            makeThumbnailFromBiblio();
        }

        private void _buttonMakeThumb_Click(object sender, EventArgs e)
        {
            makeThumbnailFromBiblio();
        }

        private void バージョンToolStripMenuItem_Click(object sender, EventArgs e)
        {
            VersionForm vf = new VersionForm();
            vf.ShowDialog();
        }

        private void toolStrip1_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {

        }

        /// <summary>
        /// The dialog lists .db files, with an all-files choice as well.
        /// </summary>
        private void openDBFileWithDialog()
        {
            OpenFileDialog openFileDialog1 = new OpenFileDialog();
            openFileDialog1.Filter = "DBファイル(*.db)|*.db|すべてのファイル(*.*)|*.*";
            DialogResult dialogResult = openFileDialog1.ShowDialog();

            if (dialogResult == DialogResult.OK)
            {
                openDBFile(openFileDialog1.FileName);
            }
        }

        private void toolStripButtonOpen_Click(object sender, EventArgs e)
        {
            openDBFileWithDialog();
        }

        private void toolStripButtonSave_Click(object sender, EventArgs e)
        {
            saveAndReOpen();
            setIsSaved(true);
        }

        private void toolStripButtonNewAuthor_Click(object sender, EventArgs e)
        {
            addNewAuthorWithForm("", null);
        }

        private void toolStripButtonNewSeries_Click(object sender, EventArgs e)
        {
            addNewSeriesWithForm();
        }

        private void toolStripButtonGuess_Click(object sender, EventArgs e)
        {
            guessTitleAuthor();
        }

        private void toolStripButtonMakeThumbnail_Click(object sender, EventArgs e)
        {
            makeThumbnailFromBiblio();
        }

        /// <summary>
        /// Picks a cover image with a dialog and stages it the same way a drop on the picture box
        /// does.
        /// </summary>
        private void サムネール設定TToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog1 = new OpenFileDialog();

            DialogResult dialogResult = openFileDialog1.ShowDialog();

            if (dialogResult == DialogResult.OK)
            {
                setThumbnailFile(openFileDialog1.FileName);
            }
        }

        /// <summary>
        /// Opens the help page shipped beside the executable in the default viewer.
        /// </summary>
        private void 使い方を表示ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            String helpPath = Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath) + "\\ガラステ2.html";
            System.Diagnostics.Process p = new System.Diagnostics.Process();
            p.StartInfo.UseShellExecute = true;
            p.StartInfo.FileName = helpPath;
            // Elsewhere than on Windows the desktop's opener shows the page.
            if (Environment.OSVersion.Platform == PlatformID.Unix)
            {
                p.StartInfo.FileName = "xdg-open";
                p.StartInfo.Arguments = "\"" + helpPath.Replace('\\', '/') + "\"";
            }
            p.Start();
        }

        /// <summary>
        /// Shows the row's title, author and file name, and returns true only on OK.
        /// </summary>
        private bool confirmDeleteRow(DataGridViewRow row)
        {
            String title = row.Cells["title"].Value.ToString();
            String author = row.Cells["author"].Value.ToString();
            String contentsFilePath = System.IO.Path.GetFileName(row.Cells["contents_filepath"].Value.ToString());

            ConfirmDeleteForm cdf = new ConfirmDeleteForm(title, author, contentsFilePath);
            DialogResult dr = cdf.ShowDialog();

            if (dr == DialogResult.OK)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Called by the grid before it removes a row, and by ProcessCmdKey. On confirmation, the
        /// content and its author links are deleted from the working copy and the row is allowed to
        /// go. Otherwise the delete is cancelled.
        /// </summary>
        private void _dataGridViewContents_UserDeletingRow(object sender, DataGridViewRowCancelEventArgs e)
        {
            if (_bookDB != null)
            {
                if (confirmDeleteRow(e.Row))
                {
                    if (!_bookDB.deleteLine("mst_contents", "contents_id", e.Row.Cells["contents_id"].Value.ToString()))
                    {
                        MessageBox.Show("処理中にエラーが発生したため、アプリケーションを終了します。\r\nデータベースファイルは最後の保存操作後からは更新していません。", "ガラステ2 エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        sendErrorReport(_bookDB._errorMessage + "\r\ncontents_id : " + e.Row.Cells["contents_id"].Value.ToString(), "");
                        setIsSaved(true);
                        Close();
                        return;
                    }
                    if (!_bookDB.deleteLine("tbl_contents_author", "contents_id", e.Row.Cells["contents_id"].Value.ToString()))
                    {
                        MessageBox.Show("処理中にエラーが発生したため、アプリケーションを終了します。\r\nデータベースファイルは最後の保存操作後からは更新していません。", "ガラステ2 エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        sendErrorReport(_bookDB._errorMessage + "\r\ncontents_id : " + e.Row.Cells["contents_id"].Value.ToString(), "");
                        setIsSaved(true);
                        Close();
                        return;
                    }
                    
                    setIsSaved(false);
                }
                else
                {
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// The Delete key in the list goes through UserDeletingRow here: Mono's grid removes the
        /// selected rows without raising it, so they would leave the list and stay in the database.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // The selection is copied to a list first because removing rows from the table changes
            // SelectedRows during the loop. Returning true consumes the key, so the grid does not
            // handle the same Delete again.
            if (keyData == Keys.Delete && _dataGridViewContents.Focused)
            {
                foreach (DataGridViewRow row in _dataGridViewContents.SelectedRows.Cast<DataGridViewRow>().ToList())
                {
                    DataGridViewRowCancelEventArgs e = new DataGridViewRowCancelEventArgs(row);
                    _dataGridViewContents_UserDeletingRow(_dataGridViewContents, e);
                    if (!e.Cancel)
                    {
                        _dataTableContents.Rows.Remove(((DataRowView)row.DataBoundItem).Row);
                    }
                }
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Deletes the current row after confirmation: first the table row, then the content and
        /// its author links in the working copy. The panel then loads the same index, or the new
        /// last row if the deleted row was last.
        /// </summary>
        private void 選択コンテンツ削除XToolStripMenuItem_Click(object sender, EventArgs e)
        {
            int currentRowIndex = _dataGridViewContents.CurrentCell.RowIndex;

            DataGridViewRow currentRow = _dataGridViewContents.Rows[currentRowIndex];
            if (confirmDeleteRow(currentRow))
            {
                String contentsID = currentRow.Cells["contents_id"].Value.ToString();
                _dataTableContents.Rows.Remove(((DataRowView)currentRow.DataBoundItem).Row);
                if (!_bookDB.deleteLine("mst_contents", "contents_id", contentsID))
                {
                    MessageBox.Show("処理中にエラーが発生したため、アプリケーションを終了します。\r\nデータベースファイルは最後の保存操作後からは更新していません。", "ガラステ2 エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    sendErrorReport(_bookDB._errorMessage + "\r\ncontents_id : " + contentsID, "");
                    setIsSaved(true);
                    Close();
                    return;
                }
                if (!_bookDB.deleteLine("tbl_contents_author", "contents_id", contentsID))
                {
                    MessageBox.Show("処理中にエラーが発生したため、アプリケーションを終了します。\r\nデータベースファイルは最後の保存操作後からは更新していません。", "ガラステ2 エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    sendErrorReport(_bookDB._errorMessage + "\r\ncontents_id : " + contentsID, "");
                    setIsSaved(true);
                    Close();
                    return;
                }

                // With five rows and the last one, index 4, deleted, four rows remain and index 3
                // is loaded.
                if (_dataGridViewContents.Rows.Count != 0)
                {
                    if (_dataGridViewContents.Rows.Count - 1 < currentRowIndex)
                    {
                        currentRowIndex = _dataGridViewContents.Rows.Count - 1;
                    }
                    dataGridViewContents_changeCurrentRow(currentRowIndex);
                }

                setIsSaved(false);
            }
        }

        private void openOToolStripMenuItem_Click(object sender, EventArgs e)
        {
            openDBFileWithDialog();
        }

        /// <summary>
        /// The filter offers the five content types that addNewContentsToDB maps to a MIME type.
        /// </summary>
        private void コンテンツ追加IToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog1 = new OpenFileDialog();
            openFileDialog1.Filter = "テキストファイル(*.txt)|*.txt|ZBFファイル(*.zbf)|*.zbf|LVFファイル(*.lvf)|*.lvf|PDFファイル(*.pdf)|*.pdf|.bookファイル(*.gvf)|*.gvf";
            DialogResult dr = openFileDialog1.ShowDialog();

            if (dr == DialogResult.OK)
            {
                addContentFile(openFileDialog1.FileName);
            }
        }

        private void _dataGridViewContents_SelectionChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// The download window is given this form and shown modally; the toolbar button opens the
        /// same window.
        /// </summary>
        private void 青空文庫から書籍をダウンロードAToolStripMenuItem_Click(object sender, EventArgs e)
        {
            WebForm web = new WebForm(this);
            web.ShowDialog();
        }

        private void gutenbergから書籍をダウンロードGToolStripMenuItem_Click(object sender, EventArgs e)
        {
            GutenbergWebForm web = new GutenbergWebForm(this);
            web.ShowDialog();
        }

        private void バックアップToolStripMenuItem_Click(object sender, EventArgs e)
        {
            backup();
        }

        /// <summary>
        /// After confirmation, copies the whole database folder, covers and myclip included, into
        /// GS2Backup under the configured folder. Working copies are left out, so the backup
        /// reflects the last save. A copy failure closes the form.
        /// </summary>
        private void backup()
        {
            if (_settings._backupFolder == "" || !System.IO.Directory.Exists(_settings._backupFolder))
            {
                MessageBox.Show("バックアップ先が未指定もしくは存在しません。\r\n\r\n" +
                                "「編集」メニューの「設定」で指定してください。", "ガラステ2", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
                

            if (DialogResult.OK == MessageBox.Show("現在開いているコンテンツ一式を下記フォルダーに上書きコピーします。" +
                                                    "（ファイル更新日が新しいものだけをコピーします）\r\n\r\n" +
                                                    "\u3000\u3000" + _settings._backupFolder + "\r\n\r\n" +
                                                    "よろしいですか？", "ガラステ2 バックアップ", MessageBoxButtons.OKCancel, MessageBoxIcon.Question))
            {
                String destFolder = _settings._backupFolder + @"\GS2Backup";
                this.Cursor = Cursors.WaitCursor;
                if (!recursiveBackup(_bookDBDirectory, destFolder))
                {
                    this.Cursor = Cursors.Default;
                    setIsSaved(true);
                    Close();
                    return;
                }
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Mirrors srcFolder into destFolder, recursing into subfolders. A file is copied when it
        /// is missing or when the backup's last write time is older, so unchanged files are not
        /// copied again. The first failure shows a message and makes every level return false.
        /// </summary>
        private bool recursiveBackup(String srcFolder, String destFolder)
        {
            try
            {
                if (!System.IO.Directory.Exists(destFolder))
                {
                    System.IO.Directory.CreateDirectory(destFolder);
                }
                foreach (String srcFilePath in System.IO.Directory.GetFiles(srcFolder))
                {
                    String filename = System.IO.Path.GetFileName(srcFilePath);
                    if (!filename.EndsWith(".db.GS2WORK"))
                    {
                        if (!System.IO.File.Exists(destFolder + "\\" + filename))
                        {
                            System.IO.File.Copy(srcFolder + "\\" + filename, destFolder + "\\" + filename, true);
                        }
                        else
                        {
                            System.DateTime srcDt = System.IO.File.GetLastWriteTime(srcFolder + "\\" + filename);
                            System.DateTime destDt = System.IO.File.GetLastWriteTime(destFolder + "\\" + filename);
                            if (destDt < srcDt)
                            {
                                System.IO.File.Copy(srcFolder + "\\" + filename, destFolder + "\\" + filename, true);
                            }
                        }
                    }
                }
                foreach (String srcFolderPath in System.IO.Directory.GetDirectories(srcFolder))
                {
                    String folderName = Path.GetFileName(srcFolderPath);
                    if (!recursiveBackup(srcFolder + "\\" + folderName, destFolder + "\\" + folderName))
                    {
                        return false;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("バックアップ処理中にエラーが発生したため、アプリケーションを終了します。\r\nデータベースファイルは最後の保存操作後からは更新していません。", "ガラステ2 エラー", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                sendErrorReport(ex.Message, ex.StackTrace);
                return false;
            }
            return true;
        }

        /// <summary>
        /// After a message explaining when author records go missing, offers to rebuild them for
        /// the selected content.
        /// </summary>
        private void 消えた著者を復活ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("ガラステ2 v1.1.1以前で作成したデータをGalapagos Stationをv1.0.3で同期させると、設定した著者がブックシェルフの著者タブに現れなくなる問題が発生します。\r\n\r\n" +
                                "取り急ぎ、コンテンツ一覧で設定されている著者を著者タブに復活させます。\r\n\r\n選択中の書籍の著者を復活させますか？",
                                "ガラステ2 著者修復", System.Windows.Forms.MessageBoxButtons.OKCancel, System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.OK)
            {
                MessageBox.Show("次のダイアログで著者の詳細を入力してください。", "ガラステ2 著者修復", MessageBoxButtons.OK, MessageBoxIcon.Information);
                repairAuthor();
            }
        }

        /// <summary>
        /// For each author id the selected content still links to, the new-author dialog recreates
        /// the author under that same id, prefilled with the row's author text. Every content
        /// linked to that id is then made current and relinked, deleting first and adding second.
        /// Add skips an id already in the row's author_id, and the delete refreshes that column
        /// without it.
        /// </summary>
        private void repairAuthor()
        {
            String contents_id = _labelID.Text;
            String authorName = _textBoxAuthor.Text;
            try
            {
                List<String> author_ids = _bookDB.getAuthorList(contents_id);
                if (author_ids.Count == 0)
                {
                    MessageBox.Show("選択中のコンテンツの著者が存在しないか、データベースと整合しませんでした。\r\n\r\n" +
                                    "処理を中断します。\r\n\r\n" +
                                    "手動で著者を追加してください。", "ガラステ2 エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                foreach(String author_id in author_ids)
                {
                    // Cancel skips this id and moves on to the next one.
                    if (addNewAuthorWithForm(authorName, author_id) == System.Windows.Forms.DialogResult.Cancel)
                    {
                        continue;
                    }

                    // Returns to the contents tab after the dialog switched to the author tab.
                    _tabControlGridView.SelectedIndex = 0;
                    for (int i = 0; i < _dataGridViewAuthor.Rows.Count; i++)
                    {
                        if (_dataGridViewAuthor.Rows[i].Cells["author_id"].Value.ToString() == author_id)
                        {
                            _comboBoxAuthor.SelectedIndex = i + 1;
                            break;
                        }
                    }

                    List<String> contents = _bookDB.getContentsListByAuthorID(author_id);
                    foreach(String pcontents_id in contents)
                    {
                        for (int i = 0; i < _dataGridViewContents.Rows.Count; i++)
                        {
                            if (_dataGridViewContents.Rows[i].Cells["contents_id"].Value.ToString() == pcontents_id)
                            {
                                _dataGridViewContents.CurrentCell = _dataGridViewContents.Rows[i].Cells["author"];
                                dataGridViewContents_changeCurrentRow(i);
                                deleteComboboxAuthor(pcontents_id);
                                addComboboxAuthor(pcontents_id);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("バックアップ処理中にエラーが発生したため、アプリケーションを終了します。\r\nデータベースファイルは最後の保存操作後からは更新していません。", "ガラステ2 エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                sendErrorReport(ex.Message, ex.StackTrace);
                setIsSaved(true);
                Close();
            }
        }

        /// <summary>
        /// Returns the first series row with exactly this name, or -1.
        /// </summary>
        private int getSameSeriesIndex(String seriesName)
        {
            for (int i = 0; i < _dataGridViewSeries.Rows.Count; i++)
            {
                if (_dataGridViewSeries.Rows[i].Cells["series"].Value.ToString() == seriesName)
                {
                    return i;
                }
            }
            return -1;
        }

        /// <summary>
        /// Returns the series_id of the matching series row, or null when no series has that name.
        /// </summary>
        private String findSeriesId(String seriesName)
        {
            int sameSeriesIndex = getSameSeriesIndex(seriesName);
            if (sameSeriesIndex != -1)
            {
                return _dataGridViewSeries.Rows[sameSeriesIndex].Cells["series_id"].Value.ToString();
            }
            return null;
        }

        /// <summary>
        /// Goes through each content that names a series but has no series_id. An existing series
        /// of that name supplies its kana and id directly. Otherwise the new-series dialog opens
        /// prefilled; on OK the row is made current so setSeries, which works on the current row,
        /// can find the new id.
        /// </summary>
        void repairSeries()
        {
            for (int i = 0; i < _dataGridViewContents.Rows.Count; i++)
            {
                String contentsTitle = _dataGridViewContents.Rows[i].Cells["title"].Value.ToString();
                DataGridViewCell seriesCell = _dataGridViewContents.Rows[i].Cells["series"];
                DataGridViewCell seriesIdCell = _dataGridViewContents.Rows[i].Cells["series_id"];
                if (seriesCell != null && seriesCell.Value.ToString() != "" &&
                    seriesIdCell.Value.ToString() == "")
                {
                    String seriesName = seriesCell.Value.ToString();
                    int sameSeriesIndex = getSameSeriesIndex(seriesName);
                    if (sameSeriesIndex != -1)
                    {
                        _dataGridViewContents.Rows[i].Cells["series_kana"].Value = _dataGridViewSeries.Rows[sameSeriesIndex].Cells["series_kana"].Value.ToString();
                        _dataGridViewContents.Rows[i].Cells["series_id"].Value = _dataGridViewSeries.Rows[sameSeriesIndex].Cells["series_id"].Value.ToString();
                        updateDataGridViewContents(i, _dataGridViewContents.Columns["series_kana"].Index);
                        updateDataGridViewContents(i, _dataGridViewContents.Columns["series_id"].Index);
                        continue;
                    }
                    if (addNewSeriesWithForm(seriesName) == System.Windows.Forms.DialogResult.Cancel)
                    {
                        continue;
                    }

                    _dataGridViewContents.CurrentCell = _dataGridViewContents.Rows[i].Cells["title"];
                    setSeries(seriesName);

                }
            }
        }

        private void 消えたシリーズを復活ToolStripMenuItem_Click(object sender, EventArgs e)
        {

            if (MessageBox.Show("ガラステ2 v1.1.1以前で作成したデータをGalapagos Stationをv1.0.3で同期させると、設定したシリーズ表示がされなくなる問題が発生します。\r\n\r\n" +
                                "取り急ぎ、コンテンツ一覧で設定されているシリーズを復活させます。\r\n\r\nシリーズを復活させますか？",
                                "ガラステ2 シリーズ修復", System.Windows.Forms.MessageBoxButtons.OKCancel, System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.OK)
            {
                MessageBox.Show("次のダイアログでシリーズの詳細を入力してください。", "ガラステ2 シリーズ修復", MessageBoxButtons.OK, MessageBoxIcon.Information);
                repairSeries();
            }        
        }

        private void 不具合要望のご連絡ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ErrorReportForm error = new ErrorReportForm("", "", "");
            error.ShowDialog();
        }

        private void toolStripButtonAozora_Click(object sender, EventArgs e)
        {
            WebForm web = new WebForm(this);
            web.ShowDialog();
        }

        private void toolStripButtonGutenberg_Click(object sender, EventArgs e)
        {
            GutenbergWebForm web = new GutenbergWebForm(this);
            web.ShowDialog();
        }

        private void toolStripButtonBackup_Click(object sender, EventArgs e)
        {
            backup();
        }

        /// <summary>
        /// Runs when focus leaves the type combo. The chosen entry of _MimeTypeArray is written
        /// straight to the working copy, then to the grid, whose write also stamps update_date.
        /// </summary>
        private void _comboBoxMimeType_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (_bookDB == null || _comboBoxMimeType.SelectedIndex == -1)
            {
                return;
            }
            String mimeType = _MimeTypeArray[_comboBoxMimeType.SelectedIndex];
            String contentsID = _labelID.Text;
            if (!_bookDB.updateContentValue(contentsID, "mime_type", mimeType))
            {
                MessageBox.Show("処理中にエラーが発生したため、アプリケーションを終了します。\r\nデータベースファイルは最後の保存操作後からは更新していません。", "ガラステ2 エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                sendErrorReport(_bookDB._errorMessage + "\r\ncolumn_name : mime_type\r\nvalue : " + mimeType, "");
                setIsSaved(true);
                Close();
                return;
            }
            setIsSaved(false);
            _dataGridViewContents.CurrentRow.Cells["mime_type"].Value = mimeType;
            updateDataGridViewContents(_dataGridViewContents.CurrentRow.Index, _dataGridViewContents.CurrentRow.Cells["mime_type"].ColumnIndex);
            setIsSaved(false);
        }

        /// <summary>
        /// The known content types. Their order matters: item i of the type combo shows entry i,
        /// and the combo's index selects the stored value.
        /// </summary>
        private ReadOnlyCollection<String> _MimeTypeArray = new ReadOnlyCollection<String>(new[] { "application/x-sharp-xmdf",
                                                                                                    "application/x-sharp-neo-xmdf",
                                                                                                    "application/x-sharp-xmdf-dict",
                                                                                                    "application/x-sharp-dotbook",
                                                                                                    "application/pdf",
                                                                                                    "text/plain"});

        /// <summary>
        /// Renders the first page of the current PDF with Ghostscript's console program into a temp
        /// JPEG at 72 dpi. The image is scaled to fit 200 pixels and previewed; on OK it is staged
        /// as the pending cover, named after the content file.
        /// </summary>
        private void pdfToThumbnailImage()
        {
            Cursor cursor = Cursor;
            this.Cursor = Cursors.WaitCursor;
            String sourceFileName = _dataGridViewContents.CurrentRow.Cells["contents_filepath"].Value.ToString();
            String thumbnailPath = _tempLocalAddedFilesDir + "\\" + System.IO.Path.GetFileNameWithoutExtension(sourceFileName) + ".jpg";
            String pdfFilePath = getCurrentExistContentFilePath();
            if (pdfFilePath == "")
            {
                this.Cursor = cursor;
                return;
            }
            String thumbnailTempPath = _tempLocalAddedFilesDir + @"\___tmp___.jpg";

            // Nothing runs until the Ghostscript folder is set and contains gswin32c.exe.
            if (_settings._gsFolder == "") {
                this.Cursor = cursor;
                System.Windows.Forms.MessageBox.Show("「編集」／「設定...」メニューの「Ghostscriptの実行ファイルのフォルダー」を先に指定してください。" +
                                                        "\r\nGhostscriptをまだインストールしていない場合は先にインストールしてください。", "ガラステ2", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                return;
            }
            String gsFolderPath = _settings._gsFolder;

            try
            {
                using(Process process = new Process())
                {
                    String filepath = gsFolderPath + @"\gswin32c.exe";
                    if (!File.Exists(filepath))
                    {
                        this.Cursor = cursor;
                        System.Windows.Forms.MessageBox.Show("ファイル「" + filepath + "」が見つかりません。" +
                                                                "\r\n「編集」／「設定...」メニューの「Ghostscriptの実行ファイルのフォルダー」を確認してください。", "ガラステ2 エラー", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                        return;
                    }
                    // max height 200 pix
                    int firstPageInt = 1;
                    int lastPageInt = 1;
                    process.StartInfo.FileName = filepath;
                    // -dSAFER restricts file access during the render, and first and last page
                    // both set to 1 render a single page.
                    process.StartInfo.Arguments = " -dSAFER";
                    process.StartInfo.Arguments += " -dBATCH"; // 実行すると処理を終了
                    process.StartInfo.Arguments += " -dNOPAUSE"; // 画像を1枚ずつ処理を一時停止せずにすべて処理
                    process.StartInfo.Arguments += " -sDEVICE=jpeg"; // JPEGで出力
                    process.StartInfo.Arguments += " -r72"; // 解像度
                    process.StartInfo.Arguments += " -sOutputFile=\"" + thumbnailTempPath + "\"";
                    process.StartInfo.Arguments += " -dFirstPage=" + firstPageInt;
                    process.StartInfo.Arguments += " -dLastPage=" + lastPageInt;
                    process.StartInfo.Arguments += " \"" + pdfFilePath + "\"";
                    process.StartInfo.CreateNoWindow = true; // コンソール・ウィンドウを開かない
                    process.StartInfo.UseShellExecute = false; // シェル機能を使用しない

                    // The program is waited for before its output file is read.
                    process.Start();
                    process.WaitForExit();
                    process.Dispose();
                    process.Close();

                    // The image is copied into a new Bitmap so the stream can be closed and the
                    // temp file deleted; an image made directly from a stream needs that stream to
                    // stay open.
                    FileStream fs = File.OpenRead(thumbnailTempPath);
                    Image image = new Bitmap(Image.FromStream(fs));
                    fs.Close();
                    File.Delete(thumbnailTempPath);
                    int newWidth;
                    int newHeight;
                    // The page is always scaled to fit 200, whether larger or smaller. A 612x792
                    // page gives 154x200 with integer division.
                    if (image.Width < image.Height)
                    {
                        newHeight = 200;
                        newWidth = 200 * image.Width / image.Height;
                    }
                    else
                    {
                        newWidth = 200;
                        newHeight = 200 * image.Height / image.Width;
                    }
                    Image resizedImage = new Bitmap(image, newWidth, newHeight);
                    PdfThumbnailForm pdfThumbnailForm = new PdfThumbnailForm(resizedImage);
                    DialogResult dr = pdfThumbnailForm.ShowDialog();
                    this.Cursor = cursor;

                    if (dr == DialogResult.OK)
                    {
                        resizedImage.Save(thumbnailPath.Replace('\\', Path.DirectorySeparatorChar), ImageFormat.Jpeg);
                        changeThumbnail(thumbnailPath);
                    }
                }
            }
            catch (Exception ex)
            {
                this.Cursor = cursor;
                MessageBox.Show("処理中にエラーが発生したため、アプリケーションを終了します。\r\nデータベースファイルは最後の保存操作後からは更新していません。", "ガラステ2 エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                sendErrorReport(ex.Message, ex.StackTrace);
                setIsSaved(true);
                Close();
                return;
            }

            this.Cursor = cursor;
        }

        private void pDFからサムネール画像を作成PToolStripMenuItem_Click(object sender, EventArgs e)
        {
            pdfToThumbnailImage();
        }

        /// <summary>
        /// Both cover buttons and their menu items lead to the same two routines, from text or from
        /// the PDF.
        /// </summary>
        private void _buttonMakeThumb_Click_1(object sender, EventArgs e)
        {
            makeThumbnailFromBiblio();
        }

        private void _buttonMakeThumbFromPDF_Click(object sender, EventArgs e)
        {
            pdfToThumbnailImage();
        }

        private void _buttonGuessTitle_Click(object sender, EventArgs e)
        {
            guessTitleAuthor();
        }

        private void _buttonMakeNewSeries_Click(object sender, EventArgs e)
        {
            addNewSeriesWithForm();
        }

        private void _buttonGuessAuthor_Click(object sender, EventArgs e)
        {
            guessTitleAuthor();
        }

        private void _buttonAddNewAuthor_Click(object sender, EventArgs e)
        {
            addNewAuthorWithForm("", null);
        }

        private void _comboBoxAuthor_SelectedIndexChanged(object sender, EventArgs e)
        {
            changeAuthorButtonEnabled();
        }

        /// <summary>
        /// A blank or missing selection disables both buttons. Otherwise Add is enabled when the
        /// selected name is not yet in the author text, and Delete when it is. The check is a text
        /// match on the comma-joined names.
        /// </summary>
        private void changeAuthorButtonEnabled()
        {
            if (_comboBoxAuthor.SelectedIndex == 0 || _comboBoxAuthor.SelectedIndex == -1)
            {
                _buttonAddAuthor.Enabled = false;
                _buttonDeleteAuthor.Enabled = false;
                return;
            }
            String thisAuthor = _comboBoxAuthor.Text;
            if (_textBoxAuthor.Text.Contains(thisAuthor))
            {
                _buttonAddAuthor.Enabled = false;
                _buttonDeleteAuthor.Enabled = true;
                return;
            }
            _buttonAddAuthor.Enabled = true;
            _buttonDeleteAuthor.Enabled = false;
        }

        private void _comboBoxAuthor_SelectedIndexChanged_1(object sender, EventArgs e)
        {
            changeAuthorButtonEnabled();
        }

        // ドライブ文字取得
        double logbase(double a, double baseValue)
        {
            // Logarithm of a in the given base, via the ratio of natural logarithms.
            return Math.Log(a) / Math.Log(baseValue);
        }
        /// <summary>
        /// Reads the volume broadcast from lParam. For a volume, the truncated base-2 log of the
        /// unit mask is its highest set bit, which is counted from A. Mask 0x10 gives 4 and "E:".
        /// Other device types give "".
        /// </summary>
        private String getDriveString(Message message)
        {
            DEV_BROADCAST_VOLUME BCVol = (DEV_BROADCAST_VOLUME)Marshal.PtrToStructure(message.LParam, typeof(DEV_BROADCAST_VOLUME));
            if (BCVol.dbcv_devicetype == ((uint)DBT_DEVTP.DBT_DEVTYP_VOLUME))
            {
                //ビット位置から、ドライブレター割り出し (bit0=A, bit1=B...)
                int iOffset = (int)logbase(BCVol.dbcv_unitmask, 2);
                char driveLetter = (char)('A' + iOffset);
                return driveLetter.ToString() + ":";
            }
            return "";
        }

        /// <summary>
        /// Acts only when auto-open is set and no file is open. When a volume arrives, WaitFileForm
        /// waits up to the configured time for "&lt;drive&gt;\SND\0001\books.db", and the file is
        /// opened if it exists; Cancel stops the wait. Removal causes no action.
        /// </summary>
        private void handleDeviceChangeMessage(ref Message message)
        {
            if(!_settings._autoOpen || _bookDB != null) {
                return;
            }
            switch ((DBT)message.WParam.ToInt32())
            {
            case DBT.DBT_DEVICEARRIVAL:
                String driveString = getDriveString(message);
                if (driveString != "" && _bookDB == null)
                {
                    String dbPath = driveString + "\\SND\\0001\\books.db";
                    int maxWaitTime = _settings._maxWaitTime;
                    WaitFileForm waitFileForm = new WaitFileForm(dbPath, maxWaitTime);
                    DialogResult result = waitFileForm.ShowDialog();
                    if (result == DialogResult.Cancel)
                    {
                        return;
                    }
                    if (File.Exists(dbPath))
                    {
                        openDBFile(dbPath);
                    }
                }
                break;
            case DBT.DBT_DEVICEREMOVECOMPLETE:
                break;
            }
        }

        /// <summary>
        /// Device messages are handled first, and every message then goes on to the base handler.
        /// </summary>
        protected override void WndProc(ref Message message)
        {
            switch ((WM)message.Msg)
            {
            case WM.WM_DEVICECHANGE:
                handleDeviceChangeMessage(ref message);
                break;
            }

            base.WndProc(ref message);
        }

        /// <summary>
        /// The dialog edits a separate Settings made from the current one. Only OK copies the
        /// values back, so Cancel leaves the live settings untouched.
        /// </summary>
        private void toolStripMenuItem設定_Click(object sender, EventArgs e) {
            Settings tempSettings = new Settings(_settings);
            SettingsForm settingsForm = new SettingsForm(tempSettings);
            DialogResult dr = settingsForm.ShowDialog();
            if (dr == DialogResult.OK) {
                Settings.copySettings(_settings, tempSettings);
            }
        }

        /// <summary>
        /// Brings the window back from the tray and restores it if it was minimized.
        /// </summary>
        private void notifyIcon_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            Visible = true;
            if (WindowState == FormWindowState.Minimized)
            {
                WindowState = FormWindowState.Normal;
            }
            Activate();
        }

        /// <summary>
        /// Closes the file without exiting; choosing Cancel in the save prompt leaves it open.
        /// </summary>
        private void 閉じるCToolStripMenuItem_Click(object sender, EventArgs e)
        {
            closeDB();
        }

        /// <summary>
        /// Tray items are told apart by Name. Exit hides the icon and then calls Application.Exit,
        /// which raises FormClosing with a non-user reason. The save prompt still runs, and the
        /// form is not merely hidden.
        /// </summary>
        private void contextMenuStripTaskTray_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            if(e.ClickedItem.Name == "toolStripMenuItemOpenWindow") {
                Visible = true;
                if (WindowState == FormWindowState.Minimized)
                {
                    WindowState = FormWindowState.Normal;
                }
                Activate();
            }else if(e.ClickedItem.Name == "toolStripMenuItemExit")
            {
                notifyIcon.Visible = false;
                Application.Exit();
            }
        }

        /// <summary>
        /// Opens the program's latest-version page in the default browser, through xdg-open on
        /// Unix.
        /// </summary>
        private void 最新バージョンを確認NToolStripMenuItem_Click(object sender, EventArgs e)
        {
            String url = "http://software.example/gs2/latest.html";
            System.Diagnostics.Process p = new System.Diagnostics.Process();
            p.StartInfo.UseShellExecute = true;
            p.StartInfo.FileName = url;
            if (Environment.OSVersion.Platform == PlatformID.Unix)
            {
                p.StartInfo.FileName = "xdg-open";
                p.StartInfo.Arguments = url;
            }
            p.Start();
        }
    }
}
