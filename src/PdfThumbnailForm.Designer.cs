namespace WindowsFormsApplication1
{
    partial class PdfThumbnailForm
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
            this._pictureBoxThumbnail = new System.Windows.Forms.PictureBox();
            this._buttonOK = new System.Windows.Forms.Button();
            this._buttonCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this._pictureBoxThumbnail)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 12);
            this.label1.Name = "label1";
            this.label1.Text = "この画像をサムネールにしますか？";
            // 
            // _pictureBoxThumbnail
            // 
            this._pictureBoxThumbnail.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this._pictureBoxThumbnail.Location = new System.Drawing.Point(12, 36);
            this._pictureBoxThumbnail.Name = "_pictureBoxThumbnail";
            this._pictureBoxThumbnail.Size = new System.Drawing.Size(202, 202);
            this._pictureBoxThumbnail.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            // 
            // _buttonOK
            // 
            this._buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this._buttonOK.Location = new System.Drawing.Point(28, 250);
            this._buttonOK.Name = "_buttonOK";
            this._buttonOK.Size = new System.Drawing.Size(90, 28);
            this._buttonOK.TabIndex = 0;
            this._buttonOK.Text = "OK";
            // 
            // _buttonCancel
            // 
            this._buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this._buttonCancel.Location = new System.Drawing.Point(124, 250);
            this._buttonCancel.Name = "_buttonCancel";
            this._buttonCancel.Size = new System.Drawing.Size(90, 28);
            this._buttonCancel.TabIndex = 1;
            this._buttonCancel.Text = "キャンセル";
            // 
            // PdfThumbnailForm
            // 
            this.AcceptButton = this._buttonOK;
            this.CancelButton = this._buttonCancel;
            this.ClientSize = new System.Drawing.Size(226, 290);
            this.Controls.Add(this.label1);
            this.Controls.Add(this._pictureBoxThumbnail);
            this.Controls.Add(this._buttonOK);
            this.Controls.Add(this._buttonCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PdfThumbnailForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "PDFからサムネール画像を作成";
            ((System.ComponentModel.ISupportInitialize)(this._pictureBoxThumbnail)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.PictureBox _pictureBoxThumbnail;
        private System.Windows.Forms.Button _buttonOK;
        private System.Windows.Forms.Button _buttonCancel;
    }
}
