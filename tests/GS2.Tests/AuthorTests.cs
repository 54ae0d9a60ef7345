/*
 * Drives the main form through a Session to link, unlink, create and restore authors, and checks
 * each step by querying the card's database.
 */
using System.Windows.Forms;
using Xunit;

public class AuthorTests
{
    /// <summary>
    /// Joins the five author columns of one item with slashes so one assertion checks them all;
    /// several authors inside a column are separated by commas.
    /// </summary>
    const string Columns = "select author || '/' || author_kana || '/' || author_sex || '/' || author_role || '/' || author_id from mst_contents where contents_id = @p0";

    [Fact]
    public void LinkingAndUnlinkingAnAuthorRebuildsTheAuthorColumns()
    {
        using (Session s = new Session())
        {
            s.Select("C0001");
            ComboBox authors = s.Get<ComboBox>("_comboBoxAuthor");
            authors.SelectedIndex = authors.Items.IndexOf("川上花子");
            s.Click("_buttonAddAuthor");
            Assert.Equal("A0001|A0002", s.Query("select author_id from tbl_contents_author where contents_id = @p0 order by author_id", "C0001"));
            // After linking, both authors appear in every column in id order, A0001 before A0002.
            Assert.Equal("宮野一郎,川上花子/ミヤノイチロウ,カワカミハナコ/x,x/著者,著者/A0001,A0002", s.Query(Columns, "C0001"));

            authors.SelectedIndex = authors.Items.IndexOf("宮野一郎");
            s.Click("_buttonDeleteAuthor");
            Assert.Equal("A0002", s.Query("select author_id from tbl_contents_author where contents_id = @p0", "C0001"));
            Assert.Equal("川上花子/カワカミハナコ/x/著者/A0002", s.Query(Columns, "C0001"));
            Assert.Equal("川上花子", s.Get<TextBox>("_textBoxAuthor").Text);
        }
    }

    [Fact]
    public void NewAuthorFromTheEditMenuAndTheSameNameRefused()
    {
        using (Session s = new Session())
        {
            s.Answer(Session.Fill("_textBoxName", "森野ゆき", "_textBoxKana", "モリノユキ"));
            s.Click("著者追加AToolStripMenuItem");
            Assert.Equal("NewAuthorForm:新規著者追加", s.Dialogs[0]);
            // The new author receives a generated id that starts with GS2A_.
            Assert.StartsWith("GS2A_", s.Query("select author_id from mst_author where author = @p0", "森野ゆき"));
            Assert.Equal("モリノユキ", s.Query("select author_kana from mst_author where author = @p0", "森野ゆき"));
            Assert.True(s.Get<ComboBox>("_comboBoxAuthor").Items.Contains("森野ゆき"));

            // The same name with a space inserted is refused: the third recorded dialog is an
            // error box and only one matching row exists.
            s.Answer(Session.Fill("_textBoxName", "森野 ゆき"), Session.Result(DialogResult.OK));
            s.Click("_buttonAddNewAuthor");
            Assert.Equal("MessageBoxForm:ガラステ2 エラー", s.Dialogs[2]);
            Assert.Equal("1", s.Query("select count(*) from mst_author where author like @p0", "森野%"));
        }
    }

    [Fact]
    public void RepairRecreatesALostAuthorUnderItsIdAndRelinksItsBooks()
    {
        // Session(false) starts with no card open, so the author row can be deleted straight in
        // the file before openDBFile loads it.
        using (Session s = new Session(false))
        {
            Session.QueryFile(s.Db, "delete from mst_author where author_id = @p0", "A0002");
            s.Call("openDBFile", s.Db);
            s.Select("C0003");
            s.Answer(Session.Result(DialogResult.OK), Session.Result(DialogResult.OK), Session.Fill("_textBoxKana", "カワカミハナコ"));
            s.Click("消えた著者を復活ToolStripMenuItem");
            Assert.Equal("NewAuthorForm:新規著者追加", s.Dialogs[2]);
            Assert.Equal("川上花子", s.Query("select author from mst_author where author_id = @p0", "A0002"));
            Assert.Equal("川上花子/カワカミハナコ/x/著者/A0002", s.Query(Columns, "C0003"));
            // Restoring relinks every item that cited A0002, so C0002 gets its two-author columns
            // back as well as C0003.
            Assert.Equal("宮野一郎,川上花子/ミヤノイチロウ,カワカミハナコ/x,x/著者,著者/A0001,A0002", s.Query(Columns, "C0002"));
        }
    }
}
