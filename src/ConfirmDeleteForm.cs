/*
 * Shows one content's title, author and file path, and returns OK to delete it or Cancel to keep
 * it.
 */
using System;
using System.Windows.Forms;

namespace WindowsFormsApplication1
{
    /// <summary>
    /// 削除するコンテンツを表示し、OKで削除、キャンセルで残す。
    /// </summary>
    public partial class ConfirmDeleteForm : Form
    {
        public ConfirmDeleteForm(String title, String author, String contentsFilePath)
        {
            InitializeComponent();
            _labelContents.Text = "タイトル：" + title + "\r\n著者：" + author + "\r\nファイル：" + contentsFilePath;
        }
    }
}
