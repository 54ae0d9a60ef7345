/*
 * Checks that following a book link in the Aozora and Gutenberg forms downloads the file and adds
 * it to the library. serve runs a one-request loopback HTTP server, proxy points the program at
 * it, and navigate fills the page fields and invokes the Navigating handler. Each test then checks
 * the request line, the single add dialog, the database rows and the stored file.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using Ionic.Zip;
using WindowsFormsApplication1;
using Xunit;

/// <summary>
/// The browser has no engine under Mono, so each test raises the form's own Navigating handler for a
/// book URL, with the page's fields set as checkHtmlSrc sets them, and the program's proxy setting
/// pointing the download at a small HTTP server on this machine.
/// </summary>
public class WebTests
{
    /// <summary>Answers one request with the body; the task gives the request line it was sent.</summary>
    static Task<string> serve(byte[] body, out int port)
    {
        // Port 0 lets the system pick a free port. It is read back below so the proxy setting can
        // name it before the server task runs.
        TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        // Starting the listener here, outside the task, means a connection made before the task
        // begins waiting still queues.
        listener.Start();
        port = ((IPEndPoint)listener.LocalEndpoint).Port;
        return Task.Run(() =>
        {
            using (TcpClient client = listener.AcceptTcpClient())
            using (NetworkStream stream = client.GetStream())
            {
                StreamReader reader = new StreamReader(stream, Encoding.ASCII);
                string request = reader.ReadLine();
                // Skips header lines up to the blank line that ends the request head; only the
                // request line is kept.
                while (reader.ReadLine() != "")
                {
                }
                // Content-Length and Connection: close tell the client where the body ends.
                byte[] head = Encoding.ASCII.GetBytes("HTTP/1.1 200 OK\r\nContent-Length: " + body.Length + "\r\nConnection: close\r\n\r\n");
                stream.Write(head, 0, head.Length);
                stream.Write(body, 0, body.Length);
                // Stopping after one response means each server answers exactly one request.
                listener.Stop();
                return request;
            }
        });
    }

    static Action<Settings> proxy(int port)
    {
        return st => { st._noProxy = false; st._settingsProxy = true; st._settingsProxyAddress = "127.0.0.1"; st._settingsProxyPort = port.ToString(); };
    }

    static void navigate(WebForm web, string url, string title, string titleKana, string author, string authorKana)
    {
        foreach (string[] field in new[] { new[] { "_title", title }, new[] { "_titleYomi", titleKana }, new[] { "_author", author }, new[] { "_authorYomi", authorKana } })
        {
            // A name that does not match a private field of WebForm makes GetField return null and
            // SetValue throw. The Gutenberg test relies on GutenbergWebForm being usable as a
            // WebForm here.
            typeof(WebForm).GetField(field[0], BindingFlags.Instance | BindingFlags.NonPublic).SetValue(web, field[1]);
        }
        WebBrowserNavigatingEventArgs e = new WebBrowserNavigatingEventArgs(new Uri(url), "");
        typeof(WebForm).GetMethod("webBrowser1_Navigating", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(web, new object[] { null, e });
        // The handler must cancel the browser's own navigation after taking over the download.
        Assert.True(e.Cancel);
    }

    [Fact]
    public void AnAozoraZipIsDownloadedAndItsTextAddedWithTitleKanaAndAuthor()
    {
        Encoding sjis = Encoding.GetEncoding("shift_jis");
        MemoryStream zip = new MemoryStream();
        using (ZipFile file = new ZipFile())
        {
            // Entry names are written in Shift_JIS so that 夜の汽車.txt must come out under the same
            // name in mst_contents.
            file.AlternateEncoding = sjis;
            file.AlternateEncodingUsage = ZipOption.Always;
            file.AddEntry("夜の汽車.txt", sjis.GetBytes("夜の汽車\r\n森野ゆき\r\n\r\n本文\r\n"));
            file.Save(zip);
        }
        int port;
        Task<string> request = serve(zip.ToArray(), out port);
        using (Session s = new Session(true, proxy(port)))
        using (WebForm web = new WebForm(s.Form))
        {
            // OK is queued for the add-content dialog before navigation opens it.
            s.Answer(Session.Result(DialogResult.OK));
            navigate(web, "http://www.aozora.gr.jp/cards/000001/files/1_ruby_1.zip", "夜の汽車", "ヨルノキシャ", "森野ゆき", "モリノユキ");
            // Result blocks until the server has replied, and the absolute URL in the request line
            // is the form a proxy receives.
            Assert.Equal("GET http://www.aozora.gr.jp/cards/000001/files/1_ruby_1.zip HTTP/1.1", request.Result);
            Assert.Equal(new[] { "NotifyAddContentForm:コンテンツ追加" }, s.Dialogs);
            string id = s.Query("select contents_id from mst_contents where contents_filename = @p0", "夜の汽車.txt");
            Assert.Equal("夜の汽車|ヨルノキシャ|森野ゆき|text/plain", s.Query("select title || '|' || title_kana || '|' || author || '|' || mime_type from mst_contents where contents_id = @p0", id));
            Assert.Equal("モリノユキ", s.Query("select author_kana from mst_author where author = @p0", "森野ゆき"));
            Assert.True(File.Exists(Path.Combine(GS2Form._tempLocalAddedFilesDir, "夜の汽車.txt")));
        }
    }

    [Fact]
    public void AGutenbergTextIsDownloadedAsTitleByAuthorAndAdded()
    {
        int port;
        Task<string> request = serve(Encoding.UTF8.GetBytes("The Night Train\r\n\r\nText.\r\n"), out port);
        using (Session s = new Session(true, proxy(port)))
        using (GutenbergWebForm web = new GutenbergWebForm(s.Form))
        {
            s.Answer(Session.Result(DialogResult.OK));
            // The title ends in "?" while the stored file name is "The Night Train by Jane
            // Roe.txt" without it, yet the title column keeps the "?".
            navigate(web, "http://www.gutenberg.org/ebooks/12345.txt.utf8", "The Night Train?", "The Night Train?", "Jane Roe", "Jane Roe");
            Assert.Equal("GET http://www.gutenberg.org/ebooks/12345.txt.utf8 HTTP/1.1", request.Result);
            Assert.Equal(new[] { "NotifyAddContentForm:コンテンツ追加" }, s.Dialogs);
            string id = s.Query("select contents_id from mst_contents where contents_filename = @p0", "The Night Train by Jane Roe.txt");
            Assert.Equal("The Night Train?|The Night Train?|Jane Roe", s.Query("select title || '|' || title_kana || '|' || author from mst_contents where contents_id = @p0", id));
            Assert.StartsWith("The Night Train", File.ReadAllText(Path.Combine(GS2Form._tempLocalAddedFilesDir, "The Night Train by Jane Roe.txt")));
        }
    }
}
