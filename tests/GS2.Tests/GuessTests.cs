/*
 * Checks the title and author guess, which reads the first lines of the book's text,
 * myclip/sample.txt, up to a blank line. Accepting the guess writes the title, and an author not
 * yet known opens the new-author dialog. The new author is then appended after a comma to the
 * book's authors and ids. The guess menu item is disabled for a book it cannot read, and three
 * header layouts give the expected pairs.
 */
using System.IO;
using System.Text;
using System.Windows.Forms;
using Xunit;

public class GuessTests
{
    static void write(Session s, params string[] lines)
    {
        // The text is written in Shift_JIS with CRLF line ends, and an empty string in the lines
        // becomes the blank line that ends the header.
        File.WriteAllText(Path.Combine(s.Card, "SND", "0001", "myclip", "sample.txt"), string.Join("\r\n", lines), Encoding.GetEncoding("shift_jis"));
    }

    [Fact]
    public void TheGuessedTitleAndANewAuthorAreApplied()
    {
        using (Session s = new Session())
        {
            write(s, "月の庭", "森野ゆき", "", "本文");
            s.Select("C0001");
            // The first answer accepts the guess. The second fills in the new author's kana and
            // accepts it.
            s.Answer(f => ((Button)f.AcceptButton).PerformClick(), Session.Fill("_textBoxKana", "モリノユキ"));
            s.Click("_buttonGuessTitle");
            Assert.Equal(new[] { "FindTitleAuthorForm:タイトル、著者の推測", "NewAuthorForm:新規著者追加" }, s.Dialogs);
            Assert.Equal("月の庭", s.Query("select title from mst_contents where contents_id = @p0", "C0001"));
            string id = s.Query("select author_id from mst_author where author = @p0", "森野ゆき");
            Assert.Equal("宮野一郎,森野ゆき|A0001," + id, s.Query("select author || '|' || author_id from mst_contents where contents_id = @p0", "C0001"));

            s.Select("C0002");
            Assert.False(s.Get<ToolStripMenuItem>("_toolStripMenuItemFindTitleAuthor").Enabled);
        }
    }

    [Fact]
    public void TheTwoLayoutsThatTheGuessReads()
    {
        using (Session s = new Session())
        {
            s.Select("C0001");
            write(s, "銀河の駅", "銀河の駅", "宮野一郎", "", "本文");
            // MethodInfo.Invoke copies ref and out results back into the argument array, so the
            // guess is read from args.
            object[] args = { "", "" };
            Assert.True((bool)s.Call("findTitleAuthor", args));
            Assert.Equal(new object[] { "銀河の駅", "宮野一郎" }, args);

            // A title followed by a different second line is joined to it with " - ", and the
            // third line is the author. A repeated title is dropped, and with only two lines the
            // second is the author.
            write(s, "銀河の駅", "上巻", "宮野一郎", "", "本文");
            args = new object[] { "", "" };
            s.Call("findTitleAuthor", args);
            Assert.Equal(new object[] { "銀河の駅 - 上巻", "宮野一郎" }, args);

            write(s, "銀河の駅", "宮野一郎", "", "本文");
            args = new object[] { "", "" };
            s.Call("findTitleAuthor", args);
            Assert.Equal(new object[] { "銀河の駅", "宮野一郎" }, args);
        }
    }
}
