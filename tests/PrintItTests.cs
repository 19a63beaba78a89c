/*
 * Checks that a zero handle writes no file. It also checks that a shown 240×160 red form is saved
 * as a PNG of that size whose centre pixel is red.
 */
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Xunit;

public class PrintItTests
{
    [Fact]
    public void SavesAShownWindowAsPngOfItsSizeAndColour()
    {
        string path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".png");
        PrintIt.Save(System.IntPtr.Zero, path);
        Assert.False(File.Exists(path));

        using (Form form = new Form { Size = new Size(240, 160), BackColor = Color.Red })
        {
            form.Show();
            // Pumping messages lets the form paint its red background before the capture.
            for (int i = 0; i < 50; i++) { Application.DoEvents(); System.Threading.Thread.Sleep(10); }
            PrintIt.Save(form.Handle, path);
        }
        using (Bitmap png = new Bitmap(path))
        {
            Assert.Equal(new Size(240, 160), png.Size);
            // (120, 80) is the centre of the 240×160 image.
            Assert.Equal(Color.Red.ToArgb(), png.GetPixel(120, 80).ToArgb());
        }
    }
}
