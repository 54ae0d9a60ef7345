/*
 * Checks that a backup copies the open card into a GS2Backup folder, keeping newer files already
 * there, and that the backup command only works with a card open and a folder set.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Xunit;

public class BackupTests
{
    [Fact]
    public void BackupCopiesTheCardWithItsFoldersOnlyMissingOrNewerFilesAndSkipsTheWorkCopy()
    {
        // A GUID-named folder per run keeps earlier runs' files out of the comparison.
        string backup = Path.Combine(Path.GetTempPath(), "gs2backup-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(backup);
        using (Session s = new Session(true, st => st._backupFolder = backup))
        {
            string dest = Path.Combine(backup, "GS2Backup");
            Directory.CreateDirectory(Path.Combine(dest, "myclip"));
            File.WriteAllText(Path.Combine(dest, "myclip", "sample.txt"), "newer in the backup");
            File.WriteAllText(Path.Combine(dest, "books.db"), "older in the backup");
            // The backup's books.db is a day older than the card's and must be overwritten, while
            // sample.txt is a day newer and must stay.
            File.SetLastWriteTime(Path.Combine(dest, "books.db"), DateTime.Now.AddDays(-1));
            File.SetLastWriteTime(Path.Combine(dest, "myclip", "sample.txt"), DateTime.Now.AddDays(1));

            s.Answer(Session.Result(DialogResult.OK));
            s.Click("toolStripButtonBackup");
            Assert.Equal(new[] { "MessageBoxForm:ガラステ2 バックアップ" }, s.Dialogs);
            Assert.Equal(File.ReadAllBytes(s.Db), File.ReadAllBytes(Path.Combine(dest, "books.db")));
            Assert.Equal("newer in the backup", File.ReadAllText(Path.Combine(dest, "myclip", "sample.txt")));
            Assert.True(File.Exists(Path.Combine(dest, "myclip", "sample.pdf")));
            // Folders absent from the backup are created along with their files, including dot
            // files such as .nomedia.
            Assert.True(File.Exists(Path.Combine(dest, "contents", "myclip_noimage.jpg")));
            Assert.True(File.Exists(Path.Combine(dest, "covers", ".nomedia")));
            // The working copy of the database beside books.db is left out of the backup.
            Assert.False(File.Exists(Path.Combine(dest, "books.db.GS2WORK")));
        }
    }

    [Fact]
    public void NoBackupFolderWarnsAndTheMenuIsOnOnlyWhileACardIsOpen()
    {
        using (Session s = new Session(false))
        {
            Assert.False(s.Get<ToolStripMenuItem>("バックアップToolStripMenuItem").Enabled);
            s.Call("openDBFile", s.Db);
            s.Answer(Session.Result(DialogResult.OK));
            s.Click("バックアップToolStripMenuItem");
            // Without a backup folder the command shows a plain warning box instead of the backup
            // message.
            Assert.Equal(new[] { "MessageBoxForm:ガラステ2" }, s.Dialogs);

            s.Click("閉じるCToolStripMenuItem");
            Assert.False(s.Get<ToolStripMenuItem>("バックアップToolStripMenuItem").Enabled);
            s.Call("openDBFile", s.Db);
            Assert.True(s.Get<ToolStripMenuItem>("バックアップToolStripMenuItem").Enabled);
        }
    }
}
