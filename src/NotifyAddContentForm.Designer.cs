namespace WindowsFormsApplication1
{
    partial class NotifyAddContentForm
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
            this.label1 = new System.Windows.Forms.Label();
            this._labelContents = new System.Windows.Forms.Label();
            this._buttonOK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 12);
            this.label1.Name = "label1";
            this.label1.Text = "次のコンテンツを追加しました。";
            // 
            // _labelContents
            // 
            this._labelContents.Location = new System.Drawing.Point(24, 40);
            this._labelContents.Name = "_labelContents";
            this._labelContents.Size = new System.Drawing.Size(400, 40);
            // 
            // _buttonOK
            // 
            this._buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this._buttonOK.Location = new System.Drawing.Point(334, 90);
            this._buttonOK.Name = "_buttonOK";
            this._buttonOK.Size = new System.Drawing.Size(90, 28);
            this._buttonOK.TabIndex = 0;
            this._buttonOK.Text = "OK";
            // 
            // NotifyAddContentForm
            // 
            this.AcceptButton = this._buttonOK;
            this.ClientSize = new System.Drawing.Size(440, 130);
            this.Controls.Add(this.label1);
            this.Controls.Add(this._labelContents);
            this.Controls.Add(this._buttonOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "NotifyAddContentForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "コンテンツ追加";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label _labelContents;
        private System.Windows.Forms.Button _buttonOK;
    }
}
