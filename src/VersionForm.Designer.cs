namespace WindowsFormsApplication1
{
    partial class VersionForm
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
            this._labelVersion = new System.Windows.Forms.Label();
            this._buttonOK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // _labelVersion
            // 
            this._labelVersion.Location = new System.Drawing.Point(12, 12);
            this._labelVersion.Name = "_labelVersion";
            this._labelVersion.Size = new System.Drawing.Size(260, 60);
            // 
            // _buttonOK
            // 
            this._buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this._buttonOK.Location = new System.Drawing.Point(182, 80);
            this._buttonOK.Name = "_buttonOK";
            this._buttonOK.Size = new System.Drawing.Size(90, 28);
            this._buttonOK.TabIndex = 0;
            this._buttonOK.Text = "OK";
            // 
            // VersionForm
            // 
            this.AcceptButton = this._buttonOK;
            this.ClientSize = new System.Drawing.Size(284, 120);
            this.Controls.Add(this._labelVersion);
            this.Controls.Add(this._buttonOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "VersionForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "バージョン";
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Label _labelVersion;
        private System.Windows.Forms.Button _buttonOK;
    }
}
