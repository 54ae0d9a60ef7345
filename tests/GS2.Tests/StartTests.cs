/*
 * Starts the program with two file history paths preset in settings and checks the visible main
 * window. It covers the menu captions and the toolbar button captions in order, that an icon is
 * set, and that the history menu lists the paths in slot order.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using WindowsFormsApplication1;
using Xunit;

public class StartTests
{
    [Fact]
    public void MainWindowShowsMenusToolbarAndFileHistory()
    {
        using (Session s = new Session(false, st => { st._fileHistory1 = "/a/books.db"; st._fileHistory2 = "/b/books.db"; }))
        {
            Assert.True(s.Form.Visible);
            Assert.Equal(new[] { "ファイル(&F)", "編集(&E)", "ツール(&T)", "ヘルプ(&H)" },
                         s.Get<MenuStrip>("menuStrip1").Items.Cast<ToolStripItem>().Select(i => i.Text));
            // OfType keeps only buttons, so other toolbar item kinds are left out of the
            // comparison.
            Assert.Equal(new[] { "開く", "保存", "ﾊﾞｯｸｱｯﾌﾟ", "青空文庫から取得", "Gutenbergから取得" },
                         s.Get<ToolStrip>("toolStrip1").Items.OfType<ToolStripButton>().Select(i => i.Text));
            Assert.NotNull(s.Form.Icon);
            Assert.Equal(new[] { "/a/books.db", "/b/books.db" },
                         s.Get<ToolStripMenuItem>("ファイル履歴ToolStripMenuItem").DropDownItems.Cast<ToolStripItem>().Select(i => i.Text));
        }
    }
}
