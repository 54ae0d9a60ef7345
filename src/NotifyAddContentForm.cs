/*
 * Shows a notice that downloaded content was added, with its title and author on separate lines of
 * one label.
 */
using System;
using System.Windows.Forms;

namespace WindowsFormsApplication1
{
    /// <summary>
    /// ダウンロードしたコンテンツを追加したことを知らせる。
    /// </summary>
    public partial class NotifyAddContentForm : Form
    {
        public NotifyAddContentForm(String title, String author)
        {
            InitializeComponent();
            _labelContents.Text = "タイトル：" + title + "\r\n著者：" + author;
        }
    }
}
