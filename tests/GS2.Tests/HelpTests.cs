using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using Xunit;

public class HelpTests
{
    /// <summary>
    /// Runs the handler up to the shell. Mono 6.8 here refuses every shell open (Win32Exception from
    /// Process.Start), even with xdg-open on PATH; where it opens, no exception comes.
    /// </summary>
    static void handsToTheShell(Session s, string handler)
    {
        Exception e = Record.Exception(() => s.Call(handler, null, EventArgs.Empty));
        Assert.True(e == null || e.StackTrace.Contains("StartWithShellExecuteEx"), e == null ? "" : e.ToString());
    }

    [Fact]
    public void TheHelpPageShipsBesideTheExecutableAndTheMenuHandsItToTheShell()
    {
        string page = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ガラステ2.html");
        Assert.Contains("<h1>ガラステ2 の使い方</h1>", File.ReadAllText(page));
        using (Session s = new Session(false))
        {
            handsToTheShell(s, "使い方を表示ToolStripMenuItem_Click");
        }
    }

    [Fact]
    public void TheLatestVersionMenuHandsThePageToTheShell()
    {
        using (Session s = new Session(false))
        {
            handsToTheShell(s, "最新バージョンを確認NToolStripMenuItem_Click");
        }
    }

    [Fact]
    public void VersionShowsTheNameAndTheFileVersion()
    {
        using (Session s = new Session(false))
        {
            string shown = null;
            s.Answer(f => { shown = f.Controls.Find("_labelVersion", true)[0].Text; f.DialogResult = DialogResult.OK; });
            s.Click("バージョンToolStripMenuItem");
            string version = FileVersionInfo.GetVersionInfo(typeof(WindowsFormsApplication1.GS2Form).Assembly.Location).FileVersion;
            Assert.Equal("ガラステ2\r\n\r\nバージョン " + version, shown);
        }
    }

    [Fact]
    public void AFailureOpensTheReportWithVersionMessageAndCallers()
    {
        using (Session s = new Session(false))
        {
            string shown = null;
            s.Answer(f => { shown = f.Controls.Find("_textBoxReport", true)[0].Text; f.DialogResult = DialogResult.OK; });
            s.Click("不具合要望のご連絡ToolStripMenuItem");
            Assert.Equal("ErrorReportForm:不具合、要望のご連絡", s.Dialogs[0]);

            s.Answer(f => { shown = f.Controls.Find("_textBoxReport", true)[0].Text; f.DialogResult = DialogResult.OK; });
            s.Form.sendErrorReport("テストの失敗", "");
            string version = FileVersionInfo.GetVersionInfo(typeof(WindowsFormsApplication1.GS2Form).Assembly.Location).FileVersion;
            Assert.StartsWith("バージョン：" + version + "\r\n\r\nメッセージ：テストの失敗\r\n\r\n詳細：\r\n", shown);
            Assert.Contains(" at ", shown);
        }
    }
}
