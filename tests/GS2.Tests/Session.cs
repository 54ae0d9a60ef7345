using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;
using WindowsFormsApplication1;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// One test's world: a fresh stand-in card laid out by stubs/make-card.sh, settings (XDG_DATA_HOME) and
/// the temp folder kept apart, GS2Form created and shown as Program does, and its modal dialogs answered
/// in turn by the test (an unexpected one is recorded and cancelled, so that nothing waits).
/// </summary>
sealed class Session : IDisposable
{
    public static readonly string Root = FindRoot();
    public readonly string Dir;
    public readonly string Card;
    public readonly string Db;
    public readonly GS2Form Form;
    public readonly List<string> Dialogs = new List<string>();
    readonly Queue<Action<Form>> _answers = new Queue<Action<Form>>();
    readonly HashSet<Form> _seen = new HashSet<Form>();
    readonly Timer _timer = new Timer { Interval = 50 };

    public Session(bool open = true, Action<Settings> settings = null)
    {
        // Under Mono a dialog left to the finalizer can post a quit that ends the next modal loop
        // at once; collecting and draining the queue here keeps one test's dialogs from another's.
        GC.Collect();
        GC.WaitForPendingFinalizers();
        Application.DoEvents();
        Dir = Path.Combine(Path.GetTempPath(), "gs2test-" + Guid.NewGuid().ToString("N"));
        Card = Path.Combine(Dir, "card");
        Db = Path.Combine(Card, "SND", "0001", "books.db");
        MakeCard(Card);
        Environment.SetEnvironmentVariable("XDG_DATA_HOME", Path.Combine(Dir, "xdg"));
        GS2Form._tempLocalAddedFilesDir = Path.Combine(Dir, "GS2Temp");
        _timer.Tick += answer;
        _timer.Start();
        if (settings != null)
        {
            Settings saved = new Settings();
            settings(saved);
            saved.Save();
        }
        Form = new GS2Form();
        Form.Show();
        if (open)
        {
            Call("openDBFile", Db);
        }
    }

    /// <summary>Queues the answers to the next modal dialogs; a null answer leaves one to close by itself.</summary>
    public void Answer(params Action<Form>[] answers)
    {
        foreach (Action<Form> a in answers)
        {
            _answers.Enqueue(a);
        }
    }

    void answer(object sender, EventArgs e)
    {
        foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
        {
            if (f == Form || !f.Visible || !f.Modal || !_seen.Add(f))
            {
                continue;
            }
            Dialogs.Add(f.GetType().Name + ":" + f.Text);
            if (_answers.Count == 0)
            {
                f.DialogResult = DialogResult.Cancel;
                continue;
            }
            Action<Form> a = _answers.Dequeue();
            if (a != null)
            {
                // Posted, so that a dialog which the answer opens in turn is answered by a later tick.
                f.BeginInvoke(a, f);
            }
        }
    }

    public static Action<Form> Result(DialogResult result)
    {
        return f => f.DialogResult = result;
    }

    public static Action<Form> Fill(params string[] nameAndText)
    {
        return f =>
        {
            for (int i = 0; i < nameAndText.Length; i += 2)
            {
                f.Controls.Find(nameAndText[i], true)[0].Text = nameAndText[i + 1];
            }
            ((Button)f.AcceptButton).PerformClick();
        };
    }

    public object Call(string name, params object[] args)
    {
        MethodInfo m = typeof(GS2Form).GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
        try
        {
            return m.Invoke(Form, args);
        }
        catch (TargetInvocationException e)
        {
            ExceptionDispatchInfo.Capture(e.InnerException).Throw();
            throw;
        }
    }

    public void Click(string name)
    {
        object item = Get<object>(name);
        if (item is ToolStripItem)
        {
            Assert.True(((ToolStripItem)item).Enabled, name + " is not enabled");
            ((ToolStripItem)item).PerformClick();
        }
        else
        {
            ((Button)item).PerformClick();
        }
    }

    public T Get<T>(string name)
    {
        return (T)typeof(GS2Form).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(Form);
    }

    public DataGridView Contents { get { return Get<DataGridView>("_dataGridViewContents"); } }

    /// <summary>The ids of the books in the list, in its order, joined by "|".</summary>
    public string Ids { get { return string.Join("|", Contents.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["contents_id"].Value)); } }

    /// <summary>Makes the book with this id the current row, as a click in the list does.</summary>
    public void Select(string contentsId)
    {
        foreach (DataGridViewRow row in Contents.Rows)
        {
            if (row.Cells["contents_id"].Value.ToString() == contentsId)
            {
                Contents.CurrentCell = row.Cells["title"];
                return;
            }
        }
        throw new ArgumentException(contentsId);
    }

    /// <summary>
    /// The first column of each row, joined by "|". While a database is open it reads through the
    /// program's own connection to the work copy, which sees the changes not yet saved.
    /// </summary>
    public string Query(string sql, params object[] args)
    {
        object bookDB = Get<object>("_bookDB");
        if (bookDB == null)
        {
            return QueryFile(Db, sql, args);
        }
        return read((SQLiteConnection)bookDB.GetType().GetField("_connection", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(bookDB), sql, args);
    }

    public static string QueryFile(string file, string sql, params object[] args)
    {
        using (SQLiteConnection connection = new SQLiteConnection("Data Source=" + file))
        {
            connection.Open();
            return read(connection, sql, args);
        }
    }

    static string read(SQLiteConnection connection, string sql, object[] args)
    {
        using (SQLiteCommand command = new SQLiteCommand(sql, connection))
        {
            for (int i = 0; i < args.Length; i++)
            {
                command.Parameters.AddWithValue("@p" + i, args[i]);
            }
            List<string> values = new List<string>();
            using (SQLiteDataReader reader = command.ExecuteReader())
            {
                while (reader.Read())
                {
                    values.Add(reader[0].ToString());
                }
            }
            return string.Join("|", values);
        }
    }

    /// <summary>Lays out a fresh stand-in card in the folder, as the README says.</summary>
    public static void MakeCard(string dir)
    {
        Run("sh", Path.Combine(Root, "stubs", "make-card.sh"), dir);
    }

    public static string Run(string file, params string[] args)
    {
        ProcessStartInfo info = new ProcessStartInfo(file, string.Join(" ", args.Select(a => "\"" + a + "\"")));
        info.UseShellExecute = false;
        info.RedirectStandardOutput = true;
        using (Process p = Process.Start(info))
        {
            string output = p.StandardOutput.ReadToEnd();
            p.WaitForExit();
            Assert.Equal(0, p.ExitCode);
            return output;
        }
    }

    static string FindRoot()
    {
        string dir = AppDomain.CurrentDomain.BaseDirectory;
        while (!Directory.Exists(Path.Combine(dir, "stubs")))
        {
            dir = Path.GetDirectoryName(dir.TrimEnd('/'));
        }
        return dir;
    }

    public void Dispose()
    {
        _timer.Stop();
        object bookDB = Get<object>("_bookDB");
        if (bookDB != null)
        {
            bookDB.GetType().GetMethod("close").Invoke(bookDB, null);
        }
        Form.Dispose();
        _timer.Dispose();
        try
        {
            Directory.Delete(Dir, true);
        }
        catch (IOException)
        {
        }
    }
}
