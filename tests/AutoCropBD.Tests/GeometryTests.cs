/*
 * Checks the page geometry of ImageLibrary.ProcessImage through TestUtil.Process: mirroring and
 * rotation, automatic white-border cropping, manual ratio cropping and resizing. Each test builds
 * a white 24-bit page, switches on only the options it needs and asserts the output size or where
 * marked pixels end up. Marked follows one red pixel through the transforms, while Processed and
 * Resized reduce a setting to the size it produces.
 */
using System.Drawing;
using Xunit;

public class GeometryTests
{
    /// <summary>
    /// A white 4x2 page whose top-left pixel is red; returns where the red pixel went.
    /// </summary>
    static Point Marked(string pRotate, bool pVertical, bool pHorizontal, out Size pSize)
    {
        Bitmap page = TestUtil.Page(4, 2, Color.White);
        // Red has a green value of 0 and white has 255, so the scan below for green under 128
        // finds the marker and nothing else.
        page.SetPixel(0, 0, Color.Red);
        using (Bitmap res = TestUtil.Process(page, (d, f) => { d.rotate = pRotate; d.vertical = pVertical; d.horizontal = pHorizontal; }))
        {
            pSize = res.Size;
            // The scan runs row by row, so the top-most dark pixel is found first, and within that
            // row the left-most.
            for (int y = 0; y < res.Height; y++)
                for (int x = 0; x < res.Width; x++)
                    if (res.GetPixel(x, y).G < 128) return new Point(x, y);
        }
        // This is reached only when no pixel is dark enough, for example if the marker was lost.
        return new Point(-1, -1);
    }

    [Fact]
    public void MirrorsAndRotations()
    {
        Size size;
        Assert.Equal(new Point(0, 0), Marked("", false, false, out size));
        // On the 4x2 page, vertical moves the marker to the bottom row (y = 2 - 1) and horizontal
        // moves it to the last column (x = 4 - 1).
        Assert.Equal(new Point(0, 1), Marked("0", true, false, out size));
        Assert.Equal(new Point(3, 0), Marked("0", false, true, out size));
        // With "90" the top-left corner becomes the top-right corner of the 2x4 result. The size
        // check right after reads the out value of this call, because each later call overwrites
        // it.
        Assert.Equal(new Point(1, 0), Marked("90", false, false, out size));
        Assert.Equal(new Size(2, 4), size);
        // With "-90" the marker lands bottom-left at (0, 3), and with "180" it lands in the
        // opposite corner at (3, 1).
        Assert.Equal(new Point(0, 3), Marked("-90", false, false, out size));
        Assert.Equal(new Point(3, 1), Marked("180", false, false, out size));
    }

    [Fact]
    public void WhiteBordersCropAccordingToTheLevel()
    {
        Bitmap page = TestUtil.Page(100, 80, Color.White);
        using (Graphics g = Graphics.FromImage(page))
        {
            // A 60x50 black block at (20, 10) and a full-width, one-pixel grey line of 230 at y =
            // 5.
            g.FillRectangle(Brushes.Black, 20, 10, 60, 50);
            g.FillRectangle(new SolidBrush(TestUtil.Grey(230)), 0, 5, 100, 1);
        }
        // The first run gets a copy, so the second run still starts from the same drawing.
        using (Bitmap low = TestUtil.Process((Bitmap)page.Clone(), (d, f) => { d.crop = true; d.crop_level = 0; }))
            Assert.Equal(new Size(100, 55), low.Size);
        using (Bitmap high = TestUtil.Process(page, (d, f) => { d.crop = true; d.crop_level = 4; }))
        {
            // At level 4 the grey line is ignored and only the block is kept, so its black fills
            // the new top-left corner.
            Assert.Equal(new Size(60, 50), high.Size);
            Assert.Equal(Color.Black.ToArgb(), high.GetPixel(0, 0).ToArgb());
        }
        // A page with no content keeps its size instead of being cropped away.
        using (Bitmap white = TestUtil.Process(TestUtil.Page(30, 20, Color.White), (d, f) => { d.crop = true; d.crop_level = 4; }))
            Assert.Equal(new Size(30, 20), white.Size);
    }

    static Size Processed(int w, int h, System.Action<ImageProcessorLib.CImageParamsDefinition> pSet)
    {
        using (Bitmap res = TestUtil.Process(TestUtil.Page(w, h, Color.White), (d, f) => pSet(d)))
            return res.Size;
    }

    [Fact]
    public void ManualCropKeepsTheRatioInThePageOrientation()
    {
        // Type 3 cuts a 160x100 page to 133x100 (100 * 4 / 3, truncated), and the same type on a
        // portrait page gives 100x133.
        Assert.Equal(new Size(133, 100), Processed(160, 100, d => { d.crop_manual = true; d.crop_manual_type = 3; }));
        Assert.Equal(new Size(100, 133), Processed(100, 160, d => { d.crop_manual = true; d.crop_manual_type = 3; }));
        // Type 0 gives 160x90 (160 * 9 / 16), and type 5, which is also TestUtil.Process's
        // default, leaves the page as it is.
        Assert.Equal(new Size(160, 90), Processed(160, 100, d => { d.crop_manual = true; d.crop_manual_type = 0; }));
        Assert.Equal(new Size(160, 100), Processed(160, 100, d => { d.crop_manual = true; d.crop_manual_type = 5; }));
    }

    static Size Resized(int w, int h, int pType, int pVal, bool pReduceOnly = false)
    {
        return Processed(w, h, d => { d.resize = true; d.resize_type = pType; d.resize_val = pVal; d.resize_reduce_only = pReduceOnly; });
    }

    [Fact]
    public void ResizeModes()
    {
        // Type 0 scales by percent (the 400x600 check below ends at 200x300). Types 2, 3 and 4 set
        // the width, the shorter side and the longer side to the value: 50 gives 50x25, 100x50 and
        // 50x25 on a 200x100 page.
        Assert.Equal(new Size(100, 50), Resized(200, 100, 0, 50));
        Assert.Equal(new Size(300, 150), Resized(200, 100, 1, 150));
        Assert.Equal(new Size(50, 25), Resized(200, 100, 2, 50));
        Assert.Equal(new Size(100, 50), Resized(200, 100, 3, 50));
        Assert.Equal(new Size(50, 100), Resized(100, 200, 3, 50));
        Assert.Equal(new Size(50, 25), Resized(200, 100, 4, 50));
        Assert.Equal(new Size(25, 50), Resized(100, 200, 4, 50));
        // With reduce-only, a value that would enlarge the page (150 gives 300x150 without it)
        // leaves it at 200x100, while 50 still reduces it.
        Assert.Equal(new Size(200, 100), Resized(200, 100, 1, 150, true));
        Assert.Equal(new Size(100, 50), Resized(200, 100, 1, 50, true));
        // System.Drawing's filter must not darken the edges of a white page.
        using (Bitmap res = TestUtil.Process(TestUtil.Page(400, 600, Color.White), (d, f) => { d.resize = true; d.resize_type = 0; d.resize_val = 50; }))
            foreach (Point p in new[] { new Point(0, 0), new Point(199, 0), new Point(0, 299), new Point(199, 299) })
                Assert.Equal(255, res.GetPixel(p.X, p.Y).R);
    }

    [Fact]
    public void FreeImageResamples()
    {
        Bitmap page = TestUtil.Page(200, 100, Color.White);
        // The left half of the page is black and the right half is white.
        using (Graphics g = Graphics.FromImage(page)) g.FillRectangle(Brushes.Black, 0, 0, 100, 100);
        using (Bitmap res = TestUtil.Process(page, (d, f) => { d.resize = true; d.resize_type = 0; d.resize_val = 50; d.resize_freeimage = true; }))
        {
            Assert.Equal(new Size(100, 50), res.Size);
            // After the 50% resize, a pixel well inside each half keeps its pure value, so the
            // halves do not bleed into each other.
            Assert.Equal(0, res.GetPixel(10, 25).R);
            Assert.Equal(255, res.GetPixel(90, 25).R);
        }
    }
}
