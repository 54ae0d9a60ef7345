/*
 * Checks saving and closing. Save writes the work copy back to books.db, keeps the previous file
 * as .bak, moves added books into myclip and covers into covers, empties the temp folder and
 * disables Save, while the work copy stays for further edits. Closing with unsaved changes asks
 * once: No discards the changes and removes the work copy and temp folder, Cancel keeps everything
 * open, and Yes saves before closing. A window closed with no card open is disposed along with its
 * tray icon.
 */
using System.IO;
using System.Windows.Forms;
using WindowsFormsApplication1;
using Xunit;

public class SaveCloseTests
{
    [Fact]
    public void SaveMovesCoversAndBooksKeepsTheOriginalAsBakAndEditingGoesOn()
    {
        using (Session s = new Session())
        {
            string book = Path.Combine(s.Dir, "新しい本.txt");
            File.WriteAllText(book, "本文");
            // One save covers a book added from outside the card, a cover made for C0001 and a
            // changed title.
            s.Call("addContentFile", book);
            s.Select("C0001");
            s.Answer(f => ((Button)f.AcceptButton).PerformClick());
            s.Click("_buttonMakeThumb");
            s.Get<TextBox>("_textBoxTitle").Text = "銀河の駅 改";

            s.Click("saveSToolStripMenuItem");
            string dir = Path.GetDirectoryName(s.Db);
            Assert.Equal("銀河の駅 改", Session.QueryFile(s.Db, "select title from mst_contents where contents_id = @p0", "C0001"));
            // The .bak file holds books.db as it was before this save.
            Assert.Equal("銀河の駅", Session.QueryFile(s.Db + ".bak", "select title from mst_contents where contents_id = @p0", "C0001"));
            Assert.Equal("1", Session.QueryFile(s.Db, "select count(*) from mst_contents where contents_filename = @p0", "新しい本.txt"));
            Assert.True(File.Exists(Path.Combine(dir, "myclip", "新しい本.txt")));
            Assert.True(File.Exists(Path.Combine(dir, "covers", "sample.jpg")));
            Assert.Empty(Directory.GetFiles(GS2Form._tempLocalAddedFilesDir));
            Assert.True(File.Exists(s.Db + ".GS2WORK"));
            Assert.False(s.Get<ToolStripButton>("toolStripButtonSave").Enabled);

            // After saving, edits still reach the open connection's work copy.
            s.Get<TextBox>("_textBoxTitle").Text = "銀河の駅 三";
            Assert.Equal("銀河の駅 三", s.Query("select title from mst_contents where contents_id = @p0", "C0001"));
        }
    }

    [Fact]
    public void ClosingWithUnsavedChangesAndNoDiscardsThem()
    {
        using (Session s = new Session())
        {
            s.Get<TextBox>("_textBoxTitle").Text = "捨てる題";
            // The single confirmation is answered No, so nothing reaches books.db and no .GS2WORK
            // or .bak file is left.
            s.Answer(Session.Result(DialogResult.No));
            s.Click("閉じるCToolStripMenuItem");
            Assert.Equal(new[] { "MessageBoxForm:GS2 終了確認" }, s.Dialogs);
            Assert.Null(s.Get<object>("_bookDB"));
            Assert.Equal("銀河の駅", Session.QueryFile(s.Db, "select title from mst_contents where contents_id = @p0", "C0001"));
            Assert.False(File.Exists(s.Db + ".GS2WORK"));
            Assert.False(File.Exists(s.Db + ".bak"));
            Assert.False(Directory.Exists(GS2Form._tempLocalAddedFilesDir));
            Assert.True(s.Get<ToolStripMenuItem>("openOToolStripMenuItem").Enabled);
            FormClosingEventArgs closing = new FormClosingEventArgs(CloseReason.UserClosing, false);
            // With nothing open, FormClosing neither cancels nor asks again, so the dialog list
            // still holds one entry.
            s.Call("GS2Form_FormClosing", s.Form, closing);
            Assert.False(closing.Cancel);
            Assert.Single(s.Dialogs);

            // Reopening the untouched file shows all four books, three author rows, one series row
            // and the original title.
            s.Call("openDBFile", s.Db);
            Assert.Equal("C0001|C0002|C0003|C0004", s.Ids);
            Assert.Equal(3, s.Get<DataGridView>("_dataGridViewAuthor").Rows.Count);
            Assert.Equal(1, s.Get<DataGridView>("_dataGridViewSeries").Rows.Count);
            Assert.Equal("銀河の駅", s.Get<TextBox>("_textBoxTitle").Text);
        }
    }

    [Fact]
    public void ClosingTheWindowWithNoCardOpenEndsIt()
    {
        using (Session s = new Session(false))
        {
            // Mono validates every box on the way; with nothing open none may hold the close back.
            s.Form.Close();
            // Without resident mode, closing disposes the form and hides the tray icon.
            Assert.True(s.Form.IsDisposed);
            Assert.False(s.Get<NotifyIcon>("notifyIcon").Visible);
        }
    }

    [Fact]
    public void CancelStaysOpenAndYesSavesBeforeClosing()
    {
        using (Session s = new Session())
        {
            s.Get<TextBox>("_textBoxTitle").Text = "残す題";
            s.Answer(Session.Result(DialogResult.Cancel));
            FormClosingEventArgs e = new FormClosingEventArgs(CloseReason.UserClosing, false);
            s.Call("GS2Form_FormClosing", s.Form, e);
            // Cancel sets e.Cancel, and the database stays open.
            Assert.True(e.Cancel);
            Assert.NotNull(s.Get<object>("_bookDB"));

            s.Answer(Session.Result(DialogResult.Yes));
            // Yes saves the typed title into books.db, then closes the database and removes the
            // work copy.
            s.Call("GS2Form_FormClosing", s.Form, new FormClosingEventArgs(CloseReason.UserClosing, false));
            Assert.Null(s.Get<object>("_bookDB"));
            Assert.Equal("残す題", Session.QueryFile(s.Db, "select title from mst_contents where contents_id = @p0", "C0001"));
            Assert.False(File.Exists(s.Db + ".GS2WORK"));
        }
    }
}
