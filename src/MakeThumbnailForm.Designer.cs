namespace WindowsFormsApplication1
{
    partial class MakeThumbnailForm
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
            this._pictureBoxPreview = new System.Windows.Forms.PictureBox();
            this.label1 = new System.Windows.Forms.Label();
            this._numericUpDownWidth = new System.Windows.Forms.NumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this._numericUpDownHeight = new System.Windows.Forms.NumericUpDown();
            this._buttonBkColor = new System.Windows.Forms.Button();
            this._buttonFontColor = new System.Windows.Forms.Button();
            this._buttonFont = new System.Windows.Forms.Button();
            this._buttonOK = new System.Windows.Forms.Button();
            this._buttonCancel = new System.Windows.Forms.Button();
            this._colorDialog = new System.Windows.Forms.ColorDialog();
            this._fontDialog = new System.Windows.Forms.FontDialog();
            ((System.ComponentModel.ISupportInitialize)(this._pictureBoxPreview)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._numericUpDownWidth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._numericUpDownHeight)).BeginInit();
            this.SuspendLayout();
            // 
            // _pictureBoxPreview
            // 
            this._pictureBoxPreview.Location = new System.Drawing.Point(12, 12);
            this._pictureBoxPreview.Name = "_pictureBoxPreview";
            this._pictureBoxPreview.Size = new System.Drawing.Size(202, 268);
            this._pictureBoxPreview.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this._pictureBoxPreview.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(230, 15);
            this.label1.Name = "label1";
            this.label1.Text = "幅";
            // 
            // _numericUpDownWidth
            // 
            this._numericUpDownWidth.Location = new System.Drawing.Point(300, 12);
            this._numericUpDownWidth.Name = "_numericUpDownWidth";
            this._numericUpDownWidth.Size = new System.Drawing.Size(80, 22);
            this._numericUpDownWidth.TabIndex = 0;
            this._numericUpDownWidth.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this._numericUpDownWidth.Maximum = new decimal(new int[] { 2000, 0, 0, 0 });
            this._numericUpDownWidth.ValueChanged += new System.EventHandler(this.updatePreview);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(230, 47);
            this.label2.Name = "label2";
            this.label2.Text = "高さ";
            // 
            // _numericUpDownHeight
            // 
            this._numericUpDownHeight.Location = new System.Drawing.Point(300, 44);
            this._numericUpDownHeight.Name = "_numericUpDownHeight";
            this._numericUpDownHeight.Size = new System.Drawing.Size(80, 22);
            this._numericUpDownHeight.TabIndex = 1;
            this._numericUpDownHeight.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this._numericUpDownHeight.Maximum = new decimal(new int[] { 2000, 0, 0, 0 });
            this._numericUpDownHeight.ValueChanged += new System.EventHandler(this.updatePreview);
            // 
            // _buttonBkColor
            // 
            this._buttonBkColor.Location = new System.Drawing.Point(230, 80);
            this._buttonBkColor.Name = "_buttonBkColor";
            this._buttonBkColor.Size = new System.Drawing.Size(150, 28);
            this._buttonBkColor.TabIndex = 2;
            this._buttonBkColor.Text = "背景色...";
            this._buttonBkColor.Click += new System.EventHandler(this.colorButton_Click);
            // 
            // _buttonFontColor
            // 
            this._buttonFontColor.Location = new System.Drawing.Point(230, 114);
            this._buttonFontColor.Name = "_buttonFontColor";
            this._buttonFontColor.Size = new System.Drawing.Size(150, 28);
            this._buttonFontColor.TabIndex = 3;
            this._buttonFontColor.Text = "文字色...";
            this._buttonFontColor.Click += new System.EventHandler(this.colorButton_Click);
            // 
            // _buttonFont
            // 
            this._buttonFont.Location = new System.Drawing.Point(230, 148);
            this._buttonFont.Name = "_buttonFont";
            this._buttonFont.Size = new System.Drawing.Size(150, 28);
            this._buttonFont.TabIndex = 4;
            this._buttonFont.Text = "フォント...";
            this._buttonFont.Click += new System.EventHandler(this._buttonFont_Click);
            // 
            // _buttonOK
            // 
            this._buttonOK.Location = new System.Drawing.Point(194, 292);
            this._buttonOK.Name = "_buttonOK";
            this._buttonOK.Size = new System.Drawing.Size(90, 28);
            this._buttonOK.TabIndex = 5;
            this._buttonOK.Text = "OK";
            this._buttonOK.Click += new System.EventHandler(this._buttonOK_Click);
            this._buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            // 
            // _buttonCancel
            // 
            this._buttonCancel.Location = new System.Drawing.Point(290, 292);
            this._buttonCancel.Name = "_buttonCancel";
            this._buttonCancel.Size = new System.Drawing.Size(90, 28);
            this._buttonCancel.TabIndex = 6;
            this._buttonCancel.Text = "キャンセル";
            this._buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            // 
            // MakeThumbnailForm
            // 
            this.AcceptButton = this._buttonOK;
            this.CancelButton = this._buttonCancel;
            this.ClientSize = new System.Drawing.Size(394, 332);
            this.Controls.Add(this._pictureBoxPreview);
            this.Controls.Add(this.label1);
            this.Controls.Add(this._numericUpDownWidth);
            this.Controls.Add(this.label2);
            this.Controls.Add(this._numericUpDownHeight);
            this.Controls.Add(this._buttonBkColor);
            this.Controls.Add(this._buttonFontColor);
            this.Controls.Add(this._buttonFont);
            this.Controls.Add(this._buttonOK);
            this.Controls.Add(this._buttonCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MakeThumbnailForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "タイトルからサムネール画像を作成";
            ((System.ComponentModel.ISupportInitialize)(this._pictureBoxPreview)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._numericUpDownWidth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._numericUpDownHeight)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.PictureBox _pictureBoxPreview;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.NumericUpDown _numericUpDownWidth;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.NumericUpDown _numericUpDownHeight;
        private System.Windows.Forms.Button _buttonBkColor;
        private System.Windows.Forms.Button _buttonFontColor;
        private System.Windows.Forms.Button _buttonFont;
        private System.Windows.Forms.Button _buttonOK;
        private System.Windows.Forms.Button _buttonCancel;
        private System.Windows.Forms.ColorDialog _colorDialog;
        private System.Windows.Forms.FontDialog _fontDialog;
    }
}
