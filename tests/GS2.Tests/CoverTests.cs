/*
 * Checks how a book gets its cover. An image dropped on the thumbnail box is scaled so that its
 * longer side is 200 pixels, written to the temp folder under the book file's base name, and
 * recorded under the card's covers folder. Save moves it beside books.db. The cover maker opens at
 * the saved width of 150, keeps a changed width in the settings and writes a JPEG. A PDF's cover
 * comes from the Ghostscript folder in the settings: without one a warning is shown, Cancel
 * changes nothing, and a missing PDF leads to an error box and the report form while the database
 * stays open.
 */
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using WindowsFormsApplication1;
using Xunit;

public class CoverTests
{
    /// <summary>
    /// Image.FromFile keeps the file locked until the image is disposed, so the size is read inside
    /// a using.
    /// </summary>
    static Size sizeOf(string path)
    {
        using (Image image = Image.FromFile(path))
        {
            return image.Size;
        }
    }

    /// <summary>
    /// Writes a blank PNG of the given size, makes the book current and hands the PNG to the
    /// thumbnail box's drop handler.
    /// </summary>
    static void drop(Session s, string contentsId, string png, int width, int height)
    {
        Directory.CreateDirectory(Path.GetDirectoryName(png));
        using (Bitmap bitmap = new Bitmap(width, height))
        {
            bitmap.Save(png, ImageFormat.Png);
        }
        s.Select(contentsId);
        s.Call("_pictureBoxThumbnail_DragDrop", s.Get<PictureBox>("_pictureBoxThumbnail"),
               new DragEventArgs(new DataObject(DataFormats.FileDrop, new[] { png }), 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy));
    }

    [Fact]
    public void ADroppedImageBecomesTheCoverScaledTo200AndEachBookKeepsItsOwn()
    {
        using (Session s = new Session())
        {
            // 400x600 has 600 as its longer side. Scaling by 200/600 gives 133.3 by 200, stored as
            // 133x200 under sample.png.
            drop(s, "C0001", Path.Combine(s.Dir, "a", "cover.png"), 400, 600);
            Assert.Equal("/sdcard/SND/0001/covers/sample.png", s.Query("select thumbnail_filepath from mst_contents where contents_id = @p0", "C0001"));
            Assert.Equal(new Size(133, 200), sizeOf(Path.Combine(GS2Form._tempLocalAddedFilesDir, "sample.png")));

            // 600x300 scales by 200/600 to 200x100. Selecting C0001 again shows that this drop
            // left that book's cover alone.
            drop(s, "C0003", Path.Combine(s.Dir, "b", "cover.png"), 600, 300);
            s.Select("C0001");
            Assert.Equal(new Size(133, 200), s.Get<PictureBox>("_pictureBoxThumbnail").Image.Size);

            // Saving moves both covers into the covers folder beside books.db with their sizes
            // unchanged.
            s.Click("saveSToolStripMenuItem");
            string covers = Path.Combine(Path.GetDirectoryName(s.Db), "covers");
            Assert.Equal(new Size(133, 200), sizeOf(Path.Combine(covers, "sample.png")));
            Assert.Equal(new Size(200, 100), sizeOf(Path.Combine(covers, "hoshi01.png")));
        }
    }

    [Fact]
    public void TheCoverMakerStartsAtTheFirstStartSizeAndItsJpegBecomesTheCover()
    {
        using (Session s = new Session())
        {
            s.Select("C0001");
            decimal shown = 0;
            // The answer records the width the maker opened with, sets 120 and accepts, so the
            // JPEG comes out 120x200.
            s.Answer(f =>
            {
                NumericUpDown width = (NumericUpDown)f.Controls.Find("_numericUpDownWidth", true)[0];
                shown = width.Value;
                width.Value = 120;
                ((Button)f.AcceptButton).PerformClick();
            });
            s.Click("_buttonMakeThumb");
            Assert.Equal("MakeThumbnailForm:タイトルからサムネール画像を作成", s.Dialogs[0]);
            Assert.Equal(150, shown);
            Assert.Equal(120, s.Form._settings._width);
            string jpeg = Path.Combine(GS2Form._tempLocalAddedFilesDir, "sample.jpg");
            Assert.Equal(new Size(120, 200), sizeOf(jpeg));
            using (Bitmap image = new Bitmap(jpeg))
            {
                // A red value above 240 near the corner shows that the made cover's edge is light.
                Assert.True(image.GetPixel(2, 2).R > 240);
            }
            Assert.Equal("/sdcard/SND/0001/covers/sample.jpg", s.Query("select thumbnail_filepath from mst_contents where contents_id = @p0", "C0001"));
            Assert.Equal(new Size(120, 200), s.Get<PictureBox>("_pictureBoxThumbnail").Image.Size);
        }
    }

    [Fact]
    public void APdfCoverComesFromGhostscriptAfterThePreview()
    {
        // The Ghostscript folder is saved in the settings before the form is created, so the first
        // click already finds it.
        using (Session s = new Session(true, st => st._gsFolder = Path.Combine(Session.Root, "stubs", "gs")))
        {
            s.Select("C0002");
            Size shown = Size.Empty;
            // The preview's image, read before accepting, is already 150x200, the same size as the
            // JPEG that is then written.
            s.Answer(f => { shown = ((PictureBox)f.Controls.Find("_pictureBoxThumbnail", true)[0]).Image.Size; f.DialogResult = DialogResult.OK; });
            s.Click("pDFからサムネール画像を作成PToolStripMenuItem");
            Assert.Equal("PdfThumbnailForm:PDFからサムネール画像を作成", s.Dialogs[0]);
            Assert.Equal(new Size(150, 200), shown);
            Assert.Equal(new Size(150, 200), sizeOf(Path.Combine(GS2Form._tempLocalAddedFilesDir, "sample.jpg")));
            Assert.Equal("/sdcard/SND/0001/covers/sample.jpg", s.Query("select thumbnail_filepath from mst_contents where contents_id = @p0", "C0002"));
        }
    }

    [Fact]
    public void NoGhostscriptFolderWarnsAndCancelKeepsTheCover()
    {
        using (Session s = new Session())
        {
            s.Select("C0002");
            // With no Ghostscript folder the click shows only one message box and no PDF dialog.
            s.Answer(Session.Result(DialogResult.OK));
            s.Click("_buttonMakeThumbFromPDF");
            Assert.Equal(new[] { "MessageBoxForm:ガラステ2" }, s.Dialogs);

            // Setting the folder on the live settings object takes effect on the next click, with
            // no reopening.
            s.Form._settings._gsFolder = Path.Combine(Session.Root, "stubs", "gs");
            s.Answer(Session.Result(DialogResult.Cancel));
            s.Click("_buttonMakeThumbFromPDF");
            Assert.Equal("PdfThumbnailForm:PDFからサムネール画像を作成", s.Dialogs[1]);
            // Cancel keeps the earlier thumbnail path and writes no JPEG.
            Assert.Equal("/sdcard/SND/0001/contents/myclip_noimage.jpg", s.Query("select thumbnail_filepath from mst_contents where contents_id = @p0", "C0002"));
            Assert.False(File.Exists(Path.Combine(GS2Form._tempLocalAddedFilesDir, "sample.jpg")));

            // With the PDF gone from the card, the conversion fails. The two OKs answer the error
            // box and then the report form, and the database stays open.
            File.Delete(Path.Combine(Path.GetDirectoryName(s.Db), "myclip", "sample.pdf"));
            s.Answer(Session.Result(DialogResult.OK), Session.Result(DialogResult.OK));
            s.Click("_buttonMakeThumbFromPDF");
            Assert.Equal(new[] { "MessageBoxForm:ガラステ2 エラー", "ErrorReportForm:不具合、要望のご連絡" }, s.Dialogs.GetRange(2, s.Dialogs.Count - 2));
            Assert.NotNull(s.Get<object>("_bookDB"));
        }
    }
}
