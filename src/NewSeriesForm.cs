/*
 * Reuses NewAuthorForm's screen with series captions and a null author ID, and overrides addToDB
 * so that OK sends the name and kana to addNewSeriesToDB.
 */
using System;

namespace WindowsFormsApplication1
{
    /// <summary>
    /// 新規シリーズの名前とカナを入力する。画面はNewAuthorFormと同じ。
    /// </summary>
    public class NewSeriesForm : NewAuthorForm
    {
        public NewSeriesForm(GS2Form gs2form, String newSeriesName)
            : base(gs2form, newSeriesName, null)
        {
            // Captions are changed after the base constructor has built the controls.
            this.Text = "新規シリーズ追加";
            this.label1.Text = "シリーズ名";
            this.label2.Text = "シリーズ名カナ";
        }

        protected override void addToDB(String name, String kana)
        {
            _GS2Form.addNewSeriesToDB(name, kana);
        }
    }
}
