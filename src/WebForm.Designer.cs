using System;
using System.Collections.Generic;

namespace WindowsFormsApplication1
{
    public partial class WebForm
    {
		/// <summary> 
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		
		/// <summary>
		/// 使用されているリソースをすべてクリーンアップします。
		/// </summary>
		/// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

		#region Windows フォーム デザイナで生成されたコード
		
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WebForm));
            this.webBrowser1 = new System.Windows.Forms.WebBrowser();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripLabelBackward = new System.Windows.Forms.ToolStripLabel();
            this.toolStripLabelForward = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabelAddContent = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabelClose = new System.Windows.Forms.ToolStripLabel();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // webBrowser1
            // 
            this.webBrowser1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.webBrowser1.Location = new System.Drawing.Point(0, 48);
            this.webBrowser1.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowser1.Name = "webBrowser1";
            this.webBrowser1.Size = new System.Drawing.Size(903, 407);
            this.webBrowser1.TabIndex = 0;
            this.webBrowser1.Url = new System.Uri("http://www.aozora.gr.jp/index_pages/index_top.html", System.UriKind.Absolute);
            this.webBrowser1.DocumentCompleted += new System.Windows.Forms.WebBrowserDocumentCompletedEventHandler(this.webBrowser1_DocumentCompleted);
            this.webBrowser1.Navigating += new System.Windows.Forms.WebBrowserNavigatingEventHandler(this.webBrowser1_Navigating);
            // 
            // toolStrip1
            // 
            this.toolStrip1.Font = new System.Drawing.Font("メイリオ", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabelBackward,
            this.toolStripLabelForward,
            this.toolStripSeparator1,
            this.toolStripLabelAddContent,
            this.toolStripSeparator2,
            this.toolStripLabelClose});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(903, 39);
            this.toolStrip1.TabIndex = 1;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripLabelBackward
            // 
            this.toolStripLabelBackward.Font = new System.Drawing.Font("メイリオ", 16.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.toolStripLabelBackward.Image = ((System.Drawing.Image)(resources.GetObject("toolStripLabelBackward.Image")));
            this.toolStripLabelBackward.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripLabelBackward.Margin = new System.Windows.Forms.Padding(0, 1, 10, 2);
            this.toolStripLabelBackward.Name = "toolStripLabelBackward";
            this.toolStripLabelBackward.Size = new System.Drawing.Size(35, 36);
            this.toolStripLabelBackward.Click += new System.EventHandler(this.toolStripLabelBackward_Click);
            // 
            // toolStripLabelForward
            // 
            this.toolStripLabelForward.Font = new System.Drawing.Font("メイリオ", 16.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.toolStripLabelForward.Image = ((System.Drawing.Image)(resources.GetObject("toolStripLabelForward.Image")));
            this.toolStripLabelForward.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripLabelForward.Name = "toolStripLabelForward";
            this.toolStripLabelForward.Size = new System.Drawing.Size(35, 36);
            this.toolStripLabelForward.Click += new System.EventHandler(this.toolStripLabelForward_Click_1);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Margin = new System.Windows.Forms.Padding(10, 0, 10, 0);
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 39);
            // 
            // toolStripLabelAddContent
            // 
            this.toolStripLabelAddContent.BackColor = System.Drawing.SystemColors.Control;
            this.toolStripLabelAddContent.Enabled = false;
            this.toolStripLabelAddContent.Font = new System.Drawing.Font("メイリオ", 13.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.toolStripLabelAddContent.Image = ((System.Drawing.Image)(resources.GetObject("toolStripLabelAddContent.Image")));
            this.toolStripLabelAddContent.Name = "toolStripLabelAddContent";
            this.toolStripLabelAddContent.Size = new System.Drawing.Size(271, 36);
            this.toolStripLabelAddContent.Text = "このコンテンツを追加";
            this.toolStripLabelAddContent.Click += new System.EventHandler(this.toolStripLabelAddContent_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Margin = new System.Windows.Forms.Padding(10, 0, 10, 0);
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 39);
            // 
            // toolStripLabelClose
            // 
            this.toolStripLabelClose.BackColor = System.Drawing.SystemColors.Control;
            this.toolStripLabelClose.Font = new System.Drawing.Font("メイリオ", 13.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.toolStripLabelClose.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.toolStripLabelClose.Image = ((System.Drawing.Image)(resources.GetObject("toolStripLabelClose.Image")));
            this.toolStripLabelClose.Name = "toolStripLabelClose";
            this.toolStripLabelClose.Size = new System.Drawing.Size(247, 36);
            this.toolStripLabelClose.Text = "ウィンドウを閉じる";
            this.toolStripLabelClose.Click += new System.EventHandler(this.toolStripLabelClose_Click);
            // 
            // WebForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(903, 455);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.webBrowser1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "WebForm";
            this.Text = "青空文庫から追加";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.WebForm_FormClosing);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
		#endregion

        protected System.Windows.Forms.WebBrowser webBrowser1;
        private System.Windows.Forms.ToolStrip toolStrip1;
        protected System.Windows.Forms.ToolStripLabel toolStripLabelBackward;
        protected System.Windows.Forms.ToolStripLabel toolStripLabelForward;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        protected System.Windows.Forms.ToolStripLabel toolStripLabelAddContent;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripLabel toolStripLabelClose;
    }
}
