namespace WindowsFormsApplication1
{
    partial class WaitFileForm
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
            this.components = new System.ComponentModel.Container();
            this._labelMessage = new System.Windows.Forms.Label();
            this._buttonCancel = new System.Windows.Forms.Button();
            this._timer = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // _labelMessage
            // 
            this._labelMessage.Location = new System.Drawing.Point(12, 12);
            this._labelMessage.Name = "_labelMessage";
            this._labelMessage.Size = new System.Drawing.Size(360, 50);
            // 
            // _buttonCancel
            // 
            this._buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this._buttonCancel.Location = new System.Drawing.Point(282, 70);
            this._buttonCancel.Name = "_buttonCancel";
            this._buttonCancel.Size = new System.Drawing.Size(90, 28);
            this._buttonCancel.TabIndex = 0;
            this._buttonCancel.Text = "キャンセル";
            // 
            // _timer
            // 
            this._timer.Enabled = true;
            this._timer.Interval = 500;
            this._timer.Tick += new System.EventHandler(this._timer_Tick);
            // 
            // WaitFileForm
            // 
            this.CancelButton = this._buttonCancel;
            this.ClientSize = new System.Drawing.Size(384, 110);
            this.Controls.Add(this._labelMessage);
            this.Controls.Add(this._buttonCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "WaitFileForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "SDカードを待っています";
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Label _labelMessage;
        private System.Windows.Forms.Button _buttonCancel;
        private System.Windows.Forms.Timer _timer;
    }
}
