/*
 * Browser form that browses gutenberg.org and adds a viewed book as local content. The constructor
 * sets the start page and stores a URL prefix and file extension in base-class fields.
 * checkHtmlSrc parses an ebook page for title, author and the plain-text download link and enables
 * the add button. The base fields _title, _author and their Yomi copies carry those values on to
 * getDownloadFilePath, which names the temp file, and to addContent, which registers the file with
 * the owning GS2Form.
 */
using System;
using System.Web;
using System.Windows.Forms;
using System.Text.RegularExpressions;

namespace WindowsFormsApplication1 {
    class GutenbergWebForm : WebForm {

        public GutenbergWebForm() {
        }

        public GutenbergWebForm(GS2Form gs2form)
            : base(gs2form) {

            this.webBrowser1.Url = new Uri("http://www.gutenberg.org/", UriKind.Absolute);
            this.Text = "Gutenbergより追加";
            _checkNavigatingUrl = "http://www.gutenberg.org/ebooks/";
            _checkNavigatingExtension = ".txt.utf8";
        }

        /// <summary>
        /// Builds "&lt;title&gt; by &lt;author&gt;.txt" in the temp folder after removing the
        /// characters Windows forbids in file names; the url argument is not used. Example: title
        /// A/B and author C give _tempDir\AB by C.txt.
        /// </summary>
        protected override string getDownloadFilePath(string url) {
            string filePath = _title + " by " + _author;
            filePath = filePath.Replace("\\", "");
            filePath = filePath.Replace("/", "");
            filePath = filePath.Replace(":", "");
            filePath = filePath.Replace("*", "");
            filePath = filePath.Replace("\"", "");
            filePath = filePath.Replace("<", "");
            filePath = filePath.Replace(">", "");
            filePath = filePath.Replace("|", "");
            filePath = filePath.Replace("?", "");
            filePath = _tempDir + "\\" + filePath + ".txt";
            return filePath;
        }

        /// <summary>
        /// Reads the _downloadFilePath field rather than the parameter. If addContentFile returns
        /// -1, only the cursor is reset; otherwise the title is set and, when the author is not
        /// empty, it is added as an existing or new author before the notice dialog.
        /// </summary>
        protected override void addContent(string downloadFilePath) {

            int index = _GS2Form.addContentFile(_downloadFilePath);
            if (index == -1) {
                this.Cursor = Cursors.Default;
                return;
            }
            _GS2Form.setTitleAndKana(index, _title, _titleYomi);

            if (_author != "") {
                _GS2Form.addExistOrNewAuthor(_author, _authorYomi);
            }

            NotifyAddContentForm notifyAddContentForm = new NotifyAddContentForm(_title, _author);
            notifyAddContentForm.ShowDialog();
            notifyAddContentForm.Dispose();
            this.Cursor = Cursors.Default;
        }

        protected override void checkHtmlSrc()
        {
            this.toolStripLabelBackward.Enabled = this.webBrowser1.CanGoBack;
            this.toolStripLabelForward.Enabled = this.webBrowser1.CanGoForward;

            // Only a URL with a digit right after /ebooks/, as on a single book page, is parsed;
            // any other page disables the add button.
            Match m = Regex.Match(this.webBrowser1.Url.AbsoluteUri.ToString(), "http://www.gutenberg.org/ebooks/\\d");
            if (m.Success)
            {
                string html = this.webBrowser1.DocumentText;
                Match titleAuthorMatch = Regex.Match(html, "<meta property=\\\"og:title\\\" content=\\\"(.*)\\\"\\s*/>");

                string titleAuthor = titleAuthorMatch.Groups[1].Value;

                // Splitting at the last " by " keeps a title that itself contains the word whole:
                // "Night by Day by X" gives title "Night by Day" and author "X".
                int lastByPos = titleAuthor.LastIndexOf(" by ");
                if (lastByPos != -1)
                {
                    _title = titleAuthor.Substring(0, lastByPos);
                    _author = titleAuthor.Substring(lastByPos + 4);
                }
                else
                {
                    _title = titleAuthor;
                    _author = "";
                }
                // HTML entities are decoded first, then percent escapes. The reading fields copy
                // the same text because the page supplies no separate reading.
                _title = Uri.UnescapeDataString(HttpUtility.HtmlDecode(_title));
                _titleYomi = _title;
                _author = Uri.UnescapeDataString(HttpUtility.HtmlDecode(_author));
                _authorYomi = _author;

                // The group omits the extension, so it is appended again; when nothing matches,
                // the URL becomes just ".txt.utf8" and the check below leaves the button disabled.
                Match downloadMatch = Regex.Match(html, "</tr><tr class=\\\"even\\\" about=\\\"(.*).txt.utf8\\\" typeof=\\\"pgterms:file\\\">");
                _downloadFileUrl = downloadMatch.Groups[1].Value + ".txt.utf8";

                // The add button is enabled and turned red only when a title was found and the
                // download row matched.
                if (_title != "" && downloadMatch.Success)
                {
                    toolStripLabelAddContent.Enabled = true;
                    toolStripLabelAddContent.ForeColor = System.Drawing.Color.Red;
                } else {
                    toolStripLabelAddContent.Enabled = false;
                    toolStripLabelAddContent.ForeColor = System.Drawing.Color.Black;
                }
            }
            else
            {
                toolStripLabelAddContent.Enabled = false;
                toolStripLabelAddContent.ForeColor = System.Drawing.Color.Black;
            }
            this.Cursor = Cursors.Default;
        }

    }
}
