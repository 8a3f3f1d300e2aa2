/*
 * Tests ImageProcessorLib.CUtil.saveImage and SetProperties, writing into one temp folder per test
 * run. Save passes quality 75 and returns the path actually written. The tests check the extension
 * chosen, that the file decodes at the expected width, and that with the MOZ engine the file is
 * finished on CUtil.TaskMozz's thread, which must be joined before anything is read. With the auto
 * flag a flat page becomes PNG and a noisy one becomes JPEG, and no file is left in the other
 * format.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using ImageProcessorLib;
using Xunit;

public class SaveTests
{
    /// <summary>
    /// Every test in the class shares this folder, so each one uses its own file names.
    /// </summary>
    static readonly string m_sDir = TestUtil.NewDir();

    static string Save(Image pImage, string pName, CUtil.Engine pEngine, bool pAuto, ImageCodecInfo pCodec)
    {
        return CUtil.saveImage(pImage, m_sDir, pName, pEngine, pAuto, pCodec, 75);
    }

    static void AssertDecodes(string pFile, int pWidth)
    {
        // Reading the bytes first means the decoded image holds no lock on the file.
        using (Image img = Image.FromStream(new MemoryStream(File.ReadAllBytes(pFile))))
            Assert.Equal(pWidth, img.Width);
    }

    /// <summary>
    /// A page of random colours, which JPEG encodes smaller than PNG.
    /// </summary>
    static Bitmap Noisy()
    {
        // Seed 1 draws the same page on every run.
        Random rnd = new Random(1);
        Bitmap bmp = TestUtil.Page(64, 64, Color.White);
        for (int y = 0; y < 64; y++)
            for (int x = 0; x < 64; x++) bmp.SetPixel(x, y, Color.FromArgb(rnd.Next(256), rnd.Next(256), rnd.Next(256)));
        return bmp;
    }

    [Fact]
    public void JpegPngAndAutoWriteTheRightFile()
    {
        using (Bitmap page = TestUtil.Page(40, 30, Color.White))
        using (Bitmap noisy = Noisy())
        {
            string jpeg = Save(page, "j", CUtil.Engine.NET, false, CUtil.jpegCodec);
            Assert.Equal(Path.Combine(m_sDir, "j.jpg"), jpeg);
            AssertDecodes(jpeg, 40);
            string png = Save(page, "p", CUtil.Engine.NET, false, CUtil.pngCodec);
            Assert.Equal(Path.Combine(m_sDir, "p.png"), png);
            AssertDecodes(png, 40);
            // The NET engine leaves MozUsed false.
            Assert.False(CUtil.MozUsed);

            // The JPEG codec is passed here, yet auto mode writes flat.png for the one-colour
            // page.
            Assert.Equal(Path.Combine(m_sDir, "flat.png"), Save(page, "flat", CUtil.Engine.NET, true, CUtil.jpegCodec));
            Assert.False(File.Exists(Path.Combine(m_sDir, "flat.jpg")));
            Assert.Equal(Path.Combine(m_sDir, "noisy.jpg"), Save(noisy, "noisy", CUtil.Engine.NET, true, CUtil.jpegCodec));
            Assert.False(File.Exists(Path.Combine(m_sDir, "noisy.png")));
        }
    }

    [Fact]
    public void MozjpegWritesOnItsThread()
    {
        // The encoder path is resolved against the current directory.
        CUtil.Mozjpeg = Path.GetFullPath("cjpeg.exe");
        Bitmap page = TestUtil.Page(40, 30, Color.Red);
        string file = Save(page, "moz", CUtil.Engine.MOZ, false, CUtil.jpegCodec);
        // The page is disposed before the join, which checks that the background write no longer
        // needs the caller's bitmap.
        page.Dispose();
        Assert.True(CUtil.MozUsed);
        // The thread must end before filename and the file are read.
        CUtil.TaskMozz.thread.Join();
        Assert.Equal(file, CUtil.TaskMozz.filename);
        AssertDecodes(file, 40);
        // No file named with ".bmp" appended remains once the thread is done.
        Assert.False(File.Exists(file + ".bmp"));

        using (Bitmap flat = TestUtil.Page(40, 30, Color.White))
            Save(flat, "mozauto", CUtil.Engine.MOZ, true, CUtil.jpegCodec);
        CUtil.TaskMozz.thread.Join();
        // Auto mode also applies on the MOZ thread, which picks PNG for the flat page.
        Assert.Equal(Path.Combine(m_sDir, "mozauto.png"), CUtil.TaskMozz.filename);
        Assert.False(File.Exists(Path.Combine(m_sDir, "mozauto.jpg")));

        using (Bitmap flat = TestUtil.Page(40, 30, Color.White))
            file = Save(flat, "mozpng", CUtil.Engine.MOZ, false, CUtil.pngCodec);
        // Even with the PNG codec the MOZ engine sets MozUsed and starts a thread, so it is joined
        // before decoding.
        Assert.True(CUtil.MozUsed);
        CUtil.TaskMozz.thread.Join();
        AssertDecodes(file, 40);
    }

    [Fact]
    public void SetPropertiesCopiesTheItemsWhereTheImageAcceptsThem()
    {
        // libgdiplus reads EXIF from a file only.
        PropertyItem[] items = Image.FromFile(Path.Combine("Data", "exif.jpg")).PropertyItems;
        MemoryStream jpeg = new MemoryStream();
        using (Bitmap page = TestUtil.Page(8, 6, Color.Gray)) page.Save(jpeg, ImageFormat.Jpeg);
        Image accepting = Image.FromStream(jpeg);
        CUtil.SetProperties(items, ref accepting);
        // 0x010F is the EXIF Make tag, read back here with its trailing null.
        Assert.Equal("Test\0", System.Text.Encoding.ASCII.GetString(accepting.GetPropertyItem(0x010F).Value));

        Image refusing = TestUtil.Page(8, 6, Color.Gray);
        CUtil.SetProperties(items, ref refusing);
        // The test expects the refusing image to still save and decode at width 8.
        AssertDecodes(Save(refusing, "refusing", CUtil.Engine.NET, false, CUtil.jpegCodec), 8);
    }
}
