/*
 * Collects a name and kana and, on OK, hands them to addToDB, which passes them with the stored
 * author ID to GS2Form; the OK button's DialogResult then closes the dialog. NewSeriesForm reuses
 * this screen by overriding addToDB.
 */
using System;
using System.Windows.Forms;

namespace WindowsFormsApplication1
{
    /// <summary>
    /// 新規著者の名前とカナを入力する。author_idがnullでなければ、そのIDで著者を作り直す。
    /// </summary>
    public partial class NewAuthorForm : Form
    {
        protected GS2Form _GS2Form;
        String _authorID;

        public NewAuthorForm(GS2Form gs2form, String newAuthorName, String author_id)
        {
            InitializeComponent();
            _GS2Form = gs2form;
            _authorID = author_id;
            _textBoxName.Text = newAuthorName;
        }

        /// <summary>
        /// NewSeriesFormは同じ画面で、登録先だけが違う。
        /// </summary>
        protected virtual void addToDB(String name, String kana)
        {
            _GS2Form.addNewAuthorToDB(name, kana, _authorID);
        }

        private void _buttonOK_Click(object sender, EventArgs e)
        {
            addToDB(_textBoxName.Text, _textBoxKana.Text);
        }
    }
}
