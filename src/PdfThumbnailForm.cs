/*
 * Shows a given image centered in a bordered box and asks the user to accept it with OK or refuse
 * it with Cancel.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace WindowsFormsApplication1
{
    /// <summary>
    /// PDFの1ページ目から作った画像を表示し、OKでサムネールにする。
    /// </summary>
    public partial class PdfThumbnailForm : Form
    {
        public PdfThumbnailForm(Image image)
        {
            InitializeComponent();
            _pictureBoxThumbnail.Image = image;
        }
    }
}
