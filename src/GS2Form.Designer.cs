namespace WindowsFormsApplication1
{
    partial class GS2Form
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GS2Form));
            this._dataGridViewContents = new System.Windows.Forms.DataGridView();
            this._tabControlGridView = new System.Windows.Forms.TabControl();
            this.tabPageContents = new System.Windows.Forms.TabPage();
            this.tabPageAuthor = new System.Windows.Forms.TabPage();
            this._dataGridViewAuthor = new System.Windows.Forms.DataGridView();
            this.tabPageSeries = new System.Windows.Forms.TabPage();
            this._dataGridViewSeries = new System.Windows.Forms.DataGridView();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.fileFToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openOToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveSToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.閉じるCToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.バックアップToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem設定 = new System.Windows.Forms.ToolStripMenuItem();
            this.exitXToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.ファイル履歴ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.編集ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.著者追加AToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.シリーズ追加SToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.サムネール設定TToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.コンテンツ追加IToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.選択コンテンツ削除XToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this._toolToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this._toolStripMenuItemFindTitleAuthor = new System.Windows.Forms.ToolStripMenuItem();
            this._toolStripMenuItemMakeThumbnail = new System.Windows.Forms.ToolStripMenuItem();
            this.pDFからサムネール画像を作成PToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.青空文庫から書籍をダウンロードAToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.gutenbergから書籍をダウンロードGToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.データの修復RToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.消えた著者を復活ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.消えたシリーズを復活ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ヘルプHToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.使い方を表示ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.バージョンToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.不具合要望のご連絡ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this._labelID = new System.Windows.Forms.Label();
            this._textBoxTitle = new System.Windows.Forms.TextBox();
            this._textBoxTitleKana = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this._comboBoxSeries = new System.Windows.Forms.ComboBox();
            this._groupBoxContents = new System.Windows.Forms.GroupBox();
            this.label8 = new System.Windows.Forms.Label();
            this._buttonGuessAuthor = new System.Windows.Forms.Button();
            this._buttonGuessTitle = new System.Windows.Forms.Button();
            this._buttonAddNewAuthor = new System.Windows.Forms.Button();
            this._buttonMakeNewSeries = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this._buttonMakeThumbFromPDF = new System.Windows.Forms.Button();
            this._buttonMakeThumb = new System.Windows.Forms.Button();
            this._pictureBoxThumbnail = new System.Windows.Forms.PictureBox();
            this.label10 = new System.Windows.Forms.Label();
            this._comboBoxMimeType = new System.Windows.Forms.ComboBox();
            this._buttonDeleteAuthor = new System.Windows.Forms.Button();
            this._labelContentsFilename = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this._buttonAddAuthor = new System.Windows.Forms.Button();
            this._textBoxAuthor = new System.Windows.Forms.TextBox();
            this._comboBoxKind = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this._textBoxPublisher = new System.Windows.Forms.TextBox();
            this._comboBoxAuthor = new System.Windows.Forms.ComboBox();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripButtonOpen = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonSave = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonBackup = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonAozora = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonGutenberg = new System.Windows.Forms.ToolStripButton();
            this.notifyIcon = new System.Windows.Forms.NotifyIcon(this.components);
            this.contextMenuStripTaskTray = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItemOpenWindow = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemExit = new System.Windows.Forms.ToolStripMenuItem();
            this.最新バージョンを確認NToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this._dataGridViewContents)).BeginInit();
            this._tabControlGridView.SuspendLayout();
            this.tabPageContents.SuspendLayout();
            this.tabPageAuthor.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._dataGridViewAuthor)).BeginInit();
            this.tabPageSeries.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._dataGridViewSeries)).BeginInit();
            this.menuStrip1.SuspendLayout();
            this._groupBoxContents.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._pictureBoxThumbnail)).BeginInit();
            this.toolStrip1.SuspendLayout();
            this.contextMenuStripTaskTray.SuspendLayout();
            this.SuspendLayout();
            // 
            // _dataGridViewContents
            // 
            this._dataGridViewContents.AllowDrop = true;
            this._dataGridViewContents.AllowUserToAddRows = false;
            this._dataGridViewContents.AllowUserToOrderColumns = true;
            this._dataGridViewContents.AllowUserToResizeRows = false;
            this._dataGridViewContents.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this._dataGridViewContents.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this._dataGridViewContents.Location = new System.Drawing.Point(6, 6);
            this._dataGridViewContents.Name = "_dataGridViewContents";
            this._dataGridViewContents.ReadOnly = true;
            this._dataGridViewContents.RowTemplate.Height = 24;
            this._dataGridViewContents.Size = new System.Drawing.Size(866, 293);
            this._dataGridViewContents.TabIndex = 4;
            this._dataGridViewContents.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this._dataGridViewContents_CellEndEdit);
            this._dataGridViewContents.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this._dataGridViewContents_RowEnter);
            this._dataGridViewContents.SelectionChanged += new System.EventHandler(this._dataGridViewContents_SelectionChanged);
            this._dataGridViewContents.UserDeletingRow += new System.Windows.Forms.DataGridViewRowCancelEventHandler(this._dataGridViewContents_UserDeletingRow);
            this._dataGridViewContents.DragDrop += new System.Windows.Forms.DragEventHandler(this._dataGridViewContents_DragDrop);
            this._dataGridViewContents.DragEnter += new System.Windows.Forms.DragEventHandler(this._dataGridViewContents_DragEnter);
            // 
            // _tabControlGridView
            // 
            this._tabControlGridView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this._tabControlGridView.Controls.Add(this.tabPageContents);
            this._tabControlGridView.Controls.Add(this.tabPageAuthor);
            this._tabControlGridView.Controls.Add(this.tabPageSeries);
            this._tabControlGridView.Location = new System.Drawing.Point(12, 407);
            this._tabControlGridView.Name = "_tabControlGridView";
            this._tabControlGridView.SelectedIndex = 0;
            this._tabControlGridView.Size = new System.Drawing.Size(886, 340);
            this._tabControlGridView.TabIndex = 5;
            // 
            // tabPageContents
            // 
            this.tabPageContents.Controls.Add(this._dataGridViewContents);
            this.tabPageContents.Location = new System.Drawing.Point(4, 25);
            this.tabPageContents.Name = "tabPageContents";
            this.tabPageContents.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageContents.Size = new System.Drawing.Size(878, 311);
            this.tabPageContents.TabIndex = 0;
            this.tabPageContents.Text = "コンテンツ";
            this.tabPageContents.UseVisualStyleBackColor = true;
            // 
            // tabPageAuthor
            // 
            this.tabPageAuthor.Controls.Add(this._dataGridViewAuthor);
            this.tabPageAuthor.Location = new System.Drawing.Point(4, 25);
            this.tabPageAuthor.Name = "tabPageAuthor";
            this.tabPageAuthor.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageAuthor.Size = new System.Drawing.Size(878, 311);
            this.tabPageAuthor.TabIndex = 1;
            this.tabPageAuthor.Text = "著者";
            this.tabPageAuthor.UseVisualStyleBackColor = true;
            // 
            // _dataGridViewAuthor
            // 
            this._dataGridViewAuthor.AllowUserToAddRows = false;
            this._dataGridViewAuthor.AllowUserToDeleteRows = false;
            this._dataGridViewAuthor.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this._dataGridViewAuthor.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this._dataGridViewAuthor.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this._dataGridViewAuthor.Location = new System.Drawing.Point(6, 6);
            this._dataGridViewAuthor.Name = "_dataGridViewAuthor";
            this._dataGridViewAuthor.ReadOnly = true;
            this._dataGridViewAuthor.RowTemplate.Height = 24;
            this._dataGridViewAuthor.Size = new System.Drawing.Size(866, 277);
            this._dataGridViewAuthor.TabIndex = 0;
            // 
            // tabPageSeries
            // 
            this.tabPageSeries.Controls.Add(this._dataGridViewSeries);
            this.tabPageSeries.Location = new System.Drawing.Point(4, 25);
            this.tabPageSeries.Name = "tabPageSeries";
            this.tabPageSeries.Size = new System.Drawing.Size(878, 311);
            this.tabPageSeries.TabIndex = 2;
            this.tabPageSeries.Text = "シリーズ";
            this.tabPageSeries.UseVisualStyleBackColor = true;
            // 
            // _dataGridViewSeries
            // 
            this._dataGridViewSeries.AllowUserToAddRows = false;
            this._dataGridViewSeries.AllowUserToDeleteRows = false;
            this._dataGridViewSeries.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this._dataGridViewSeries.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this._dataGridViewSeries.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this._dataGridViewSeries.Location = new System.Drawing.Point(6, 6);
            this._dataGridViewSeries.Name = "_dataGridViewSeries";
            this._dataGridViewSeries.ReadOnly = true;
            this._dataGridViewSeries.RowTemplate.Height = 24;
            this._dataGridViewSeries.Size = new System.Drawing.Size(866, 277);
            this._dataGridViewSeries.TabIndex = 0;
            // 
            // menuStrip1
            // 
            this.menuStrip1.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileFToolStripMenuItem,
            this.編集ToolStripMenuItem,
            this._toolToolStripMenuItem,
            this.ヘルプHToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(910, 31);
            this.menuStrip1.TabIndex = 6;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // fileFToolStripMenuItem
            // 
            this.fileFToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.openOToolStripMenuItem,
            this.saveSToolStripMenuItem,
            this.閉じるCToolStripMenuItem,
            this.バックアップToolStripMenuItem,
            this.toolStripMenuItem設定,
            this.exitXToolStripMenuItem,
            this.toolStripSeparator2,
            this.ファイル履歴ToolStripMenuItem});
            this.fileFToolStripMenuItem.Name = "fileFToolStripMenuItem";
            this.fileFToolStripMenuItem.Size = new System.Drawing.Size(105, 27);
            this.fileFToolStripMenuItem.Text = "ファイル(&F)";
            // 
            // openOToolStripMenuItem
            // 
            this.openOToolStripMenuItem.Name = "openOToolStripMenuItem";
            this.openOToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.O)));
            this.openOToolStripMenuItem.Size = new System.Drawing.Size(314, 28);
            this.openOToolStripMenuItem.Text = "開く(&O)";
            this.openOToolStripMenuItem.Click += new System.EventHandler(this.openOToolStripMenuItem_Click);
            // 
            // saveSToolStripMenuItem
            // 
            this.saveSToolStripMenuItem.Enabled = false;
            this.saveSToolStripMenuItem.Name = "saveSToolStripMenuItem";
            this.saveSToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S)));
            this.saveSToolStripMenuItem.Size = new System.Drawing.Size(314, 28);
            this.saveSToolStripMenuItem.Text = "保存(&S)";
            this.saveSToolStripMenuItem.Click += new System.EventHandler(this.saveSToolStripMenuItem_Click);
            // 
            // 閉じるCToolStripMenuItem
            // 
            this.閉じるCToolStripMenuItem.Enabled = false;
            this.閉じるCToolStripMenuItem.Name = "閉じるCToolStripMenuItem";
            this.閉じるCToolStripMenuItem.Size = new System.Drawing.Size(314, 28);
            this.閉じるCToolStripMenuItem.Text = "閉じる(&C)";
            this.閉じるCToolStripMenuItem.Click += new System.EventHandler(this.閉じるCToolStripMenuItem_Click);
            // 
            // バックアップToolStripMenuItem
            // 
            this.バックアップToolStripMenuItem.Enabled = false;
            this.バックアップToolStripMenuItem.Name = "バックアップToolStripMenuItem";
            this.バックアップToolStripMenuItem.Size = new System.Drawing.Size(314, 28);
            this.バックアップToolStripMenuItem.Text = "コンテンツ一式バックアップ...(&B)";
            this.バックアップToolStripMenuItem.Click += new System.EventHandler(this.バックアップToolStripMenuItem_Click);
            // 
            // toolStripMenuItem設定
            // 
            this.toolStripMenuItem設定.Name = "toolStripMenuItem設定";
            this.toolStripMenuItem設定.Size = new System.Drawing.Size(314, 28);
            this.toolStripMenuItem設定.Text = "設定...(&O)";
            this.toolStripMenuItem設定.Click += new System.EventHandler(this.toolStripMenuItem設定_Click);
            // 
            // exitXToolStripMenuItem
            // 
            this.exitXToolStripMenuItem.Name = "exitXToolStripMenuItem";
            this.exitXToolStripMenuItem.Size = new System.Drawing.Size(314, 28);
            this.exitXToolStripMenuItem.Text = "終了(&X)";
            this.exitXToolStripMenuItem.Click += new System.EventHandler(this.exitXToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(311, 6);
            // 
            // ファイル履歴ToolStripMenuItem
            // 
            this.ファイル履歴ToolStripMenuItem.Name = "ファイル履歴ToolStripMenuItem";
            this.ファイル履歴ToolStripMenuItem.Size = new System.Drawing.Size(314, 28);
            this.ファイル履歴ToolStripMenuItem.Text = "ファイル履歴";
            // 
            // 編集ToolStripMenuItem
            // 
            this.編集ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.著者追加AToolStripMenuItem,
            this.シリーズ追加SToolStripMenuItem,
            this.サムネール設定TToolStripMenuItem,
            this.コンテンツ追加IToolStripMenuItem,
            this.選択コンテンツ削除XToolStripMenuItem});
            this.編集ToolStripMenuItem.Enabled = false;
            this.編集ToolStripMenuItem.Name = "編集ToolStripMenuItem";
            this.編集ToolStripMenuItem.Size = new System.Drawing.Size(75, 27);
            this.編集ToolStripMenuItem.Text = "編集(&E)";
            // 
            // 著者追加AToolStripMenuItem
            // 
            this.著者追加AToolStripMenuItem.Name = "著者追加AToolStripMenuItem";
            this.著者追加AToolStripMenuItem.Size = new System.Drawing.Size(392, 28);
            this.著者追加AToolStripMenuItem.Text = "新規著者追加...(&A)";
            this.著者追加AToolStripMenuItem.Click += new System.EventHandler(this.toolStripButtonNewAuthor_Click);
            // 
            // シリーズ追加SToolStripMenuItem
            // 
            this.シリーズ追加SToolStripMenuItem.Name = "シリーズ追加SToolStripMenuItem";
            this.シリーズ追加SToolStripMenuItem.Size = new System.Drawing.Size(392, 28);
            this.シリーズ追加SToolStripMenuItem.Text = "新規シリーズ追加...(&S)";
            this.シリーズ追加SToolStripMenuItem.Click += new System.EventHandler(this.toolStripButtonNewSeries_Click);
            // 
            // サムネール設定TToolStripMenuItem
            // 
            this.サムネール設定TToolStripMenuItem.Name = "サムネール設定TToolStripMenuItem";
            this.サムネール設定TToolStripMenuItem.Size = new System.Drawing.Size(392, 28);
            this.サムネール設定TToolStripMenuItem.Text = "サムネール設定...(&T)";
            this.サムネール設定TToolStripMenuItem.Click += new System.EventHandler(this.サムネール設定TToolStripMenuItem_Click);
            // 
            // コンテンツ追加IToolStripMenuItem
            // 
            this.コンテンツ追加IToolStripMenuItem.Name = "コンテンツ追加IToolStripMenuItem";
            this.コンテンツ追加IToolStripMenuItem.Size = new System.Drawing.Size(392, 28);
            this.コンテンツ追加IToolStripMenuItem.Text = "コンテンツ追加...(&I)";
            this.コンテンツ追加IToolStripMenuItem.Click += new System.EventHandler(this.コンテンツ追加IToolStripMenuItem_Click);
            // 
            // 選択コンテンツ削除XToolStripMenuItem
            // 
            this.選択コンテンツ削除XToolStripMenuItem.Name = "選択コンテンツ削除XToolStripMenuItem";
            this.選択コンテンツ削除XToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Delete)));
            this.選択コンテンツ削除XToolStripMenuItem.Size = new System.Drawing.Size(392, 28);
            this.選択コンテンツ削除XToolStripMenuItem.Text = "選択コンテンツをDBから削除...(&X)";
            this.選択コンテンツ削除XToolStripMenuItem.Click += new System.EventHandler(this.選択コンテンツ削除XToolStripMenuItem_Click);
            // 
            // _toolToolStripMenuItem
            // 
            this._toolToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._toolStripMenuItemFindTitleAuthor,
            this._toolStripMenuItemMakeThumbnail,
            this.pDFからサムネール画像を作成PToolStripMenuItem,
            this.青空文庫から書籍をダウンロードAToolStripMenuItem,
            this.gutenbergから書籍をダウンロードGToolStripMenuItem,
            this.データの修復RToolStripMenuItem});
            this._toolToolStripMenuItem.Enabled = false;
            this._toolToolStripMenuItem.Name = "_toolToolStripMenuItem";
            this._toolToolStripMenuItem.Size = new System.Drawing.Size(91, 27);
            this._toolToolStripMenuItem.Text = "ツール(&T)";
            // 
            // _toolStripMenuItemFindTitleAuthor
            // 
            this._toolStripMenuItemFindTitleAuthor.Name = "_toolStripMenuItemFindTitleAuthor";
            this._toolStripMenuItemFindTitleAuthor.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.T)));
            this._toolStripMenuItemFindTitleAuthor.Size = new System.Drawing.Size(477, 28);
            this._toolStripMenuItemFindTitleAuthor.Text = "青空文庫ファイルからタイトル、著者を推測...(&T)";
            this._toolStripMenuItemFindTitleAuthor.Click += new System.EventHandler(this._toolStripMenuItemFindTitleAuthor_Click);
            // 
            // _toolStripMenuItemMakeThumbnail
            // 
            this._toolStripMenuItemMakeThumbnail.Name = "_toolStripMenuItemMakeThumbnail";
            this._toolStripMenuItemMakeThumbnail.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.M)));
            this._toolStripMenuItemMakeThumbnail.Size = new System.Drawing.Size(477, 28);
            this._toolStripMenuItemMakeThumbnail.Text = "タイトルからサムネール画像を作成...(&M)";
            this._toolStripMenuItemMakeThumbnail.Click += new System.EventHandler(this._toolStripMenuItemMakeThumbnail_Click);
            // 
            // pDFからサムネール画像を作成PToolStripMenuItem
            // 
            this.pDFからサムネール画像を作成PToolStripMenuItem.Name = "pDFからサムネール画像を作成PToolStripMenuItem";
            this.pDFからサムネール画像を作成PToolStripMenuItem.Size = new System.Drawing.Size(477, 28);
            this.pDFからサムネール画像を作成PToolStripMenuItem.Text = "PDFからサムネール画像を作成(&P)";
            this.pDFからサムネール画像を作成PToolStripMenuItem.Click += new System.EventHandler(this.pDFからサムネール画像を作成PToolStripMenuItem_Click);
            // 
            // 青空文庫から書籍をダウンロードAToolStripMenuItem
            // 
            this.青空文庫から書籍をダウンロードAToolStripMenuItem.Name = "青空文庫から書籍をダウンロードAToolStripMenuItem";
            this.青空文庫から書籍をダウンロードAToolStripMenuItem.Size = new System.Drawing.Size(477, 28);
            this.青空文庫から書籍をダウンロードAToolStripMenuItem.Text = "青空文庫から書籍をダウンロード...(&A)";
            this.青空文庫から書籍をダウンロードAToolStripMenuItem.Click += new System.EventHandler(this.青空文庫から書籍をダウンロードAToolStripMenuItem_Click);
            // 
            // gutenbergから書籍をダウンロードGToolStripMenuItem
            // 
            this.gutenbergから書籍をダウンロードGToolStripMenuItem.Name = "gutenbergから書籍をダウンロードGToolStripMenuItem";
            this.gutenbergから書籍をダウンロードGToolStripMenuItem.Size = new System.Drawing.Size(477, 28);
            this.gutenbergから書籍をダウンロードGToolStripMenuItem.Text = "Gutenbergから書籍をダウンロード...(&G)";
            this.gutenbergから書籍をダウンロードGToolStripMenuItem.Click += new System.EventHandler(this.gutenbergから書籍をダウンロードGToolStripMenuItem_Click);
            // 
            // データの修復RToolStripMenuItem
            // 
            this.データの修復RToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.消えた著者を復活ToolStripMenuItem,
            this.消えたシリーズを復活ToolStripMenuItem});
            this.データの修復RToolStripMenuItem.Name = "データの修復RToolStripMenuItem";
            this.データの修復RToolStripMenuItem.Size = new System.Drawing.Size(477, 28);
            this.データの修復RToolStripMenuItem.Text = "データの修復(&R)";
            // 
            // 消えた著者を復活ToolStripMenuItem
            // 
            this.消えた著者を復活ToolStripMenuItem.Name = "消えた著者を復活ToolStripMenuItem";
            this.消えた著者を復活ToolStripMenuItem.Size = new System.Drawing.Size(269, 28);
            this.消えた著者を復活ToolStripMenuItem.Text = "消えた著者を復活...(&A)";
            this.消えた著者を復活ToolStripMenuItem.Click += new System.EventHandler(this.消えた著者を復活ToolStripMenuItem_Click);
            // 
            // 消えたシリーズを復活ToolStripMenuItem
            // 
            this.消えたシリーズを復活ToolStripMenuItem.Name = "消えたシリーズを復活ToolStripMenuItem";
            this.消えたシリーズを復活ToolStripMenuItem.Size = new System.Drawing.Size(269, 28);
            this.消えたシリーズを復活ToolStripMenuItem.Text = "消えたシリーズを復活...(&S)";
            this.消えたシリーズを復活ToolStripMenuItem.Click += new System.EventHandler(this.消えたシリーズを復活ToolStripMenuItem_Click);
            // 
            // ヘルプHToolStripMenuItem
            // 
            this.ヘルプHToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.使い方を表示ToolStripMenuItem,
            this.バージョンToolStripMenuItem,
            this.最新バージョンを確認NToolStripMenuItem,
            this.不具合要望のご連絡ToolStripMenuItem});
            this.ヘルプHToolStripMenuItem.Name = "ヘルプHToolStripMenuItem";
            this.ヘルプHToolStripMenuItem.Size = new System.Drawing.Size(92, 27);
            this.ヘルプHToolStripMenuItem.Text = "ヘルプ(&H)";
            // 
            // 使い方を表示ToolStripMenuItem
            // 
            this.使い方を表示ToolStripMenuItem.Name = "使い方を表示ToolStripMenuItem";
            this.使い方を表示ToolStripMenuItem.Size = new System.Drawing.Size(269, 28);
            this.使い方を表示ToolStripMenuItem.Text = "使い方を表示(&V)";
            this.使い方を表示ToolStripMenuItem.Click += new System.EventHandler(this.使い方を表示ToolStripMenuItem_Click);
            // 
            // バージョンToolStripMenuItem
            // 
            this.バージョンToolStripMenuItem.Name = "バージョンToolStripMenuItem";
            this.バージョンToolStripMenuItem.Size = new System.Drawing.Size(269, 28);
            this.バージョンToolStripMenuItem.Text = "バージョン(&A)";
            this.バージョンToolStripMenuItem.Click += new System.EventHandler(this.バージョンToolStripMenuItem_Click);
            // 
            // 不具合要望のご連絡ToolStripMenuItem
            // 
            this.不具合要望のご連絡ToolStripMenuItem.Name = "不具合要望のご連絡ToolStripMenuItem";
            this.不具合要望のご連絡ToolStripMenuItem.Size = new System.Drawing.Size(269, 28);
            this.不具合要望のご連絡ToolStripMenuItem.Text = "不具合、要望のご連絡...(&R)";
            this.不具合要望のご連絡ToolStripMenuItem.Click += new System.EventHandler(this.不具合要望のご連絡ToolStripMenuItem_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(7, 21);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(21, 15);
            this.label1.TabIndex = 9;
            this.label1.Text = "ID";
            this.label1.Visible = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(7, 62);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(51, 15);
            this.label2.TabIndex = 10;
            this.label2.Text = "タイトル";
            // 
            // _labelID
            // 
            this._labelID.AutoSize = true;
            this._labelID.Location = new System.Drawing.Point(98, 21);
            this._labelID.Name = "_labelID";
            this._labelID.Size = new System.Drawing.Size(15, 15);
            this._labelID.TabIndex = 11;
            this._labelID.Text = "-";
            this._labelID.Visible = false;
            // 
            // _textBoxTitle
            // 
            this._textBoxTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this._textBoxTitle.Location = new System.Drawing.Point(92, 59);
            this._textBoxTitle.Name = "_textBoxTitle";
            this._textBoxTitle.Size = new System.Drawing.Size(436, 22);
            this._textBoxTitle.TabIndex = 12;
            this._textBoxTitle.TextChanged += new System.EventHandler(this._textBoxTitle_TextChanged);
            // 
            // _textBoxTitleKana
            // 
            this._textBoxTitleKana.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this._textBoxTitleKana.ImeMode = System.Windows.Forms.ImeMode.Katakana;
            this._textBoxTitleKana.Location = new System.Drawing.Point(92, 88);
            this._textBoxTitleKana.Name = "_textBoxTitleKana";
            this._textBoxTitleKana.Size = new System.Drawing.Size(436, 22);
            this._textBoxTitleKana.TabIndex = 13;
            this._textBoxTitleKana.TextChanged += new System.EventHandler(this._textBoxTitleKana_TextChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(7, 87);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(74, 15);
            this.label3.TabIndex = 14;
            this.label3.Text = "タイトルカナ";
            // 
            // _comboBoxSeries
            // 
            this._comboBoxSeries.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this._comboBoxSeries.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._comboBoxSeries.FormattingEnabled = true;
            this._comboBoxSeries.Location = new System.Drawing.Point(92, 117);
            this._comboBoxSeries.Name = "_comboBoxSeries";
            this._comboBoxSeries.Size = new System.Drawing.Size(436, 23);
            this._comboBoxSeries.TabIndex = 15;
            this._comboBoxSeries.SelectedIndexChanged += new System.EventHandler(this._comboBoxSeries_SelectedIndexChanged);
            // 
            // _groupBoxContents
            // 
            this._groupBoxContents.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this._groupBoxContents.Controls.Add(this.label8);
            this._groupBoxContents.Controls.Add(this._buttonGuessAuthor);
            this._groupBoxContents.Controls.Add(this._buttonGuessTitle);
            this._groupBoxContents.Controls.Add(this._buttonAddNewAuthor);
            this._groupBoxContents.Controls.Add(this._buttonMakeNewSeries);
            this._groupBoxContents.Controls.Add(this.groupBox1);
            this._groupBoxContents.Controls.Add(this.label10);
            this._groupBoxContents.Controls.Add(this._comboBoxMimeType);
            this._groupBoxContents.Controls.Add(this._buttonDeleteAuthor);
            this._groupBoxContents.Controls.Add(this._labelContentsFilename);
            this._groupBoxContents.Controls.Add(this.label9);
            this._groupBoxContents.Controls.Add(this._buttonAddAuthor);
            this._groupBoxContents.Controls.Add(this._textBoxAuthor);
            this._groupBoxContents.Controls.Add(this._comboBoxKind);
            this._groupBoxContents.Controls.Add(this.label7);
            this._groupBoxContents.Controls.Add(this.label6);
            this._groupBoxContents.Controls.Add(this.label5);
            this._groupBoxContents.Controls.Add(this.label4);
            this._groupBoxContents.Controls.Add(this._textBoxPublisher);
            this._groupBoxContents.Controls.Add(this._comboBoxAuthor);
            this._groupBoxContents.Controls.Add(this._comboBoxSeries);
            this._groupBoxContents.Controls.Add(this.label1);
            this._groupBoxContents.Controls.Add(this.label3);
            this._groupBoxContents.Controls.Add(this.label2);
            this._groupBoxContents.Controls.Add(this._textBoxTitleKana);
            this._groupBoxContents.Controls.Add(this._labelID);
            this._groupBoxContents.Controls.Add(this._textBoxTitle);
            this._groupBoxContents.Enabled = false;
            this._groupBoxContents.Location = new System.Drawing.Point(12, 65);
            this._groupBoxContents.Name = "_groupBoxContents";
            this._groupBoxContents.Size = new System.Drawing.Size(886, 325);
            this._groupBoxContents.TabIndex = 16;
            this._groupBoxContents.TabStop = false;
            this._groupBoxContents.Text = "選択コンテンツ";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(104, 208);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(52, 15);
            this.label8.TabIndex = 36;
            this.label8.Text = "選択肢";
            // 
            // _buttonGuessAuthor
            // 
            this._buttonGuessAuthor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._buttonGuessAuthor.Location = new System.Drawing.Point(536, 205);
            this._buttonGuessAuthor.Name = "_buttonGuessAuthor";
            this._buttonGuessAuthor.Size = new System.Drawing.Size(95, 23);
            this._buttonGuessAuthor.TabIndex = 35;
            this._buttonGuessAuthor.Text = "推測...";
            this._buttonGuessAuthor.UseVisualStyleBackColor = true;
            this._buttonGuessAuthor.Click += new System.EventHandler(this._buttonGuessAuthor_Click);
            // 
            // _buttonGuessTitle
            // 
            this._buttonGuessTitle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._buttonGuessTitle.Location = new System.Drawing.Point(534, 58);
            this._buttonGuessTitle.Name = "_buttonGuessTitle";
            this._buttonGuessTitle.Size = new System.Drawing.Size(95, 23);
            this._buttonGuessTitle.TabIndex = 34;
            this._buttonGuessTitle.Text = "推測...";
            this._buttonGuessTitle.UseVisualStyleBackColor = true;
            this._buttonGuessTitle.Click += new System.EventHandler(this._buttonGuessTitle_Click);
            // 
            // _buttonAddNewAuthor
            // 
            this._buttonAddNewAuthor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._buttonAddNewAuthor.Location = new System.Drawing.Point(389, 205);
            this._buttonAddNewAuthor.Name = "_buttonAddNewAuthor";
            this._buttonAddNewAuthor.Size = new System.Drawing.Size(141, 22);
            this._buttonAddNewAuthor.TabIndex = 33;
            this._buttonAddNewAuthor.Text = "選択肢を追加...";
            this._buttonAddNewAuthor.UseVisualStyleBackColor = true;
            this._buttonAddNewAuthor.Click += new System.EventHandler(this._buttonAddNewAuthor_Click);
            // 
            // _buttonMakeNewSeries
            // 
            this._buttonMakeNewSeries.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._buttonMakeNewSeries.Location = new System.Drawing.Point(534, 117);
            this._buttonMakeNewSeries.Name = "_buttonMakeNewSeries";
            this._buttonMakeNewSeries.Size = new System.Drawing.Size(95, 23);
            this._buttonMakeNewSeries.TabIndex = 32;
            this._buttonMakeNewSeries.Text = "選択肢追加...";
            this._buttonMakeNewSeries.UseVisualStyleBackColor = true;
            this._buttonMakeNewSeries.Click += new System.EventHandler(this._buttonMakeNewSeries_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this._buttonMakeThumbFromPDF);
            this.groupBox1.Controls.Add(this._buttonMakeThumb);
            this.groupBox1.Controls.Add(this._pictureBoxThumbnail);
            this.groupBox1.Location = new System.Drawing.Point(635, 21);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(241, 291);
            this.groupBox1.TabIndex = 31;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "サムネール";
            // 
            // _buttonMakeThumbFromPDF
            // 
            this._buttonMakeThumbFromPDF.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._buttonMakeThumbFromPDF.Location = new System.Drawing.Point(23, 256);
            this._buttonMakeThumbFromPDF.Name = "_buttonMakeThumbFromPDF";
            this._buttonMakeThumbFromPDF.Size = new System.Drawing.Size(200, 23);
            this._buttonMakeThumbFromPDF.TabIndex = 26;
            this._buttonMakeThumbFromPDF.Text = "PDFから作成...";
            this._buttonMakeThumbFromPDF.UseVisualStyleBackColor = true;
            this._buttonMakeThumbFromPDF.Click += new System.EventHandler(this._buttonMakeThumbFromPDF_Click);
            // 
            // _buttonMakeThumb
            // 
            this._buttonMakeThumb.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._buttonMakeThumb.Location = new System.Drawing.Point(23, 227);
            this._buttonMakeThumb.Name = "_buttonMakeThumb";
            this._buttonMakeThumb.Size = new System.Drawing.Size(200, 23);
            this._buttonMakeThumb.TabIndex = 25;
            this._buttonMakeThumb.Text = "文字列から作成...";
            this._buttonMakeThumb.UseVisualStyleBackColor = true;
            this._buttonMakeThumb.Click += new System.EventHandler(this._buttonMakeThumb_Click_1);
            // 
            // _pictureBoxThumbnail
            // 
            this._pictureBoxThumbnail.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._pictureBoxThumbnail.BackColor = System.Drawing.SystemColors.GrayText;
            this._pictureBoxThumbnail.Location = new System.Drawing.Point(23, 21);
            this._pictureBoxThumbnail.Name = "_pictureBoxThumbnail";
            this._pictureBoxThumbnail.Size = new System.Drawing.Size(200, 200);
            this._pictureBoxThumbnail.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this._pictureBoxThumbnail.TabIndex = 8;
            this._pictureBoxThumbnail.TabStop = false;
            this._pictureBoxThumbnail.WaitOnLoad = true;
            this._pictureBoxThumbnail.DragDrop += new System.Windows.Forms.DragEventHandler(this._pictureBoxThumbnail_DragDrop);
            this._pictureBoxThumbnail.DragEnter += new System.Windows.Forms.DragEventHandler(this._pictureBoxThumbnail_DragEnter);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(8, 299);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(80, 15);
            this.label10.TabIndex = 30;
            this.label10.Text = "MIME-Type";
            // 
            // _comboBoxMimeType
            // 
            this._comboBoxMimeType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this._comboBoxMimeType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._comboBoxMimeType.FormattingEnabled = true;
            this._comboBoxMimeType.Location = new System.Drawing.Point(92, 291);
            this._comboBoxMimeType.Name = "_comboBoxMimeType";
            this._comboBoxMimeType.Size = new System.Drawing.Size(436, 23);
            this._comboBoxMimeType.TabIndex = 29;
            this._comboBoxMimeType.Validating += new System.ComponentModel.CancelEventHandler(this._comboBoxMimeType_Validating);
            // 
            // _buttonDeleteAuthor
            // 
            this._buttonDeleteAuthor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._buttonDeleteAuthor.Location = new System.Drawing.Point(283, 176);
            this._buttonDeleteAuthor.Name = "_buttonDeleteAuthor";
            this._buttonDeleteAuthor.Size = new System.Drawing.Size(100, 23);
            this._buttonDeleteAuthor.TabIndex = 28;
            this._buttonDeleteAuthor.Text = "↓削除";
            this._buttonDeleteAuthor.UseVisualStyleBackColor = true;
            this._buttonDeleteAuthor.Click += new System.EventHandler(this._buttonDelete_Click);
            // 
            // _labelContentsFilename
            // 
            this._labelContentsFilename.AutoSize = true;
            this._labelContentsFilename.Location = new System.Drawing.Point(98, 39);
            this._labelContentsFilename.Name = "_labelContentsFilename";
            this._labelContentsFilename.Size = new System.Drawing.Size(0, 15);
            this._labelContentsFilename.TabIndex = 27;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(8, 39);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(64, 15);
            this.label9.TabIndex = 26;
            this.label9.Text = "ファイル名";
            // 
            // _buttonAddAuthor
            // 
            this._buttonAddAuthor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._buttonAddAuthor.Location = new System.Drawing.Point(162, 175);
            this._buttonAddAuthor.Name = "_buttonAddAuthor";
            this._buttonAddAuthor.Size = new System.Drawing.Size(99, 23);
            this._buttonAddAuthor.TabIndex = 24;
            this._buttonAddAuthor.Text = "↑追加";
            this._buttonAddAuthor.UseVisualStyleBackColor = true;
            this._buttonAddAuthor.Click += new System.EventHandler(this._buttonAddAuthor_Click);
            // 
            // _textBoxAuthor
            // 
            this._textBoxAuthor.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this._textBoxAuthor.Location = new System.Drawing.Point(92, 147);
            this._textBoxAuthor.Name = "_textBoxAuthor";
            this._textBoxAuthor.ReadOnly = true;
            this._textBoxAuthor.Size = new System.Drawing.Size(436, 22);
            this._textBoxAuthor.TabIndex = 23;
            // 
            // _comboBoxKind
            // 
            this._comboBoxKind.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this._comboBoxKind.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._comboBoxKind.FormattingEnabled = true;
            this._comboBoxKind.Location = new System.Drawing.Point(92, 262);
            this._comboBoxKind.Name = "_comboBoxKind";
            this._comboBoxKind.Size = new System.Drawing.Size(436, 23);
            this._comboBoxKind.TabIndex = 22;
            this._comboBoxKind.Validating += new System.ComponentModel.CancelEventHandler(this._comboBoxKind_Validating);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(6, 269);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(37, 15);
            this.label7.TabIndex = 21;
            this.label7.Text = "種類";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(6, 233);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(52, 15);
            this.label6.TabIndex = 20;
            this.label6.Text = "出版社";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(7, 147);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(37, 15);
            this.label5.TabIndex = 19;
            this.label5.Text = "著者";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(7, 119);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(52, 15);
            this.label4.TabIndex = 18;
            this.label4.Text = "シリーズ";
            // 
            // _textBoxPublisher
            // 
            this._textBoxPublisher.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this._textBoxPublisher.Location = new System.Drawing.Point(92, 233);
            this._textBoxPublisher.Name = "_textBoxPublisher";
            this._textBoxPublisher.Size = new System.Drawing.Size(436, 22);
            this._textBoxPublisher.TabIndex = 17;
            this._textBoxPublisher.TextChanged += new System.EventHandler(this._textBoxPublisher_TextChanged);
            // 
            // _comboBoxAuthor
            // 
            this._comboBoxAuthor.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this._comboBoxAuthor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._comboBoxAuthor.FormattingEnabled = true;
            this._comboBoxAuthor.Location = new System.Drawing.Point(162, 205);
            this._comboBoxAuthor.Name = "_comboBoxAuthor";
            this._comboBoxAuthor.Size = new System.Drawing.Size(221, 23);
            this._comboBoxAuthor.TabIndex = 16;
            this._comboBoxAuthor.SelectedIndexChanged += new System.EventHandler(this._comboBoxAuthor_SelectedIndexChanged_1);
            // 
            // toolStrip1
            // 
            this.toolStrip1.AllowItemReorder = true;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonOpen,
            this.toolStripButtonSave,
            this.toolStripButtonBackup,
            this.toolStripSeparator1,
            this.toolStripButtonAozora,
            this.toolStripSeparator6,
            this.toolStripButtonGutenberg});
            this.toolStrip1.Location = new System.Drawing.Point(0, 31);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(910, 30);
            this.toolStrip1.TabIndex = 17;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripButtonOpen
            // 
            this.toolStripButtonOpen.Image = global::WindowsFormsApplication1.Properties.Resources.open;
            this.toolStripButtonOpen.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonOpen.Name = "toolStripButtonOpen";
            this.toolStripButtonOpen.Size = new System.Drawing.Size(60, 27);
            this.toolStripButtonOpen.Text = "開く";
            this.toolStripButtonOpen.Click += new System.EventHandler(this.toolStripButtonOpen_Click);
            // 
            // toolStripButtonSave
            // 
            this.toolStripButtonSave.Enabled = false;
            this.toolStripButtonSave.Image = global::WindowsFormsApplication1.Properties.Resources.ＦＤ青;
            this.toolStripButtonSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonSave.Name = "toolStripButtonSave";
            this.toolStripButtonSave.Size = new System.Drawing.Size(60, 27);
            this.toolStripButtonSave.Text = "保存";
            this.toolStripButtonSave.Click += new System.EventHandler(this.toolStripButtonSave_Click);
            // 
            // toolStripButtonBackup
            // 
            this.toolStripButtonBackup.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonBackup.Enabled = false;
            this.toolStripButtonBackup.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonBackup.Image")));
            this.toolStripButtonBackup.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonBackup.Name = "toolStripButtonBackup";
            this.toolStripButtonBackup.Size = new System.Drawing.Size(78, 27);
            this.toolStripButtonBackup.Text = "ﾊﾞｯｸｱｯﾌﾟ";
            this.toolStripButtonBackup.Click += new System.EventHandler(this.toolStripButtonBackup_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 30);
            // 
            // toolStripButtonAozora
            // 
            this.toolStripButtonAozora.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonAozora.Enabled = false;
            this.toolStripButtonAozora.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonAozora.Image")));
            this.toolStripButtonAozora.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonAozora.Name = "toolStripButtonAozora";
            this.toolStripButtonAozora.Size = new System.Drawing.Size(134, 27);
            this.toolStripButtonAozora.Text = "青空文庫から取得";
            this.toolStripButtonAozora.Click += new System.EventHandler(this.toolStripButtonAozora_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(6, 30);
            // 
            // toolStripButtonGutenberg
            // 
            this.toolStripButtonGutenberg.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonGutenberg.Enabled = false;
            this.toolStripButtonGutenberg.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonGutenberg.Image")));
            this.toolStripButtonGutenberg.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonGutenberg.Name = "toolStripButtonGutenberg";
            this.toolStripButtonGutenberg.Size = new System.Drawing.Size(151, 27);
            this.toolStripButtonGutenberg.Text = "Gutenbergから取得";
            this.toolStripButtonGutenberg.Click += new System.EventHandler(this.toolStripButtonGutenberg_Click);
            // 
            // notifyIcon
            // 
            this.notifyIcon.ContextMenuStrip = this.contextMenuStripTaskTray;
            this.notifyIcon.Icon = ((System.Drawing.Icon)(resources.GetObject("notifyIcon.Icon")));
            this.notifyIcon.Text = "GS2";
            this.notifyIcon.Visible = true;
            this.notifyIcon.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.notifyIcon_MouseDoubleClick);
            // 
            // contextMenuStripTaskTray
            // 
            this.contextMenuStripTaskTray.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemOpenWindow,
            this.toolStripMenuItemExit});
            this.contextMenuStripTaskTray.Name = "contextMenuStripTaskTray";
            this.contextMenuStripTaskTray.Size = new System.Drawing.Size(231, 60);
            this.contextMenuStripTaskTray.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.contextMenuStripTaskTray_ItemClicked);
            // 
            // toolStripMenuItemOpenWindow
            // 
            this.toolStripMenuItemOpenWindow.Name = "toolStripMenuItemOpenWindow";
            this.toolStripMenuItemOpenWindow.Size = new System.Drawing.Size(230, 28);
            this.toolStripMenuItemOpenWindow.Text = "ウィンドウを開く";
            // 
            // toolStripMenuItemExit
            // 
            this.toolStripMenuItemExit.Name = "toolStripMenuItemExit";
            this.toolStripMenuItemExit.Size = new System.Drawing.Size(230, 28);
            this.toolStripMenuItemExit.Text = "アプリケーション終了";
            // 
            // 最新バージョンを確認NToolStripMenuItem
            // 
            this.最新バージョンを確認NToolStripMenuItem.Name = "最新バージョンを確認NToolStripMenuItem";
            this.最新バージョンを確認NToolStripMenuItem.Size = new System.Drawing.Size(270, 28);
            this.最新バージョンを確認NToolStripMenuItem.Text = "最新バージョンを確認...(&N)";
            this.最新バージョンを確認NToolStripMenuItem.Click += new System.EventHandler(this.最新バージョンを確認NToolStripMenuItem_Click);
            // 
            // GS2Form
            // 
            this.AllowDrop = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(910, 759);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this._groupBoxContents);
            this.Controls.Add(this._tabControlGridView);
            this.Controls.Add(this.menuStrip1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "GS2Form";
            this.Text = "ガラステ2";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.GS2Form_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this._dataGridViewContents)).EndInit();
            this._tabControlGridView.ResumeLayout(false);
            this.tabPageContents.ResumeLayout(false);
            this.tabPageAuthor.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._dataGridViewAuthor)).EndInit();
            this.tabPageSeries.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._dataGridViewSeries)).EndInit();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this._groupBoxContents.ResumeLayout(false);
            this._groupBoxContents.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._pictureBoxThumbnail)).EndInit();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.contextMenuStripTaskTray.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.DataGridView _dataGridViewContents;
        private System.Windows.Forms.TabControl _tabControlGridView;
        private System.Windows.Forms.TabPage tabPageContents;
        private System.Windows.Forms.TabPage tabPageAuthor;
        private System.Windows.Forms.DataGridView _dataGridViewAuthor;
        private System.Windows.Forms.TabPage tabPageSeries;
        private System.Windows.Forms.DataGridView _dataGridViewSeries;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem fileFToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem openOToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveSToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exitXToolStripMenuItem;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label _labelID;
        private System.Windows.Forms.TextBox _textBoxTitle;
        private System.Windows.Forms.TextBox _textBoxTitleKana;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox _comboBoxSeries;
        private System.Windows.Forms.GroupBox _groupBoxContents;
        private System.Windows.Forms.TextBox _textBoxPublisher;
        private System.Windows.Forms.ComboBox _comboBoxAuthor;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox _comboBoxKind;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Button _buttonAddAuthor;
        private System.Windows.Forms.TextBox _textBoxAuthor;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label _labelContentsFilename;
        private System.Windows.Forms.Button _buttonDeleteAuthor;
        private System.Windows.Forms.ToolStripMenuItem _toolToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem _toolStripMenuItemFindTitleAuthor;
        private System.Windows.Forms.ToolStripMenuItem _toolStripMenuItemMakeThumbnail;
        private System.Windows.Forms.PictureBox _pictureBoxThumbnail;
        private System.Windows.Forms.ToolStripMenuItem ヘルプHToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 使い方を表示ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem バージョンToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 編集ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 著者追加AToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem シリーズ追加SToolStripMenuItem;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton toolStripButtonOpen;
        private System.Windows.Forms.ToolStripButton toolStripButtonSave;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem サムネール設定TToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 選択コンテンツ削除XToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem コンテンツ追加IToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 青空文庫から書籍をダウンロードAToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem gutenbergから書籍をダウンロードGToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem バックアップToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem データの修復RToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 消えた著者を復活ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 消えたシリーズを復活ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 不具合要望のご連絡ToolStripMenuItem;
        private System.Windows.Forms.ToolStripButton toolStripButtonAozora;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripButton toolStripButtonGutenberg;
        private System.Windows.Forms.ToolStripButton toolStripButtonBackup;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.ComboBox _comboBoxMimeType;
        private System.Windows.Forms.ToolStripMenuItem pDFからサムネール画像を作成PToolStripMenuItem;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button _buttonMakeThumbFromPDF;
        private System.Windows.Forms.Button _buttonMakeThumb;
        private System.Windows.Forms.Button _buttonMakeNewSeries;
        private System.Windows.Forms.Button _buttonAddNewAuthor;
        private System.Windows.Forms.Button _buttonGuessTitle;
        private System.Windows.Forms.Button _buttonGuessAuthor;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem設定;
        private System.Windows.Forms.NotifyIcon notifyIcon;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripTaskTray;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemOpenWindow;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemExit;
        private System.Windows.Forms.ToolStripMenuItem 閉じるCToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem ファイル履歴ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 最新バージョンを確認NToolStripMenuItem;
    }
}
