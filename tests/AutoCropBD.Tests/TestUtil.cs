using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using ImageProcessorLib;
using Xunit;

// The classes share static state (CUtil.TaskMozz, the label tables): one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

static class TestUtil
{
    /// <summary>
    /// A 24-bit page of one colour.
    /// </summary>
    internal static Bitmap Page(int w, int h, Color c)
    {
        Bitmap bmp = new Bitmap(w, h, PixelFormat.Format24bppRgb);
        using (Graphics g = Graphics.FromImage(bmp)) g.Clear(c);
        return bmp;
    }

    internal static Color Grey(int v)
    {
        return Color.FromArgb(v, v, v);
    }

    internal static string NewDir()
    {
        string dir = Path.Combine(Path.GetTempPath(), "acbd_" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(dir);
        return dir;
    }

    internal static void SaveJpeg(Image img, string file)
    {
        using (FileStream fs = File.Create(file)) img.Save(fs, ImageFormat.Jpeg);
    }

    /// <summary>
    /// Runs ProcessImage with every option off but those that pSet turns on.
    /// </summary>
    internal static Bitmap Process(Bitmap pPage, Action<CImageParamsDefinition, CImageParamsFilter> pSet)
    {
        CImageParams p = new CImageParams()
        {
            imageParamsDefinition = new CImageParamsDefinition() { rotate = "0", crop_manual_type = 5 },
            imageParamsFilter = new CImageParamsFilter() { noiseDEList = "" }
        };
        pSet(p.imageParamsDefinition, p.imageParamsFilter);
        string sData;
        return (Bitmap)ImageProcessorLib.ImageLibrary.ProcessImage(pPage, p, out sData);
    }

    /// <summary>
    /// Sets the language of a CLanguage class and empties its table, which GetLabel then rebuilds.
    /// </summary>
    internal static void SetLanguage(Type pLanguage, string pLng)
    {
        System.Reflection.BindingFlags flags = System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static;
        pLanguage.GetField("m_sLng", flags).SetValue(null, pLng);
        ((System.Collections.IDictionary)pLanguage.GetField("m_dLabel", flags).GetValue(null)).Clear();
    }

    internal static T Find<T>(Control pParent, string pName) where T : Control
    {
        return (T)pParent.Controls.Find(pName, true)[0];
    }
}
