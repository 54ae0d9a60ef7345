/*
 * Lets the user browse a book site in an embedded browser and import a work's zipped text into the
 * parent GS2Form. After each page load, checkHtmlSrc parses the page source for the title, the
 * author, their readings and the zip link, and stores them in fields that addContent reads later.
 * It enables the add button when a link is found. Clicking that button navigates to the stored
 * link, and webBrowser1_Navigating cancels that navigation, downloads the zip into the temp folder
 * with the shared WebClient and calls addContent, which registers each extracted .txt file with
 * the parent form. Closing the form deletes the temp folder.
 */
using Ionic.Zip;
using Microsoft.VisualBasic;
using System;
using System.Text;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Net;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace WindowsFormsApplication1
{
    public partial class WebForm : Form
    {
        //
        // メンバー変数
        //

        // 親フォーム
        protected GS2Form _GS2Form;

        // ダウンロードファイルパス
        protected string _downloadFilePath;

        // 一時フォルダ
        protected string _tempDir = GS2Form._tempLocalAddedFilesDir + @"\aozora";        

        // ダウンロード用
        protected WebClient _webClient = new WebClient();

        // 作品名等
        protected string _title;
        /// <summary>
        /// checkHtmlSrc stores both readings as katakana; a field gets an empty string when the
        /// page has no matching row, because an unmatched regex group's Value is empty.
        /// </summary>
        protected string _titleYomi;
        protected string _author;
        protected string _authorYomi;

        // ダウンロード対象ファイル
        protected string _downloadFileUrl;

        // navigate時にチェックするURL
        protected string _checkNavigatingUrl = "http://www.aozora.gr.jp/cards/";
        /// <summary>
        /// Navigations that contain the prefix above, or equal _downloadFileUrl, and that end with
        /// this extension are intercepted rather than displayed.
        /// </summary>
        protected string _checkNavigatingExtension = ".zip";


        //
        // コンストラクタ
        //
        
        // デフォルトコンストラクタ
        public WebForm()
        {
            // With this constructor no parent form is set, so _GS2Form stays null.
            InitializeComponent();
        }
            
        public WebForm( GS2Form gs2form )
        {
            InitializeComponent();

            _GS2Form = gs2form;

            // The folder is created up front so DownloadFile can write into it; CreateDirectory
            // does nothing if the folder already exists.
            Directory.CreateDirectory( _tempDir );

            // プロキシ設定
            if ( _GS2Form._settings._noProxy )
            {
                // A null Proxy makes WebClient connect directly instead of using the system
                // default proxy.
                _webClient.Proxy = null;
            }
            else if ( _GS2Form._settings._settingsProxy )
            {
                // int.Parse throws FormatException on a non-numeric port, which fails
                // construction; if neither setting is on, WebClient keeps its default proxy.
                _webClient.Proxy = new WebProxy( _GS2Form._settings._settingsProxyAddress, int.Parse( _GS2Form._settings._settingsProxyPort ) );
            }

        }


        //
        // メソッド
        //

        /// <summary>
        /// ダウンロードファイルのパスを返す
        /// </summary>
        /// <param name="url">ダウンロードファイルのURL</param>
        /// <returns>ダウンロードファイルのパス</returns>
        protected virtual string getDownloadFilePath( string url )
        {
            // For example, a URL ending in /files/456_ruby.zip maps to <tempDir>\456_ruby.zip, so
            // a later download with the same file name reuses that path.
            return _tempDir + "\\" + Path.GetFileName( url );
        }


        /// <summary>
        /// パスが一時フォルダの中にあるかを返す
        /// </summary>
        private bool isInsideTempDir( string path )
        {
            // Exactly one trailing separator is appended so that a sibling folder sharing the
            // prefix, such as aozora2, does not count as inside.
            string baseDir = Path.GetFullPath( _tempDir ).TrimEnd( Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar ) + Path.DirectorySeparatorChar;
            // GetFullPath resolves .. segments, so an entry named ..\x.txt resolves outside the
            // folder and fails this test; case is ignored.
            return Path.GetFullPath( path ).StartsWith( baseDir, StringComparison.OrdinalIgnoreCase );
        }


        /// <summary>
        /// コンテンツを追加する
        /// </summary>
        protected virtual void addContent( string downloadFilePath )
        {
            // zip処理
            using ( ZipFile zip = ZipFile.Read( _downloadFilePath, new ReadOptions { Encoding = Encoding.GetEncoding("shift_jis") } ) )
            {
                // Overwriting silently keeps a repeated import of the same work from throwing on
                // files that already exist.
                zip.ExtractExistingFile = ExtractExistingFileAction.OverwriteSilently;

                foreach ( var entry in zip )
                {
                    // 一時フォルダの外を指すエントリは展開しない
                    if ( !isInsideTempDir( _tempDir + "\\" + entry.FileName ) )
                    {
                        continue;
                    }

                    // 指定したパスのファイルが存在するとき
                    if ( File.Exists( _tempDir + "\\" + entry.FileName ) )
                    {
                        // This removes a copy left by an earlier download before Extract writes
                        // the entry.
                        File.Delete( _tempDir + "\\" + entry.FileName );
                    }

                    // Extract writes relative to _tempDir and recreates the entry's subfolders, so
                    // the path built above names the written file.
                    entry.Extract( _tempDir );

                    // 追加
                    if ( Path.GetExtension(entry.FileName) == ".txt")
                    {
                        int index;

                        // 追加
                        index = _GS2Form.addContentFile( ( _tempDir + "\\" + entry.FileName ) );
                        
                        // indexが-1のときはエラー
                        if( index == -1 )
                        {
                            // This return skips the remaining entries and leaves the cursor as it
                            // is; the caller resets it afterwards.
                            return;
                        }

                        // タイトルとルビ登録
                        _GS2Form.setTitleAndKana( index, _title, _titleYomi );

                        // 作家情報登録
                        if ( _author != "" )
                        {
                            _GS2Form.addExistOrNewAuthor( _author, _authorYomi );
                        }

                        // コンテンツ追加ダイアログ表示
                        NotifyAddContentForm notifyAddContentForm = new NotifyAddContentForm( _title, _author );

                        // ShowDialog blocks until the notice is closed; a form shown modally is
                        // not disposed on close, hence the explicit Dispose.
                        notifyAddContentForm.ShowDialog();
                        notifyAddContentForm.Dispose();

                        // カーソルを戻しておく
                        this.Cursor = Cursors.Default;
                    }
                }
            }
        }

        /// <summary>
        /// Webページ移動開始時にフレームごとに発生します。
        /// </summary>
        protected void webBrowser1_Navigating( object sender, WebBrowserNavigatingEventArgs e )
        {
            // The wait cursor is reset in DocumentCompleted for normal pages, or below for
            // intercepted downloads.
            this.Cursor = Cursors.WaitCursor;

            // A zip link found by checkHtmlSrc is intercepted even when its URL lacks the prefix,
            // because it equals _downloadFileUrl.
            if ( e.Url.ToString().Contains( _checkNavigatingUrl ) || e.Url.ToString() == _downloadFileUrl )
            {
                // .zipファイルのみ特殊処理を行う
                if ( e.Url.ToString().EndsWith( _checkNavigatingExtension ) )
                {

                    // ブラウザでの移動はキャンセル
                    e.Cancel = true;

                    // ダウンロードファイルパスの取得
                    _downloadFilePath = getDownloadFilePath( e.Url.ToString() );

                    // The outer try also receives non-web exceptions rethrown from the inner
                    // catch, and any exception from addContent.
                    try
                    {
                        try
                        {
                            // zipファイルのダウンロード
                            _webClient.DownloadFile( e.Url, _downloadFilePath );
                        }
                        catch ( Exception ex )
                        {
                            // WebExceptionでないとき
                            if ( ex.GetType() != typeof( System.Net.WebException ) )
                            {
                                // Non-web failures, such as a file write error, go to the outer
                                // catch, which closes the window.
                                throw ex;
                            }
                            else
                            {
                                // On a network failure the message is shown and reported, and the
                                // window stays open so the user can retry.
                                MessageBox.Show( "コンテンツがダウンロードできませんでした。\r\n\r\n" +
                                                 "\u3000\u3000エラーメッセージ：" + ex.Message +
                                                 "\r\n\r\n" +
                                                 "編集メニューの設定でプロキシ設定もご確認ください。", "ガラステ2 エラー", MessageBoxButtons.OK, MessageBoxIcon.Error); // 表示するアイコン

                                // エラーレポート送信
                                _GS2Form.sendErrorReport( ex.Message, ex.StackTrace );

                                this.Cursor = Cursors.Default;

                                return;
                            }
                        }

                        // コンテンツ追加処理
                        addContent( _downloadFilePath );
                    }
                    catch ( Exception ex )
                    {
                        // Any extraction or registration failure is reported, and the window is
                        // then closed.
                        MessageBox.Show( "コンテンツ追加処理中にエラーが発生したため、追加できませんでした。\r\n\r\n" + ex.Message, "ガラステ2 エラー", MessageBoxButtons.OK, MessageBoxIcon.Error); // 表示するアイコン

                        // エラーレポート送信
                        _GS2Form.sendErrorReport( ex.Message, ex.StackTrace );

                        this.Cursor = Cursors.Default;

                        // Close raises FormClosing, which deletes the temp folder and its
                        // downloads.
                        Close(); 

                        return;
                    }
                    
                    this.Cursor = Cursors.Default;

                }
            }
        }

        /// <summary>
        /// フォームが閉じる時の処理
        /// </summary>
        protected void WebForm_FormClosing( object sender, FormClosingEventArgs e )
        {
            // The recursive delete removes the downloaded zips and all extracted files together.
            this.Cursor = Cursors.Default;

            // テンポラリディレクトリ削除
            Directory.Delete( _tempDir, true );
            
        }

        /// <summary>
        /// 戻るボタンが押された
        /// </summary>
        protected void toolStripLabelBackward_Click( object sender, EventArgs e )
        {
            // The wait cursor is set only when a navigation will actually start, so
            // DocumentCompleted is there to reset it.
            if ( webBrowser1.CanGoBack)
            {
                this.Cursor = Cursors.WaitCursor;

                webBrowser1.GoBack();
            }
        }

        /// <summary>
        /// 進むボタンが押された
        /// </summary>
        protected void toolStripLabelForward_Click_1(object sender, EventArgs e)
        {
            if ( webBrowser1.CanGoForward)
            {
                this.Cursor = Cursors.WaitCursor;

                webBrowser1.GoForward();
            }
        }

        /// <summary>
        /// ドキュメント読み込みが完了した
        /// </summary>
        protected void webBrowser1_DocumentCompleted( object sender, WebBrowserDocumentCompletedEventArgs e )
        {
            // 進むボタン、戻るボタンの制御
            checkHtmlSrc();

            // The cursor is reset after each completed page load.
            this.Cursor = Cursors.Default;
        }


        /// <summary>
        /// ソースを調べて、対象ファイルの場合は「このコンテンツを追加」ボタンを有効にする
        /// </summary>
        protected virtual void checkHtmlSrc()
        {
            // 戻るボタン、進むボタンの制御
            toolStripLabelBackward.Enabled = this.webBrowser1.CanGoBack;
            // The button states are refreshed after every load, because the history changes with
            // each navigation.
            toolStripLabelForward.Enabled  = this.webBrowser1.CanGoForward;

            // Only pages under the card path are parsed; every other page disables the add button.
            if ( this.webBrowser1.Url.AbsoluteUri.Contains("http://www.aozora.gr.jp/cards/") )
            {
                // ソースを読み込む
                byte[] htmlBuf = new byte[ webBrowser1.DocumentStream.Length ];
                // The raw bytes are decoded with the page's own encoding so the Japanese literals
                // in the patterns can match.
                webBrowser1.DocumentStream.Read( htmlBuf, 0, (int)webBrowser1.DocumentStream.Length );
                Encoding objEnc = Encoding.GetEncoding( this.webBrowser1.Document.Encoding );
                string buf = objEnc.GetString( htmlBuf );

                // 正規表現で調べるための宣言
                Regex regex;
                Match ma;

                // 作品名
                regex = new Regex( "<td class=\\\"header\\\">作品名：</td><td><font size=\\\"\\+2\\\">(.*)</font>" );
                ma = regex.Match( buf );
                // Group 1 of each pattern holds the cell text; with no match it is an empty
                // string.
                _title = ma.Groups[1].Value;

                // 作品名読み（ルビ）
                regex = new Regex( "<td class=\\\"header\\\">作品名読み：</td><td>(.*)</td>" );
                ma = regex.Match( buf );
                // StrConv with locale 0 uses the current locale to convert hiragana to katakana.
                _titleYomi = Strings.StrConv( ma.Groups[1].Value, VbStrConv.Katakana, 0 ); // ルビをカタカナにして保管

                // 作家名
                regex = new Regex( "<td class=\\\"header\\\">作家名：</td><td><a href=\\\".+\\\">(.*)</a></td></tr>" );
                ma = regex.Match( buf );
                _author = ma.Groups[1].Value;

                // 作家名読み（ルビ）
                regex = new Regex( "<td class=\\\"header\\\">作家名読み：</td><td>(.*)</td></tr>" );
                ma = regex.Match( buf );
                _authorYomi = Strings.StrConv( ma.Groups[1].Value, VbStrConv.Katakana, 0 ); // ルビをカタカナにして保管
                
                // ファイルURL1
                regex = new Regex( "テキストファイル\\(ルビ..\\)\\s*</td>\\s*<td>zip</td>\\s*<td><a href=\\\"(.+)\\\">" );
                // The match targets the zip row that follows the ruby text file label, and group 1
                // is its href.
                ma = regex.Match( buf );
                if ( ma.Groups[1].Value.Contains( "http" ) )
                {
                    _downloadFileUrl = ma.Groups[1].Value;
                }
                else
                {
                    // A relative href is joined to the page's folder; for example,
                    // …/cards/000123/card456.html with href files/456_ruby.zip gives
                    // …/cards/000123/files/456_ruby.zip. With no match this branch still runs on
                    // an empty value, but the button below stays disabled.
                    _downloadFileUrl = webBrowser1.Url.AbsoluteUri.Substring( 0, webBrowser1.Url.AbsoluteUri.LastIndexOf( '/' ) ) + "/" + ma.Groups[1].Value;
                }

                // テキストファイルが見つかった場合は「このコンテンツを追加」ボタンを有効にする
                if ( ma.Success )
                {
                    // Red text marks the button as available.
                    toolStripLabelAddContent.Enabled = true;
                    toolStripLabelAddContent.ForeColor = Color.Red;
                } else {
                    toolStripLabelAddContent.Enabled = false;
                    toolStripLabelAddContent.ForeColor = Color.Black;
                }
            }
            else
            {
                toolStripLabelAddContent.Enabled = false;
                toolStripLabelAddContent.ForeColor = Color.Black;
            }
         
         
        }


        /// <summary>
        /// 「このコンテンツを追加」を押したときの処理
        /// </summary>
        protected void toolStripLabelAddContent_Click( object sender, EventArgs e )
        {
            this.Cursor = Cursors.WaitCursor;
            // Navigate raises Navigating, which recognises the URL as _downloadFileUrl and
            // performs the download and import.
            webBrowser1.Navigate( _downloadFileUrl );
        }


        /// <summary>
        /// 「ウィンドウを閉じる」を押したときの処理
        /// </summary>
        private void toolStripLabelClose_Click( object sender, EventArgs e )
        {
            this.Cursor = Cursors.Default;
            // Close raises FormClosing, which removes the temp folder.
            Close();
        }

    }
}
