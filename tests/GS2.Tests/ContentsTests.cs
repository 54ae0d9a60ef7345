/*
 * Drives the book list of GS2Form through a Session that opens a freshly made card of four books,
 * C0001 to C0004. A file dropped on the grid or handed to addContentFile gets a new GS2C_ id in
 * the work copy, is copied into the temp folder and becomes the current row. A second file with a
 * name already on the card is refused with an error box. Deleting from the menu or with the Delete
 * key first shows a confirmation, and only OK removes the book and its author links.
 */
using System;
using System.IO;
using System.Windows.Forms;
using WindowsFormsApplication1;
using Xunit;

public class ContentsTests
{
    static DragEventArgs drop(string path)
    {
        // Wraps one path in the FileDrop format, as a drop from a file manager carries it, with
        // zero key state and position.
        return new DragEventArgs(new DataObject(DataFormats.FileDrop, new[] { path }), 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy);
    }

    [Fact]
    public void ADroppedBookFileIsAddedAndTheSameNameTwiceIsRefused()
    {
        using (Session s = new Session())
        {
            string book = Path.Combine(s.Dir, "manual.pdf");
            // A sample PDF is copied under a new name, so the card holds no book called manual.pdf
            // before the drop.
            File.Copy(Path.Combine(Session.Root, "stubs", "card", "SND", "0001", "myclip", "sample.pdf"), book);
            s.Call("_dataGridViewContents_DragDrop", s.Contents, drop(book));
            string id = s.Query("select contents_id from mst_contents where contents_filename = @p0", "manual.pdf");
            Assert.StartsWith("GS2C_", id);
            // The stored path puts the file name under the card's myclip folder, and the MIME type
            // matches the .pdf extension.
            Assert.Equal("application/pdf|/sdcard/SND/0001/myclip/manual.pdf", s.Query("select mime_type || '|' || contents_filepath from mst_contents where contents_id = @p0", id));
            Assert.True(File.Exists(Path.Combine(GS2Form._tempLocalAddedFilesDir, "manual.pdf")));
            // The four books of the new card plus the dropped one give five rows, and the new
            // row's id is the one shown in the ID label.
            Assert.Equal(5, s.Contents.Rows.Count);
            Assert.Equal(id, s.Get<Label>("_labelID").Text);

            // sample.txt is already on the card, so the add returns -1 after an error box that OK
            // dismisses. The row count and the stored count of that name stay as they were.
            s.Answer(Session.Result(DialogResult.OK));
            Assert.Equal(-1, s.Call("addContentFile", Path.Combine(s.Card, "SND", "0001", "myclip", "sample.txt")));
            Assert.Equal("MessageBoxForm:GS2コンテンツ追加エラー", s.Dialogs[0]);
            Assert.Equal(5, s.Contents.Rows.Count);
            Assert.Equal("1", s.Query("select count(*) from mst_contents where contents_filename = @p0", "sample.txt"));
        }
    }

    [Fact]
    public void DeletingFromTheMenuAsksAndRemovesTheBookAndItsLinks()
    {
        using (Session s = new Session())
        {
            s.Select("C0003");
            string shown = null;
            // The answer reads the confirmation's text before accepting it: title, author and file
            // name, each on its own line.
            s.Answer(f => { shown = f.Controls.Find("_labelContents", true)[0].Text; f.DialogResult = DialogResult.OK; });
            s.Click("選択コンテンツ削除XToolStripMenuItem");
            Assert.Equal("ConfirmDeleteForm:コンテンツ削除の確認", s.Dialogs[0]);
            Assert.Equal("タイトル：星の旅 第1巻\r\n著者：川上花子\r\nファイル：hoshi01.zbf", shown);
            Assert.Equal("0", s.Query("select count(*) from mst_contents where contents_id = @p0", "C0003"));
            Assert.Equal("0", s.Query("select count(*) from tbl_contents_author where contents_id = @p0", "C0003"));
            // The row after the deleted one becomes current, so C0004 follows C0003.
            Assert.Equal("C0001|C0002|C0004", s.Ids);
            Assert.Equal("C0004", s.Get<Label>("_labelID").Text);
        }
    }

    [Fact]
    public void TheDeleteKeyAsksAndCancelKeepsTheBookOkDeletesIt()
    {
        using (Session s = new Session())
        {
            s.Contents.Rows[1].Selected = true;
            s.Contents.Focus();
            // 0x0100 is WM_KEYDOWN. The message is addressed to the grid, and ProcessCmdKey is
            // called directly with the Delete key.
            Message key = Message.Create(s.Contents.Handle, 0x0100, (IntPtr)Keys.Delete, IntPtr.Zero);
            s.Answer(Session.Result(DialogResult.Cancel));
            // The key counts as handled even when the deletion is cancelled, and all four rows
            // stay.
            Assert.True((bool)s.Call("ProcessCmdKey", key, Keys.Delete));
            Assert.Equal("ConfirmDeleteForm:コンテンツ削除の確認", s.Dialogs[0]);
            Assert.Equal(4, s.Contents.Rows.Count);
            Assert.Equal("1", s.Query("select count(*) from mst_contents where contents_id = @p0", "C0002"));

            // The grid gets focus again before the second press, as before the first, and OK now
            // removes C0002 and its author links.
            s.Contents.Focus();
            s.Answer(Session.Result(DialogResult.OK));
            s.Call("ProcessCmdKey", key, Keys.Delete);
            Assert.Equal("ConfirmDeleteForm:コンテンツ削除の確認", s.Dialogs[1]);
            Assert.Equal("C0001|C0003|C0004", s.Ids);
            Assert.Equal("0", s.Query("select count(*) from mst_contents where contents_id = @p0", "C0002"));
            Assert.Equal("0", s.Query("select count(*) from tbl_contents_author where contents_id = @p0", "C0002"));
        }
    }
}
