/*
 * Checks how the form reacts to the desktop. A WM_DEVICECHANGE arrival for drive E, with automatic
 * opening on, opens a WaitFileForm for E:\SND\0001\books.db, and cancelling it leaves no database
 * open. The WaitFileForm returns OK when the file appears or its time runs out, and Cancel at once
 * when cancelled. In resident mode the form starts hidden with a handle, opens from the tray menu,
 * and hides on close instead of being disposed.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using WindowsFormsApplication1;
using Xunit;

public class DeviceTests
{
    /// <summary>
    /// The device message is Windows's; here its handling runs up to the wait for the card's drive
    /// (a drive letter, which this host has not), and the wait is cancelled.
    /// </summary>
    [Fact]
    public void ACardArrivingIsWaitedFor()
    {
        // The settings are saved before the form is created, so it starts with automatic opening
        // on and no database open.
        using (Session s = new Session(false, st => { st._autoOpen = true; st._maxWaitTime = 10; }))
        {
            IntPtr volume = Marshal.AllocHGlobal(16);
            // Lays out a DEV_BROADCAST_VOLUME: size 16, device type 2 for a volume, a reserved 0,
            // and a unit mask with bit 4 set. Counting A as bit 0, bit 4 is drive E.
            Marshal.Copy(new[] { 16, 2, 0, 1 << 4 }, 0, volume, 4);
            string shown = null;
            s.Answer(f => { shown = f.Controls.Find("_labelMessage", true)[0].Text; ((Button)f.CancelButton).PerformClick(); });
            // 0x0219 is WM_DEVICECHANGE and 0x8000 is DBT_DEVICEARRIVAL. The structure is freed
            // only after the call returns.
            s.Call("WndProc", Message.Create(s.Form.Handle, 0x0219, (IntPtr)0x8000, volume));
            Marshal.FreeHGlobal(volume);
            Assert.Equal("WaitFileForm:SDカードを待っています", s.Dialogs[0]);
            Assert.StartsWith("E:\\SND\\0001\\books.db\r\n", shown);
            Assert.Null(s.Get<object>("_bookDB"));
        }
    }

    [Fact]
    public void WaitFileFormReturnsOkWhenTheFileAppearsOrTheTimeIsUpAndCancelAtOnce()
    {
        using (Session s = new Session(false))
        {
            string file = Path.Combine(s.Dir, "later.db");
            // A WinForms timer ticks on the UI thread inside the dialog's modal loop, creating the
            // file after about 300 ms, so OK must come no earlier than 0.2 s.
            Timer later = new Timer { Interval = 300 };
            later.Tick += (sender, e) => { later.Stop(); File.WriteAllText(file, ""); };
            Stopwatch watch = Stopwatch.StartNew();
            using (WaitFileForm form = new WaitFileForm(file, 30))
            {
                // The null answer leaves the dialog to close by itself, so the session does not
                // cancel it.
                s.Answer((Action<Form>)null);
                later.Start();
                Assert.Equal(DialogResult.OK, form.ShowDialog());
            }
            Assert.InRange(watch.Elapsed.TotalSeconds, 0.2, 5);

            watch.Restart();
            // A limit of 1 with a file that never appears still ends in OK, after at least 0.9 s.
            using (WaitFileForm form = new WaitFileForm(Path.Combine(s.Dir, "never.db"), 1))
            {
                s.Answer((Action<Form>)null);
                Assert.Equal(DialogResult.OK, form.ShowDialog());
            }
            Assert.InRange(watch.Elapsed.TotalSeconds, 0.9, 5);

            using (WaitFileForm form = new WaitFileForm(Path.Combine(s.Dir, "never.db"), 30))
            {
                s.Answer(f => ((Button)f.CancelButton).PerformClick());
                Assert.Equal(DialogResult.Cancel, form.ShowDialog());
            }
        }
    }

    [Fact]
    public void StayingResidentStartsHiddenHidesOnCloseAndOpensFromTheTray()
    {
        // With resident mode saved, the form starts minimized, hidden and out of the taskbar, but
        // its handle already exists.
        using (Session s = new Session(false, st => st._persistent = true))
        {
            Assert.Equal(FormWindowState.Minimized, s.Form.WindowState);
            Assert.False(s.Form.ShowInTaskbar);
            Assert.False(s.Form.Visible);
            Assert.True(s.Form.IsHandleCreated);

            s.Call("contextMenuStripTaskTray_ItemClicked", null, new ToolStripItemClickedEventArgs(s.Get<ToolStripMenuItem>("toolStripMenuItemOpenWindow")));
            Assert.True(s.Form.Visible);
            Assert.Equal(FormWindowState.Normal, s.Form.WindowState);

            // With no card open: Mono validates every box on the way.
            s.Form.Close();
            // Closing only hides the form: it is not disposed and the tray icon stays visible.
            Assert.False(s.Form.Visible);
            Assert.False(s.Form.IsDisposed);
            Assert.True(s.Get<NotifyIcon>("notifyIcon").Visible);
        }
    }
}
