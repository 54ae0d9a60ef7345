namespace WindowsFormsApplication1
{
    partial class SettingsForm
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

        #region Windows フォーム デザイナで生成されたコード

        private void InitializeComponent()
        {
            this._checkBoxSameThumbnailFilename = new System.Windows.Forms.CheckBox();
            this._radioButtonNoProxy = new System.Windows.Forms.RadioButton();
            this._radioButtonIEProxy = new System.Windows.Forms.RadioButton();
            this._radioButtonSettingsProxy = new System.Windows.Forms.RadioButton();
            this.label1 = new System.Windows.Forms.Label();
            this._textBoxProxyAddress = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this._textBoxProxyPort = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this._textBoxBackupFolder = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this._textBoxGsFolder = new System.Windows.Forms.TextBox();
            this._checkBoxPersistent = new System.Windows.Forms.CheckBox();
            this._checkBoxAutoOpen = new System.Windows.Forms.CheckBox();
            this.label5 = new System.Windows.Forms.Label();
            this._numericUpDownMaxWaitTime = new System.Windows.Forms.NumericUpDown();
            this._buttonOK = new System.Windows.Forms.Button();
            this._buttonCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this._numericUpDownMaxWaitTime)).BeginInit();
            this.SuspendLayout();
            // 
            // _checkBoxSameThumbnailFilename
            // 
            this._checkBoxSameThumbnailFilename.AutoSize = true;
            this._checkBoxSameThumbnailFilename.Location = new System.Drawing.Point(12, 12);
            this._checkBoxSameThumbnailFilename.Name = "_checkBoxSameThumbnailFilename";
            this._checkBoxSameThumbnailFilename.TabIndex = 0;
            this._checkBoxSameThumbnailFilename.Text = "サムネールのファイル名をコンテンツのファイル名と同じにする";
            // 
            // _radioButtonNoProxy
            // 
            this._radioButtonNoProxy.AutoSize = true;
            this._radioButtonNoProxy.Location = new System.Drawing.Point(12, 44);
            this._radioButtonNoProxy.Name = "_radioButtonNoProxy";
            this._radioButtonNoProxy.TabIndex = 1;
            this._radioButtonNoProxy.Text = "プロキシを使わない";
            // 
            // _radioButtonIEProxy
            // 
            this._radioButtonIEProxy.AutoSize = true;
            this._radioButtonIEProxy.Location = new System.Drawing.Point(12, 70);
            this._radioButtonIEProxy.Name = "_radioButtonIEProxy";
            this._radioButtonIEProxy.TabIndex = 2;
            this._radioButtonIEProxy.Text = "システムのプロキシ設定を使う";
            // 
            // _radioButtonSettingsProxy
            // 
            this._radioButtonSettingsProxy.AutoSize = true;
            this._radioButtonSettingsProxy.Location = new System.Drawing.Point(12, 96);
            this._radioButtonSettingsProxy.Name = "_radioButtonSettingsProxy";
            this._radioButtonSettingsProxy.TabIndex = 3;
            this._radioButtonSettingsProxy.Text = "次のプロキシを使う";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(32, 126);
            this.label1.Name = "label1";
            this.label1.Text = "アドレス";
            // 
            // _textBoxProxyAddress
            // 
            this._textBoxProxyAddress.Location = new System.Drawing.Point(110, 123);
            this._textBoxProxyAddress.Name = "_textBoxProxyAddress";
            this._textBoxProxyAddress.Size = new System.Drawing.Size(200, 22);
            this._textBoxProxyAddress.TabIndex = 4;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(320, 126);
            this.label2.Name = "label2";
            this.label2.Text = "ポート";
            // 
            // _textBoxProxyPort
            // 
            this._textBoxProxyPort.Location = new System.Drawing.Point(370, 123);
            this._textBoxProxyPort.Name = "_textBoxProxyPort";
            this._textBoxProxyPort.Size = new System.Drawing.Size(60, 22);
            this._textBoxProxyPort.TabIndex = 5;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 164);
            this.label3.Name = "label3";
            this.label3.Text = "バックアップ先のフォルダー";
            // 
            // _textBoxBackupFolder
            // 
            this._textBoxBackupFolder.Location = new System.Drawing.Point(12, 184);
            this._textBoxBackupFolder.Name = "_textBoxBackupFolder";
            this._textBoxBackupFolder.Size = new System.Drawing.Size(418, 22);
            this._textBoxBackupFolder.TabIndex = 6;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 216);
            this.label4.Name = "label4";
            this.label4.Text = "Ghostscriptの実行ファイルのフォルダー";
            // 
            // _textBoxGsFolder
            // 
            this._textBoxGsFolder.Location = new System.Drawing.Point(12, 236);
            this._textBoxGsFolder.Name = "_textBoxGsFolder";
            this._textBoxGsFolder.Size = new System.Drawing.Size(418, 22);
            this._textBoxGsFolder.TabIndex = 7;
            // 
            // _checkBoxPersistent
            // 
            this._checkBoxPersistent.AutoSize = true;
            this._checkBoxPersistent.Location = new System.Drawing.Point(12, 272);
            this._checkBoxPersistent.Name = "_checkBoxPersistent";
            this._checkBoxPersistent.TabIndex = 8;
            this._checkBoxPersistent.Text = "常駐する（ウィンドウを閉じてもタスクトレイに残る）";
            // 
            // _checkBoxAutoOpen
            // 
            this._checkBoxAutoOpen.AutoSize = true;
            this._checkBoxAutoOpen.Location = new System.Drawing.Point(12, 298);
            this._checkBoxAutoOpen.Name = "_checkBoxAutoOpen";
            this._checkBoxAutoOpen.TabIndex = 9;
            this._checkBoxAutoOpen.Text = "SDカードを挿したら自動でオープンする";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(32, 328);
            this.label5.Name = "label5";
            this.label5.Text = "SDカードを待つ最大時間（秒）";
            // 
            // _numericUpDownMaxWaitTime
            // 
            this._numericUpDownMaxWaitTime.Location = new System.Drawing.Point(250, 325);
            this._numericUpDownMaxWaitTime.Name = "_numericUpDownMaxWaitTime";
            this._numericUpDownMaxWaitTime.Size = new System.Drawing.Size(80, 22);
            this._numericUpDownMaxWaitTime.TabIndex = 10;
            this._numericUpDownMaxWaitTime.Maximum = new decimal(new int[] { 600, 0, 0, 0 });
            // 
            // _buttonOK
            // 
            this._buttonOK.Location = new System.Drawing.Point(244, 366);
            this._buttonOK.Name = "_buttonOK";
            this._buttonOK.Size = new System.Drawing.Size(90, 28);
            this._buttonOK.TabIndex = 11;
            this._buttonOK.Text = "OK";
            this._buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this._buttonOK.Click += new System.EventHandler(this._buttonOK_Click);
            // 
            // _buttonCancel
            // 
            this._buttonCancel.Location = new System.Drawing.Point(340, 366);
            this._buttonCancel.Name = "_buttonCancel";
            this._buttonCancel.Size = new System.Drawing.Size(90, 28);
            this._buttonCancel.TabIndex = 12;
            this._buttonCancel.Text = "キャンセル";
            this._buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            // 
            // SettingsForm
            // 
            this.AcceptButton = this._buttonOK;
            this.CancelButton = this._buttonCancel;
            this.ClientSize = new System.Drawing.Size(444, 406);
            this.Controls.Add(this._checkBoxSameThumbnailFilename);
            this.Controls.Add(this._radioButtonNoProxy);
            this.Controls.Add(this._radioButtonIEProxy);
            this.Controls.Add(this._radioButtonSettingsProxy);
            this.Controls.Add(this.label1);
            this.Controls.Add(this._textBoxProxyAddress);
            this.Controls.Add(this.label2);
            this.Controls.Add(this._textBoxProxyPort);
            this.Controls.Add(this.label3);
            this.Controls.Add(this._textBoxBackupFolder);
            this.Controls.Add(this.label4);
            this.Controls.Add(this._textBoxGsFolder);
            this.Controls.Add(this._checkBoxPersistent);
            this.Controls.Add(this._checkBoxAutoOpen);
            this.Controls.Add(this.label5);
            this.Controls.Add(this._numericUpDownMaxWaitTime);
            this.Controls.Add(this._buttonOK);
            this.Controls.Add(this._buttonCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SettingsForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "設定";
            ((System.ComponentModel.ISupportInitialize)(this._numericUpDownMaxWaitTime)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.CheckBox _checkBoxSameThumbnailFilename;
        private System.Windows.Forms.RadioButton _radioButtonNoProxy;
        private System.Windows.Forms.RadioButton _radioButtonIEProxy;
        private System.Windows.Forms.RadioButton _radioButtonSettingsProxy;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox _textBoxProxyAddress;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox _textBoxProxyPort;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox _textBoxBackupFolder;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox _textBoxGsFolder;
        private System.Windows.Forms.CheckBox _checkBoxPersistent;
        private System.Windows.Forms.CheckBox _checkBoxAutoOpen;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.NumericUpDown _numericUpDownMaxWaitTime;
        private System.Windows.Forms.Button _buttonOK;
        private System.Windows.Forms.Button _buttonCancel;
    }
}
