namespace WindowsFormsApplication1
{
    partial class FindTitleAuthorForm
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
            this._checkBoxUseTitle = new System.Windows.Forms.CheckBox();
            this._textBoxFTATitle = new System.Windows.Forms.TextBox();
            this._checkBoxUseAuthor = new System.Windows.Forms.CheckBox();
            this._textBoxFTAAuthor = new System.Windows.Forms.TextBox();
            this._buttonOK = new System.Windows.Forms.Button();
            this._buttonCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // _checkBoxUseTitle
            // 
            this._checkBoxUseTitle.AutoSize = true;
            this._checkBoxUseTitle.Checked = true;
            this._checkBoxUseTitle.Location = new System.Drawing.Point(12, 14);
            this._checkBoxUseTitle.Name = "_checkBoxUseTitle";
            this._checkBoxUseTitle.TabIndex = 0;
            this._checkBoxUseTitle.Text = "タイトル";
            // 
            // _textBoxFTATitle
            // 
            this._textBoxFTATitle.Location = new System.Drawing.Point(110, 12);
            this._textBoxFTATitle.Name = "_textBoxFTATitle";
            this._textBoxFTATitle.Size = new System.Drawing.Size(320, 22);
            this._textBoxFTATitle.TabIndex = 1;
            // 
            // _checkBoxUseAuthor
            // 
            this._checkBoxUseAuthor.AutoSize = true;
            this._checkBoxUseAuthor.Checked = true;
            this._checkBoxUseAuthor.Location = new System.Drawing.Point(12, 47);
            this._checkBoxUseAuthor.Name = "_checkBoxUseAuthor";
            this._checkBoxUseAuthor.TabIndex = 2;
            this._checkBoxUseAuthor.Text = "著者";
            // 
            // _textBoxFTAAuthor
            // 
            this._textBoxFTAAuthor.Location = new System.Drawing.Point(110, 45);
            this._textBoxFTAAuthor.Name = "_textBoxFTAAuthor";
            this._textBoxFTAAuthor.Size = new System.Drawing.Size(320, 22);
            this._textBoxFTAAuthor.TabIndex = 3;
            // 
            // _buttonOK
            // 
            this._buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this._buttonOK.Location = new System.Drawing.Point(244, 82);
            this._buttonOK.Name = "_buttonOK";
            this._buttonOK.Size = new System.Drawing.Size(90, 28);
            this._buttonOK.TabIndex = 4;
            this._buttonOK.Text = "OK";
            // 
            // _buttonCancel
            // 
            this._buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this._buttonCancel.Location = new System.Drawing.Point(340, 82);
            this._buttonCancel.Name = "_buttonCancel";
            this._buttonCancel.Size = new System.Drawing.Size(90, 28);
            this._buttonCancel.TabIndex = 5;
            this._buttonCancel.Text = "キャンセル";
            // 
            // FindTitleAuthorForm
            // 
            this.AcceptButton = this._buttonOK;
            this.CancelButton = this._buttonCancel;
            this.ClientSize = new System.Drawing.Size(444, 122);
            this.Controls.Add(this._checkBoxUseTitle);
            this.Controls.Add(this._textBoxFTATitle);
            this.Controls.Add(this._checkBoxUseAuthor);
            this.Controls.Add(this._textBoxFTAAuthor);
            this.Controls.Add(this._buttonOK);
            this.Controls.Add(this._buttonCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FindTitleAuthorForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "タイトル、著者の推測";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        public System.Windows.Forms.CheckBox _checkBoxUseTitle;
        public System.Windows.Forms.TextBox _textBoxFTATitle;
        public System.Windows.Forms.CheckBox _checkBoxUseAuthor;
        public System.Windows.Forms.TextBox _textBoxFTAAuthor;
        private System.Windows.Forms.Button _buttonOK;
        private System.Windows.Forms.Button _buttonCancel;
    }
}
