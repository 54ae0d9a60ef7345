/*
 * Calls BookDB directly on a fresh card file to check failure reporting, author column rebuilding
 * and transactions, reading results back from the file.
 */
using System;
using System.IO;
using WindowsFormsApplication1;
using Xunit;

public class BookDBTests
{
    /// <summary>
    /// Builds a new card in its own temporary folder and returns the path of its books.db under
    /// SND/0001.
    /// </summary>
    static string card()
    {
        string dir = Path.Combine(Path.GetTempPath(), "gs2db-" + Guid.NewGuid().ToString("N"));
        Session.MakeCard(dir);
        return Path.Combine(dir, "SND", "0001", "books.db");
    }

    [Fact]
    public void ConstraintAndNoMatchFailuresAreToldApart()
    {
        BookDB db = new BookDB(card());
        // A row that doesn't match returns false with an empty error message, while a constraint
        // failure such as the duplicate id A0001 below fills it.
        Assert.False(db.updateLine("mst_author", "author_id", "A9999", "author", "誰か"));
        Assert.Equal("", db._errorMessage);
        Assert.False(db.deleteContentsAuthor("C0001", "A0003"));
        Assert.True(db.addContentsAuthor("C0001", "A0003", "著者"));
        Assert.True(db.deleteContentsAuthor("C0001", "A0003"));
        Assert.False(db.addAuthor("A0001", "宮野一郎", "ミヤノイチロウ"));
        Assert.NotEqual("", db._errorMessage);
        db.close();
    }

    [Fact]
    public void AutoUpdateAuthorJoinsTheLinksInOrderOrEmptiesTheColumns()
    {
        string file = card();
        BookDB db = new BookDB(file);
        Assert.True(db.addContentsAuthor("C0003", "A0003", "監修"));
        Assert.True(db.addContentsAuthor("C0003", "A0001", "著者"));
        string authors, kanas, sexes, roles, ids;
        // The joined order follows the links as added, with C0003's existing A0002 first, then
        // A0003 and A0001, not sorted by id.
        Assert.True(db.autoUpdateAuthor("C0003", out authors, out kanas, out sexes, out roles, out ids));
        Assert.Equal(new[] { "川上花子,山田太郎,宮野一郎", "カワカミハナコ,ヤマダタロウ,ミヤノイチロウ", "x,x,x", "著者,著者,著者", "A0002,A0003,A0001" },
                     new[] { authors, kanas, sexes, roles, ids });

        // An item with no linked authors still succeeds, and all five columns become empty, which
        // the query below shows as four bare separators.
        Assert.True(db.deleteLine("tbl_contents_author", "contents_id", "C0004"));
        Assert.True(db.autoUpdateAuthor("C0004", out authors, out kanas, out sexes, out roles, out ids));
        db.close();
        Assert.Equal("川上花子,山田太郎,宮野一郎|A0002,A0003,A0001", Session.QueryFile(file, "select author || '|' || author_id from mst_contents where contents_id = @p0", "C0003"));
        Assert.Equal("||||", Session.QueryFile(file, "select author || '|' || author_kana || '|' || author_sex || '|' || author_role || '|' || author_id from mst_contents where contents_id = @p0", "C0004"));
    }

    [Fact]
    public void ChangesBetweenBeginAndCommitAreKeptAndWithoutCommitLost()
    {
        string file = card();
        BookDB db = new BookDB(file);
        Assert.True(db.begin());
        Assert.True(db.updateContentValue("C0001", "title", "残る題"));
        Assert.True(db.commit());
        Assert.True(db.begin());
        Assert.True(db.updateContentValue("C0002", "title", "消える題"));
        // Closing after an uncommitted begin discards the C0002 change, so only the committed
        // title is in the file.
        db.close();
        Assert.Equal("残る題|使い方の手引き", Session.QueryFile(file, "select title from mst_contents where contents_id in (@p0, @p1) order by contents_id", "C0001", "C0002"));
    }
}
