/*
 * Checks the program's stored settings through a Session wrapped around the main form. The tests
 * cover the defaults on a first start. They check that the settings dialog changes values only
 * when it is confirmed, and that a new Settings object reads the saved values back once the form
 * has closed. They also check how the file history ranks and trims recent paths. Each test reads
 * s.Form._settings directly and drives menu items by their control names.
 */
using System.Drawing;
using System.Windows.Forms;
using WindowsFormsApplication1;
using Xunit;

public class SettingsTests
{
    [Fact]
    public void AFirstStartGetsTheConstructorsValues()
    {
        using (Session s = new Session(false))
        {
            Settings st = s.Form._settings;
            // Packing both sides into arrays lets one assertion report all eleven defaults. By
            // position, 150 pairs with _width, 200 with _height, 14f with _fontSize and 30 with
            // _maxWaitTime.
            Assert.Equal(new object[] { true, Color.Black, Color.White, 150, 200, "MS UI Gothic", 14f, true, false, false, 30 },
                         new object[] { st._sameThumbnailFilename, st._fontColor, st._bkColor, st._width, st._height, st._fontName, st._fontSize,
                                        st._noProxy, st._IEProxy, st._settingsProxy, st._maxWaitTime });
        }
    }

    [Fact]
    public void SettingsChangeOnOkOnlyAndAreReadAtTheNextStart()
    {
        using (Session s = new Session(false))
        {
            // The answer is set before the click because the test expects the dialog to be shown
            // and answered within s.Click.
            s.Answer(Session.Fill("_textBoxBackupFolder", "/tmp/backup", "_textBoxProxyPort", "8080"));
            s.Click("toolStripMenuItem設定");
            // Each entry in Dialogs is "TypeName:Caption", so index 0 is the first dialog opened
            // in this session.
            Assert.Equal("SettingsForm:設定", s.Dialogs[0]);
            Assert.Equal("/tmp/backup", s.Form._settings._backupFolder);

            // The second visit edits two controls and then presses Cancel, and the checks after it
            // expect neither the folder nor the auto-open flag to change.
            s.Answer(f =>
            {
                f.Controls.Find("_textBoxBackupFolder", true)[0].Text = "/elsewhere";
                ((CheckBox)f.Controls.Find("_checkBoxAutoOpen", true)[0]).Checked = true;
                ((Button)f.CancelButton).PerformClick();
            });
            s.Click("toolStripMenuItem設定");
            Assert.Equal("/tmp/backup", s.Form._settings._backupFolder);
            Assert.False(s.Form._settings._autoOpen);

            s.Form.Close();
            // Two separate Settings instances each read the stored values after the form has
            // closed, so "/tmp/backup" and "8080" must come from the earlier OK.
            Assert.Equal("/tmp/backup|8080", new Settings()._backupFolder + "|" + new Settings()._settingsProxyPort);
        }
    }

    [Fact]
    public void TheFileHistoryKeepsThreeNewestFirstAndTheNewestStaysPut()
    {
        using (Session s = new Session(false))
        {
            // "/4.db" is added twice: the repeated newest entry must not push a copy down. After
            // the five calls, "/1.db" has fallen off and the three slots hold 4, 3, 2.
            foreach (string path in new[] { "/1.db", "/2.db", "/3.db", "/4.db", "/4.db" })
            {
                s.Call("addFileHistory", path);
            }
            Assert.Equal("/4.db|/3.db|/2.db", s.Form._settings._fileHistory1 + "|" + s.Form._settings._fileHistory2 + "|" + s.Form._settings._fileHistory3);
            // The menu must mirror the trimmed history, with exactly three entries.
            Assert.Equal(3, s.Get<ToolStripMenuItem>("ファイル履歴ToolStripMenuItem").DropDownItems.Count);
        }
    }
}
