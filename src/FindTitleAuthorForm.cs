/*
 * Prefills the guessed title and author into editable boxes; after OK, the caller reads the public
 * check boxes and text boxes directly.
 */
using System;
using System.Windows.Forms;

namespace WindowsFormsApplication1
{
    /// <summary>
    /// 推測したタイトルと著者を表示する。OKの後、チェックされた方を呼び出し側が使う。
    /// </summary>
    public partial class FindTitleAuthorForm : Form
    {
        public FindTitleAuthorForm(String title, String author)
        {
            InitializeComponent();
            _textBoxFTATitle.Text = title;
            _textBoxFTAAuthor.Text = author;
        }
    }
}
