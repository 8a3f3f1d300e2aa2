/*
 * Checks that CListFile lists the pages of a folder, a single image, a zip named .cbz and a rar
 * named .cbr. It also checks that CPdfFile gives one page per PDF page and that
 * CUtil.updateDateFile copies file dates. Check drives the list tests: it walks each index, reads
 * the name, full name and image, and compares the total Length with the sum of the per-page
 * lengths.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using ArchiveImageLib;
using ICSharpCode.SharpZipLib.Zip;
using UglyToad.PdfPig.Core;
using UglyToad.PdfPig.Writer;
using Xunit;

public class ArchiveTests
{
    /// <summary>
    /// A folder of three 8x6 pages (one in a subfolder) and a text file.
    /// </summary>
    static string Album()
    {
        string dir = TestUtil.NewDir();
        Directory.CreateDirectory(Path.Combine(dir, "sub"));
        using (Bitmap page = TestUtil.Page(8, 6, Color.Red))
        {
            page.Save(Path.Combine(dir, "b.png"), ImageFormat.Png);
            page.Save(Path.Combine(dir, "A.jpg"), ImageFormat.Jpeg);
            page.Save(Path.Combine(dir, "sub", "c.gif"), ImageFormat.Gif);
        }
        // No page is expected for this text file: the lists below hold three names, so non-image
        // files are skipped.
        File.WriteAllText(Path.Combine(dir, "notes.txt"), "not a page");
        return dir;
    }

    /// <summary>
    /// Checks the names in order, the full name of each page, the total length and each image's size.
    /// </summary>
    static void Check(CListFile pList, Func<string, string> pFullName, string[] pNames, params Size[] pSizes)
    {
        Assert.Equal(pNames.Length, pList.Count);
        for (int i = 0; i < pList.Count; i++)
        {
            // Name and FullName follow the current Index, while Image takes the index as an
            // argument.
            pList.Index = i;
            Assert.Equal(pNames[i], pList.Name);
            Assert.Equal(pFullName(pNames[i]), pList.FullName);
            // When only one size is given, it applies to every page; otherwise each page has its
            // own expected size.
            using (Image img = pList.Image(i))
                Assert.Equal(pSizes[pSizes.Length == 1 ? 0 : i], img.Size);
        }
        Assert.Equal(Enumerable.Range(0, pList.Count).Sum(i => pList.LengthImage(i)), pList.Length);
    }

    /// <summary>
    /// Names are relative paths that use '/' even for the subfolder page, which comes after the two
    /// top-level pages.
    /// </summary>
    static readonly string[] m_aAlbum = { "A.jpg", "b.png", "sub/c.gif" };

    [Fact]
    public void FolderAndImage()
    {
        string dir = Album();
        Check(new CListFile(dir), n => Path.Combine(dir, n), m_aAlbum, new Size(8, 6));
        // For a folder, a page's length is its file size on disk; index 1 is b.png in the listed
        // order.
        Assert.Equal(new FileInfo(Path.Combine(dir, "b.png")).Length, new CListFile(dir).LengthImage(1));
        string image = Path.Combine(dir, "b.png");
        Check(new CListFile(image), n => image, new[] { "b.png" }, new Size(8, 6));
    }

    [Fact]
    public void ZipNamedCbz()
    {
        string dir = Album();
        string cbz = Path.Combine(TestUtil.NewDir(), "album.cbz");
        // The zip takes the whole folder, text file included, and every page's full name is the
        // archive path.
        new FastZip().CreateZip(cbz, dir, true, null);
        Check(new CListFile(cbz), n => cbz, m_aAlbum, new Size(8, 6));
    }

    [Fact]
    public void RarNamedCbr()
    {
        string cbr = Path.GetFullPath(Path.Combine("Data", "album.cbr"));
        Check(new CListFile(cbr), n => cbr, new[] { "p1.png", "sub/p2.jpg" }, new Size(8, 6));
    }

    static byte[] Encode(ImageFormat pFormat, int w, int h)
    {
        MemoryStream ms = new MemoryStream();
        using (Bitmap page = TestUtil.Page(w, h, Color.Blue)) page.Save(ms, pFormat);
        return ms.ToArray();
    }

    [Fact]
    public void PdfPagesAreTheirLargestImage()
    {
        PdfDocumentBuilder builder = new PdfDocumentBuilder();
        builder.AddPage(200, 200).AddJpeg(Encode(ImageFormat.Jpeg, 40, 30), new PdfRectangle(0, 0, 40, 30));
        PdfPageBuilder png = builder.AddPage(200, 200);
        png.AddPng(Encode(ImageFormat.Png, 20, 10), new PdfRectangle(0, 0, 20, 10));
        // A smaller 4x2 image shares the second page; the expected 20x10 size shows that the
        // larger image is taken.
        png.AddPng(Encode(ImageFormat.Png, 4, 2), new PdfRectangle(50, 50, 54, 52));
        // A page with no image is expected to come back as a blank page of the PDF page's size,
        // 100x50, with a length of 0.
        builder.AddPage(100, 50);
        string pdf = Path.Combine(TestUtil.NewDir(), "album.pdf");
        File.WriteAllBytes(pdf, builder.Build());

        CPdfFile list = new CPdfFile(pdf);
        Check(list, n => pdf, new[] { "001", "002", "003" }, new Size(40, 30), new Size(20, 10), new Size(100, 50));
        Assert.Equal(0, list.LengthImage(2));
        Assert.Equal(Color.White.ToArgb(), ((Bitmap)list.Image(2)).GetPixel(50, 25).ToArgb());
    }

    [Fact]
    public void UpdateDateFileCopiesBothDates()
    {
        string dir = TestUtil.NewDir();
        string source = Path.Combine(dir, "source"), dest = Path.Combine(dir, "dest");
        File.WriteAllText(source, "a");
        File.WriteAllText(dest, "b");
        File.SetCreationTime(source, new DateTime(2001, 2, 3));
        File.SetLastWriteTime(source, new DateTime(2002, 3, 4));
        ArchiveImageLib.CUtil.updateDateFile(source, dest);
        // The creation time is compared with what the source reports rather than with the date
        // that was set.
        Assert.Equal(File.GetCreationTime(source), File.GetCreationTime(dest));
        Assert.Equal(new DateTime(2002, 3, 4), File.GetLastWriteTime(dest));
    }
}
