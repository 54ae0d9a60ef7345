/*
 * Checks that edits reach the work copy at once. Typed title, kana and publisher are written to
 * mst_contents along with today's update_date, and Save becomes enabled, while the card's own
 * books.db keeps the old values. Picking a series writes its name, kana and id together. The kind
 * and MIME-type boxes map stored values to and from their indexes, with the kind box disabled for
 * some books and one kind refused on validation.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Xunit;

public class EditTests
{
    [Fact]
    public void TypedTitleKanaAndPublisherGoToTheWorkCopyOnly()
    {
        using (Session s = new Session())
        {
            s.Select("C0003");
            s.Get<TextBox>("_textBoxTitle").Text = "星の旅 第2巻";
            s.Get<TextBox>("_textBoxTitleKana").Text = "ホシノタビ ダイ2カン";
            s.Get<TextBox>("_textBoxPublisher").Text = "銀河書房";
            Assert.Equal("星の旅 第2巻", s.Query("select title from mst_contents where contents_id = @p0", "C0003"));
            Assert.Equal("ホシノタビ ダイ2カン", s.Query("select title_kana from mst_contents where contents_id = @p0", "C0003"));
            Assert.Equal("銀河書房", s.Query("select pubcom from mst_contents where contents_id = @p0", "C0003"));
            Assert.StartsWith(DateTime.Now.ToString("yyyy/MM/dd"), s.Query("select update_date from mst_contents where contents_id = @p0", "C0003"));
            // QueryFile opens the card's file directly rather than the program's connection, so it
            // still holds the old title.
            Assert.Equal("星の旅 第1巻", Session.QueryFile(s.Db, "select title from mst_contents where contents_id = @p0", "C0003"));
            Assert.True(s.Get<ToolStripButton>("toolStripButtonSave").Enabled);
        }
    }

    [Fact]
    public void PickedSeriesWritesNameKanaAndIdAndEditingGoesOn()
    {
        using (Session s = new Session())
        {
            s.Select("C0001");
            ComboBox series = s.Get<ComboBox>("_comboBoxSeries");
            // The series is picked by its text, and the index is looked up, as a choice in the
            // list makes it.
            series.SelectedIndex = series.Items.IndexOf("星の旅");
            Assert.Equal("星の旅|ホシノタビ|S0001", s.Query("select series || '|' || series_kana || '|' || series_id from mst_contents where contents_id = @p0", "C0001"));
            s.Get<TextBox>("_textBoxPublisher").Text = "銀河書房";
            Assert.Equal("銀河書房", s.Query("select pubcom from mst_contents where contents_id = @p0", "C0001"));
        }
    }

    [Fact]
    public void KindAndMimeTypeMapToAndFromTheirBoxEntries()
    {
        using (Session s = new Session())
        {
            ComboBox kind = s.Get<ComboBox>("_comboBoxKind");
            ComboBox mime = s.Get<ComboBox>("_comboBoxMimeType");
            s.Select("C0004");
            // For C0004 the kind shows as entry 2 and the box is disabled, while C0003 shows entry
            // 1 with the box enabled.
            Assert.Equal(2, kind.SelectedIndex);
            Assert.False(kind.Enabled);
            s.Select("C0002");
            Assert.Equal(3, kind.SelectedIndex);
            Assert.Equal(4, mime.SelectedIndex);
            s.Select("C0003");
            Assert.Equal(1, kind.SelectedIndex);
            Assert.True(kind.Enabled);
            Assert.Equal(0, mime.SelectedIndex);

            kind.SelectedIndex = 3;
            // Setting SelectedIndex alone does not validate, so the Validating handler is called
            // directly. Entry 3 is stored as kind_flg 4.
            s.Call("_comboBoxKind_Validating", kind, new CancelEventArgs());
            Assert.Equal("4", s.Query("select kind_flg from mst_contents where contents_id = @p0", "C0003"));
            kind.SelectedIndex = 2;
            CancelEventArgs refused = new CancelEventArgs();
            // Entry 2 is refused: Cancel is set, and the stored kind stays 4.
            s.Call("_comboBoxKind_Validating", kind, refused);
            Assert.True(refused.Cancel);
            Assert.Equal("4", s.Query("select kind_flg from mst_contents where contents_id = @p0", "C0003"));

            mime.SelectedIndex = 1;
            // MIME entry 1 is stored as application/x-sharp-neo-xmdf.
            s.Call("_comboBoxMimeType_Validating", mime, new CancelEventArgs());
            Assert.Equal("application/x-sharp-neo-xmdf", s.Query("select mime_type from mst_contents where contents_id = @p0", "C0003"));
        }
    }
}
