namespace WindowsFormsApplication1
{
    partial class ErrorReportForm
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
            this._textBoxReport = new System.Windows.Forms.TextBox();
            this._buttonClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 12);
            this.label1.Name = "label1";
            this.label1.Text = "不具合、要望のご連絡には、以下の内容をコピーしてお使いください。";
            // 
            // _textBoxReport
            // 
            this._textBoxReport.Location = new System.Drawing.Point(12, 36);
            this._textBoxReport.Multiline = true;
            this._textBoxReport.Name = "_textBoxReport";
            this._textBoxReport.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this._textBoxReport.Size = new System.Drawing.Size(500, 240);
            this._textBoxReport.TabIndex = 0;
            // 
            // _buttonClose
            // 
            this._buttonClose.DialogResult = System.Windows.Forms.DialogResult.OK;
            this._buttonClose.Location = new System.Drawing.Point(422, 288);
            this._buttonClose.Name = "_buttonClose";
            this._buttonClose.Size = new System.Drawing.Size(90, 28);
            this._buttonClose.TabIndex = 1;
            this._buttonClose.Text = "閉じる";
            // 
            // ErrorReportForm
            // 
            this.CancelButton = this._buttonClose;
            this.ClientSize = new System.Drawing.Size(524, 328);
            this.Controls.Add(this.label1);
            this.Controls.Add(this._textBoxReport);
            this.Controls.Add(this._buttonClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ErrorReportForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "不具合、要望のご連絡";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox _textBoxReport;
        private System.Windows.Forms.Button _buttonClose;
    }
}
