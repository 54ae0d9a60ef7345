/*
 * Checks the help menu. Opening the help page or the latest-version page goes through xdg-open,
 * which is replaced here by a script that records its argument, and the form must still be running
 * afterwards. The version dialog shows the name and the assembly's file version. The error-report
 * form opens from the menu, and sendErrorReport fills it with the version, the message and caller
 * frames.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Xunit;

public class HelpTests
{
    /// <summary>
    /// Clicks the menu item with a recording xdg-open first on PATH, and returns what it was
    /// given. The program must still be running afterwards.
    /// </summary>
    static string opened(Session s, string menuItem)
    {
        string bin = Path.Combine(s.Dir, "bin");
        string record = Path.Combine(s.Dir, "opened");
        Directory.CreateDirectory(bin);
        // The script writes to a .part file and then renames it, so the polling loop never reads a
        // half-written record.
        File.WriteAllText(Path.Combine(bin, "xdg-open"), "#!/bin/sh\nprintf %s \"$1\" > \"" + record + ".part\" && mv \"" + record + ".part\" \"" + record + "\"\n");
        Session.Run("chmod", "+x", Path.Combine(bin, "xdg-open"));
        string path = Environment.GetEnvironmentVariable("PATH");
        // Putting the script's folder first on PATH makes it the xdg-open that is found. The
        // finally block restores PATH even when the click throws.
        Environment.SetEnvironmentVariable("PATH", bin + ":" + path);
        try
        {
            s.Click(menuItem);
        }
        finally
        {
            Environment.SetEnvironmentVariable("PATH", path);
        }
        // The opener may run after Click returns, so the record is polled for up to 100 × 100 ms,
        // 10 s, before it is read.
        for (int i = 0; i < 100 && !File.Exists(record); i++)
        {
            Thread.Sleep(100);
        }
        Assert.True(s.Form.Visible && !s.Form.IsDisposed);
        return File.ReadAllText(record);
    }

    [Fact]
    public void TheHelpPageShipsBesideTheExecutableAndIsHandedToTheDesktopsOpener()
    {
        using (Session s = new Session(false))
        {
            // Under the test host the executable is the host's, not GS2.exe; the page ships beside GS2.exe.
            Assert.Equal(Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "ガラステ2.html"), opened(s, "使い方を表示ToolStripMenuItem"));
            Assert.Contains("<h1>ガラステ2 の使い方</h1>", File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ガラステ2.html")));
        }
    }

    [Fact]
    public void TheLatestVersionPageIsHandedToTheDesktopsOpener()
    {
        using (Session s = new Session(false))
        {
            Assert.Equal("http://software.example/gs2/latest.html", opened(s, "最新バージョンを確認NToolStripMenuItem"));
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
            // The empty second argument gives an empty detail line. The " at " check shows that
            // stack frames follow the message.
            s.Form.sendErrorReport("テストの失敗", "");
            string version = FileVersionInfo.GetVersionInfo(typeof(WindowsFormsApplication1.GS2Form).Assembly.Location).FileVersion;
            Assert.StartsWith("バージョン：" + version + "\r\n\r\nメッセージ：テストの失敗\r\n\r\n詳細：\r\n", shown);
            Assert.Contains(" at ", shown);
        }
    }
}
