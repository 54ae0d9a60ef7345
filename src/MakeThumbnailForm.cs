/*
 * Draws title and author as centred text on a solid background and saves the result as a JPEG
 * thumbnail. Size, colours and font start from the Settings object and are written back to it only
 * when OK is clicked. The chosen colours live in the two colour buttons' BackColor and the font in
 * _font; makeImage reads them each time, so every change ends with updatePreview.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;

namespace WindowsFormsApplication1
{
    /// <summary>
    /// タイトルと著者を文字で描いたサムネール画像を作る。OKでthumbnailPathにJPEGで保存し、
    /// 大きさ、色、フォントを設定に残す。
    /// </summary>
    public partial class MakeThumbnailForm : Form
    {
        String _title;
        String _author;
        String _thumbnailPath;
        Settings _settings;
        Font _font;

        public MakeThumbnailForm(String title, String author, String thumbnailPath, Settings settings)
        {
            InitializeComponent();
            _title = title;
            _author = author;
            _thumbnailPath = thumbnailPath;
            _settings = settings;
            // _font is created before the Value assignments because each one raises ValueChanged,
            // which redraws using _font. A stored size outside 1 to 2000 makes the assignment
            // throw.
            _font = new Font(settings._fontName, settings._fontSize);
            _numericUpDownWidth.Value = settings._width;
            _numericUpDownHeight.Value = settings._height;
            _buttonBkColor.BackColor = settings._bkColor;
            _buttonFontColor.BackColor = settings._fontColor;
            // Redraws once more so the preview and the button text colours reflect the loaded
            // colours.
            updatePreview(null, null);
        }

        /// <summary>
        /// タイトルを上の3分の2、著者を下の3分の1に中央寄せで描く。
        /// </summary>
        private Bitmap makeImage()
        {
            int width = (int)_numericUpDownWidth.Value;
            int height = (int)_numericUpDownHeight.Value;
            Bitmap bitmap = new Bitmap(width, height);
            using (Graphics g = Graphics.FromImage(bitmap))
            using (Brush brush = new SolidBrush(_buttonFontColor.BackColor))
            using (StringFormat format = new StringFormat())
            {
                format.Alignment = StringAlignment.Center;
                format.LineAlignment = StringAlignment.Center;
                g.Clear(_buttonBkColor.BackColor);
                // With a 200 by 300 image, the title gets the box (5, 5, 190, 195) and the author
                // gets (5, 200, 190, 95), using integer division.
                g.DrawString(_title, _font, brush, new RectangleF(5, 5, width - 10, height * 2 / 3 - 5), format);
                g.DrawString(_author, _font, brush, new RectangleF(5, height * 2 / 3, width - 10, height / 3 - 5), format);
            }
            return bitmap;
        }

        private void updatePreview(object sender, EventArgs e)
        {
            // Each colour button's text is drawn in the other colour, so the buttons show the
            // text-on-background pair.
            _buttonBkColor.ForeColor = _buttonFontColor.BackColor;
            _buttonFontColor.ForeColor = _buttonBkColor.BackColor;
            _pictureBoxPreview.Image = makeImage();
        }

        /// <summary>
        /// 背景色と文字色のボタン。ボタンの背景がその色を表す。
        /// </summary>
        private void colorButton_Click(object sender, EventArgs e)
        {
            // Serves both colour buttons: the dialog opens on the clicked button's colour and
            // writes the choice back to it.
            Button button = (Button)sender;
            _colorDialog.Color = button.BackColor;
            if (_colorDialog.ShowDialog() == DialogResult.OK)
            {
                button.BackColor = _colorDialog.Color;
                updatePreview(null, null);
            }
        }

        private void _buttonFont_Click(object sender, EventArgs e)
        {
            _fontDialog.Font = _font;
            if (_fontDialog.ShowDialog() == DialogResult.OK)
            {
                _font = _fontDialog.Font;
                updatePreview(null, null);
            }
        }

        private void _buttonOK_Click(object sender, EventArgs e)
        {
            // Backslashes become the platform separator. Saving comes before the settings update,
            // so a failed save leaves the settings unchanged.
            makeImage().Save(_thumbnailPath.Replace('\\', Path.DirectorySeparatorChar), ImageFormat.Jpeg);
            _settings._width = (int)_numericUpDownWidth.Value;
            _settings._height = (int)_numericUpDownHeight.Value;
            _settings._bkColor = _buttonBkColor.BackColor;
            _settings._fontColor = _buttonFontColor.BackColor;
            _settings._fontName = _font.Name;
            _settings._fontSize = _font.Size;
        }
    }
}
