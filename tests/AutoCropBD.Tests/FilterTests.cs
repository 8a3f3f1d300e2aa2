/*
 * Tests each image filter of CImageParamsFilter on small synthetic pages run through
 * TestUtil.Process. Each test builds a page, turns on one filter with its settings and reads
 * single pixels of the result, so the expected values double as worked examples of each filter.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ImageProcessorLib;
using Xunit;

public class FilterTests
{
    /// <summary>
    /// A grey page whose pixel (x, y) has the level pGrey(x, y).
    /// </summary>
    static Bitmap Page(int w, int h, Func<int, int, int> pGrey)
    {
        // Starts from a white page, then sets every pixel to its grey level.
        Bitmap bmp = TestUtil.Page(w, h, Color.White);
        for (int y = 0; y < h; y++)
            for (int x = 0; x < w; x++) bmp.SetPixel(x, y, TestUtil.Grey(pGrey(x, y)));
        return bmp;
    }

    static Bitmap Filter(Bitmap pPage, Action<CImageParamsFilter> pSet)
    {
        // Only the filter settings are touched; the definition settings stay as TestUtil.Process
        // gives them.
        return TestUtil.Process(pPage, (d, f) => pSet(f));
    }

    [Fact]
    public void LevelManualAutoAndPlus()
    {
        // 100 pixels: one at 0, one at 255, half of the rest at 100, half at 150.
        Func<Bitmap> page = () => Page(10, 10, (x, y) => (x + y == 0) ? 0 : (x + y == 18) ? 255 : (y < 5) ? 100 : 150);
        // Manual level maps 50..200 to 0..255, so a pixel at 100 becomes (100 - 50) * 255 / (200 -
        // 50) = 85.
        using (Bitmap manual = Filter(page(), f => { f.level = true; f.levelRef = 50; f.levelForce = 200; }))
            Assert.Equal(85, manual.GetPixel(5, 2).R);
        // The page already spans 0 to 255, and auto level is expected to leave 100 unchanged.
        using (Bitmap auto = Filter(page(), f => { f.level = true; f.levelAuto = true; }))
            Assert.Equal(100, auto.GetPixel(5, 2).R);
        // With levelPlus, the two main levels, 100 and 150, are expected to become black and
        // white.
        using (Bitmap plus = Filter(page(), f => { f.level = true; f.levelAuto = true; f.levelPlus = true; }))
        {
            Assert.Equal(0, plus.GetPixel(5, 2).R);
            Assert.Equal(255, plus.GetPixel(5, 7).R);
        }
    }

    [Fact]
    public void GammaAboveOneLightens()
    {
        // 255 * (128 / 255)^(1 / 1.4) is about 155.9, read as 156; with 0.6 it is about 80.8, read
        // as 81.
        using (Bitmap light = Filter(TestUtil.Page(2, 2, TestUtil.Grey(128)), f => { f.gamma = true; f.gammaValue = 1.4f; }))
            Assert.Equal(156, light.GetPixel(0, 0).R);
        using (Bitmap dark = Filter(TestUtil.Page(2, 2, TestUtil.Grey(128)), f => { f.gamma = true; f.gammaValue = 0.6f; }))
            Assert.Equal(81, dark.GetPixel(0, 0).R);
    }

    [Fact]
    public void WornPaperTurnsWhite()
    {
        Color paper = Color.FromArgb(240, 230, 180);
        // Checked turns the paper colour fully white; Indeterminate moves each channel about
        // halfway to white, so 240, 230 and 180 become 248, 242 and 218.
        using (Bitmap full = Filter(TestUtil.Page(10, 10, paper), f => f.used = CheckState.Checked))
            Assert.Equal(Color.White.ToArgb(), full.GetPixel(3, 3).ToArgb());
        using (Bitmap half = Filter(TestUtil.Page(10, 10, paper), f => f.used = CheckState.Indeterminate))
            Assert.Equal(Color.FromArgb(248, 242, 218).ToArgb(), half.GetPixel(3, 3).ToArgb());
    }

    [Fact]
    public void NoiseRemovesLoneSpecksAndWhitensNearWhite()
    {
        // A lone black speck at (2, 2), a stroke of three on row 6, a near-white pixel at (7, 2).
        Bitmap page = Page(9, 9, (x, y) => (x == 2 && y == 2) ? 0 : (y == 6 && x >= 3 && x <= 5) ? 0 : (x == 7 && y == 2) ? 250 : 255);
        // The lone speck goes, the three-pixel stroke stays black, and the pixel at 250 becomes
        // white.
        using (Bitmap res = Filter(page, f => { f.noise = true; f.noiseMaxDelta = 20; f.noiseMaxDeltaN = 10; }))
        {
            Assert.Equal(255, res.GetPixel(2, 2).R);
            Assert.Equal(0, res.GetPixel(4, 6).R);
            Assert.Equal(255, res.GetPixel(7, 2).R);
        }
    }

    static Bitmap DilateErode(Bitmap pPage, string pList, int pRadius)
    {
        return Filter(pPage, f => { f.noiseDE = true; f.noiseDEList = pList; f.noiseDEMaxDelta = 90; f.noiseDERadius = pRadius; });
    }

    [Fact]
    public void DilateErodeAndMedian()
    {
        Func<int, Bitmap> dot = v => Page(9, 9, (x, y) => (x == 4 && y == 4) ? v : 255);
        // Dilation whitens a dot of 200 but keeps a black one; measured against noiseDEMaxDelta
        // 90, the gap to white is 55 for the first and 255 for the second.
        using (Bitmap res = DilateErode(dot(200), "D", 1))
            Assert.Equal(255, res.GetPixel(4, 4).R);
        using (Bitmap res = DilateErode(dot(0), "D", 1))
            Assert.Equal(0, res.GetPixel(4, 4).R);
        using (Bitmap res = DilateErode(dot(200), "N", 1))
            Assert.Equal(255, res.GetPixel(4, 4).R);
        // With radius 1, erosion spreads the 200 dot to its diagonal neighbour; with radius 0,
        // only the side neighbours take it.
        using (Bitmap res = DilateErode(dot(200), "E", 1))
            Assert.Equal(200, res.GetPixel(3, 3).R);
        using (Bitmap res = DilateErode(dot(200), "E", 0))
        {
            Assert.Equal(255, res.GetPixel(3, 3).R);
            Assert.Equal(200, res.GetPixel(3, 4).R);
        }
        // An unknown letter in the list leaves the dot as it is.
        using (Bitmap res = DilateErode(dot(200), "X", 1))
            Assert.Equal(200, res.GetPixel(4, 4).R);
    }

    /// <summary>
    /// A chequered flat area (95 / 105) on the left, 160 from column 6.
    /// </summary>
    static Bitmap Artefact(bool pFull)
    {
        // The squares alternate between 95 and 105 by the parity of x + y, so they average 100.
        Bitmap page = Page(10, 6, (x, y) => (x >= 6) ? 160 : ((x + y) % 2 == 0) ? 95 : 105);
        return Filter(page, f => { f.artefact = true; f.artefactRadius = 2; f.artefactMaxDelta = 20; f.artefactPass = 1; f.artefactFull = pFull; });
    }

    [Fact]
    public void ArtefactSmoothsFlatAreasAndKeepsEdges()
    {
        using (Bitmap full = Artefact(true))
        using (Bitmap part = Artefact(false))
        {
            Assert.InRange(full.GetPixel(2, 2).R, 97, 103);
            Assert.InRange(part.GetPixel(2, 2).R, 97, 103);
            Assert.Equal(160, full.GetPixel(6, 2).R);
            Assert.Equal(160, part.GetPixel(6, 2).R);
            // At (5, 1), next to the 160 edge, only full mode smooths; partial mode keeps the
            // original 95.
            Assert.Equal(95, part.GetPixel(5, 1).R);
            Assert.InRange(full.GetPixel(5, 1).R, 97, 103);
        }
    }

    [Fact]
    public void SharpenRaisesEdgeContrast()
    {
        Func<Bitmap> step = () => Page(6, 3, (x, y) => (x < 3) ? 100 : 150);
        using (Bitmap full = Filter(step(), f => f.sharpen = CheckState.Checked))
        {
            // Full sharpening pushes each side of the 100/150 step outward by the step size of 50,
            // giving 50 and 200; Indeterminate pushes by half that, giving 75 and 175.
            Assert.Equal(50, full.GetPixel(2, 1).R);
            Assert.Equal(200, full.GetPixel(3, 1).R);
        }
        using (Bitmap half = Filter(step(), f => f.sharpen = CheckState.Indeterminate))
        {
            Assert.Equal(75, half.GetPixel(2, 1).R);
            Assert.Equal(175, half.GetPixel(3, 1).R);
        }
    }
}
