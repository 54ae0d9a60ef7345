/*
 * Joins version, message and detail into one multiline text box, with blank lines between them, so
 * the user can select and copy the report.
 */
using System;
using System.Windows.Forms;

namespace WindowsFormsApplication1
{
    /// <summary>
    /// バージョン、メッセージ、詳細を選択できる文字で表示する。ご連絡にはここからコピーして使う。
    /// どこへも送信しない。
    /// </summary>
    public partial class ErrorReportForm : Form
    {
        public ErrorReportForm(String version, String message, String detail)
        {
            InitializeComponent();
            _textBoxReport.Text = "バージョン：" + version + "\r\n\r\nメッセージ：" + message + "\r\n\r\n詳細：\r\n" + detail;
        }
    }
}
