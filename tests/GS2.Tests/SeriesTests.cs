/*
 * Checks series handling. The new-series dialog from the Edit menu stores a series with a GS2S_ id
 * and its kana and adds it to the series box. The repair item fills kana and id for books that
 * name a known series but lack an id. For a series name not in mst_series, it opens the new-series
 * dialog and links the book to the new id.
 */
using System.Windows.Forms;
using Xunit;

public class SeriesTests
{
    [Fact]
    public void NewSeriesFromTheEditMenu()
    {
        using (Session s = new Session())
        {
            // Fill types the name and kana, then clicks the dialog's accept button.
            s.Answer(Session.Fill("_textBoxName", "海の旅", "_textBoxKana", "ウミノタビ"));
            s.Click("シリーズ追加SToolStripMenuItem");
            Assert.Equal("NewSeriesForm:新規シリーズ追加", s.Dialogs[0]);
            Assert.StartsWith("GS2S_", s.Query("select series_id from mst_series where series = @p0", "海の旅"));
            Assert.Equal("ウミノタビ", s.Query("select series_kana from mst_series where series = @p0", "海の旅"));
            Assert.True(s.Get<ComboBox>("_comboBoxSeries").Items.Contains("海の旅"));
        }
    }

    [Fact]
    public void RepairGivesSeriesWithoutAnIdTheirKanaAndIdMakingMissingOnes()
    {
        using (Session s = new Session(false))
        {
            // The session opens nothing, so the card's file can be changed before openDBFile reads
            // it. C0003 loses its series id and kana, and C0004 names a series that does not
            // exist.
            Session.QueryFile(s.Db, "update mst_contents set series_id = '', series_kana = '' where contents_id = @p0", "C0003");
            Session.QueryFile(s.Db, "update mst_contents set series = @p1 where contents_id = @p0", "C0004", "夜の旅");
            s.Call("openDBFile", s.Db);
            // Two OKs answer the first two dialogs, and the third, the new-series dialog, gets the
            // kana for the missing series.
            s.Answer(Session.Result(DialogResult.OK), Session.Result(DialogResult.OK), Session.Fill("_textBoxKana", "ヨルノタビ"));
            s.Click("消えたシリーズを復活ToolStripMenuItem");
            Assert.Equal("NewSeriesForm:新規シリーズ追加", s.Dialogs[2]);
            Assert.Equal("ホシノタビ|S0001", s.Query("select series_kana || '|' || series_id from mst_contents where contents_id = @p0", "C0003"));
            string id = s.Query("select series_id from mst_series where series = @p0", "夜の旅");
            Assert.StartsWith("GS2S_", id);
            Assert.Equal("ヨルノタビ|" + id, s.Query("select series_kana || '|' || series_id from mst_contents where contents_id = @p0", "C0004"));
        }
    }
}
