/*
 * Runs CWorker end to end on generated albums of JPEG pages and checks the files, dates, results
 * and reports it produces, along with CLanguage labels and the zip-extension test. Album writes
 * pages with a fixed old date, and Profile builds a CProfil with prefix "a_", suffix "_z" and
 * destination "out". Run calls Init and then Run while pumping the message loop until the
 * completed handler fires. Each test reads worker.result and the output folder only after that.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using ArchiveImageLib;
using AutoCropBD;
using ICSharpCode.SharpZipLib.Zip;
using ImageProcessorLib;
using Xunit;
using Lng = AutoCropBD.CLanguage;

public class WorkerTests
{
    /// <summary>
    /// A fixed past date lets the tests see whether output files take the source's write time.
    /// </summary>
    static readonly DateTime m_dOld = new DateTime(2005, 6, 7, 8, 9, 10);

    /// <summary>
    /// A folder of pCount JPEG pages p1.jpg... with an old date.
    /// </summary>
    static string Album(int pCount)
    {
        string dir = TestUtil.NewDir();
        using (Bitmap page = TestUtil.Page(300, 200, Color.White))
        {
            // A 200x120 ellipse at (50, 40) on a 300x200 page, so cropping yields 200x120.
            using (Graphics g = Graphics.FromImage(page)) g.FillEllipse(Brushes.Black, 50, 40, 200, 120);
            for (int i = 1; i <= pCount; i++)
            {
                string file = Path.Combine(dir, "p" + i + ".jpg");
                TestUtil.SaveJpeg(page, file);
                // The date is set after the save, because writing the file stamps the current
                // time.
                File.SetLastWriteTime(file, m_dOld);
            }
        }
        return dir;
    }

    static CProfil Profile(string pSource, CProfil.eTypeOut pTypeOut)
    {
        // Parameters start from getImagesParams' defaults, and each test turns on what it needs.
        return new CProfil()
        {
            imageParams = new CUImageEffects().getImagesParams(),
            originalFile = pSource,
            pathDestination = "out",
            listImages = new CListFile(pSource),
            prefixe = "a_",
            suffixe = "_z",
            jpegQuality = 80,
            typeOut = pTypeOut
        };
    }

    /// <summary>
    /// Runs the profile as the window does, its handlers called on this thread through the Windows
    /// Forms message loop, until the completed handler; returns the report types seen.
    /// </summary>
    static HashSet<CWorker.eReportType> Run(CWorker pWorker, CProfil pProfil, Action<CWorker.eReportType> pOnReport = null)
    {
        HashSet<CWorker.eReportType> reports = new HashSet<CWorker.eReportType>();
        bool done = false;
        // This is installed before Init, so the handlers come back to this thread, where DoEvents
        // runs them.
        SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
        pWorker.Init(pProfil, (s, e) =>
        {
            // ProgressPercentage carries a report type here, not a percentage.
            reports.Add((CWorker.eReportType)e.ProgressPercentage);
            if (pOnReport != null) pOnReport((CWorker.eReportType)e.ProgressPercentage);
        }, (s, e) => done = true);
        pWorker.Run();
        // The loop waits at most 6000 × 10 ms, about 60 seconds, after which the assertion fails
        // if the completed handler never ran.
        for (int i = 0; i < 6000 && !done; i++)
        {
            Application.DoEvents();
            Thread.Sleep(10);
        }
        Assert.True(done);
        return reports;
    }

    [Fact]
    public void FolderToDestinationSubfolder()
    {
        string dir = Album(2);
        CProfil profil = Profile(dir, CProfil.eTypeOut.DIR);
        profil.imageParams.imageParamsDefinition.crop = true;
        CWorker worker = new CWorker();
        HashSet<CWorker.eReportType> reports = Run(worker, profil);
        Assert.Equal(CTaskbarProgress.TaskbarStates.Normal, worker.result);
        // Each of the four listed report types must have been seen at least once.
        Assert.Subset(reports, new HashSet<CWorker.eReportType> { CWorker.eReportType.TEXT_APPEND, CWorker.eReportType.TEXT_TITLE, CWorker.eReportType.TEXT_EXTIMATE, CWorker.eReportType.BAR1_VAL_ADD });
        foreach (string name in new[] { "a_p1_z.jpg", "a_p2_z.jpg" })
        {
            string file = Path.Combine(dir, "out", name);
            // The output keeps the source file's date, not the time it was written.
            Assert.Equal(m_dOld, File.GetLastWriteTime(file));
            using (Image img = Image.FromFile(file)) Assert.Equal(new Size(200, 120), img.Size);
        }

        // The second run into the same folder finds "out" already present, and the test expects
        // its files in "out_".
        Run(new CWorker(), Profile(dir, CProfil.eTypeOut.DIR));
        Assert.True(File.Exists(Path.Combine(dir, "out_", "a_p1_z.jpg")));
    }

    [Fact]
    public void ZipToCbzInPng()
    {
        string dir = TestUtil.NewDir();
        string zip = Path.Combine(dir, "album.zip");
        // The zip holds the album pages at its root (recurse off, no filter).
        new FastZip().CreateZip(zip, Album(2), false, null);
        CProfil profil = Profile(zip, CProfil.eTypeOut.CBZ);
        profil.formatOut = CProfil.eFormatOut.PNG;
        CWorker worker = new CWorker();
        // CBZ output is expected to send a TASKBAR report.
        Assert.Contains(CWorker.eReportType.TASKBAR, Run(worker, profil));
        Assert.Equal(CTaskbarProgress.TaskbarStates.Normal, worker.result);
        // The archive is named prefix + source name + suffix, next to the zip, with PNG entries.
        using (ZipFile cbz = new ZipFile(Path.Combine(dir, "a_album_z.cbz")))
            Assert.Equal(new[] { "a_p1_z.png", "a_p2_z.png" }, cbz.Cast<ZipEntry>().Select(e => e.Name).OrderBy(n => n));
        // The temp folder named after the output must be gone after the run.
        Assert.False(Directory.Exists(AutoCropBD.CUtil.DirTemp + "a_album_z"));
    }

    /// <summary>
    /// Runs a 3-page album whose page i is dated pFirstDay + i days with the MOZ engine, into "out".
    /// </summary>
    static string RunMoz(int pFirstDay, CProfil.eFormatOut pFormat)
    {
        string dir = Album(3);
        for (int i = 1; i <= 3; i++)
            File.SetLastWriteTime(Path.Combine(dir, "p" + i + ".jpg"), m_dOld.AddDays(pFirstDay + i));
        CProfil profil = Profile(dir, CProfil.eTypeOut.DIR);
        profil.engine = ImageProcessorLib.CUtil.Engine.MOZ;
        profil.formatOut = pFormat;
        Run(new CWorker(), profil);
        return Path.Combine(dir, "out");
    }

    [Fact]
    public void MozjpegEngine()
    {
        ImageProcessorLib.CUtil.Mozjpeg = Path.GetFullPath("cjpeg.exe");
        string jpegs = RunMoz(0, CProfil.eFormatOut.JPEG);
        string pngs = RunMoz(10, CProfil.eFormatOut.PNG);
        // Each page has its own source page's date, the first run's files too after the second.
        for (int i = 1; i <= 3; i++)
        {
            Assert.Equal(m_dOld.AddDays(i), File.GetLastWriteTime(Path.Combine(jpegs, "a_p" + i + "_z.jpg")));
            Assert.Equal(m_dOld.AddDays(10 + i), File.GetLastWriteTime(Path.Combine(pngs, "a_p" + i + "_z.png")));
        }
        // Cropping is off, so the page keeps its 300x200 size.
        using (Image img = Image.FromFile(Path.Combine(jpegs, "a_p1_z.jpg"))) Assert.Equal(new Size(300, 200), img.Size);
    }

    [Fact]
    public void StopBetweenPages()
    {
        string dir = Album(6);
        CProfil profil = Profile(dir, CProfil.eTypeOut.DIR);
        profil.imageParams.imageParamsFilter.noiseDE = true;
        profil.imageParams.imageParamsFilter.noiseDEList = "NNNN";
        CWorker worker = new CWorker();
        // Stop is requested at the first page-progress report.
        Run(worker, profil, r => { if (r == CWorker.eReportType.BAR1_VAL_ADD) worker.stop(); });
        Assert.Equal(CTaskbarProgress.TaskbarStates.Paused, worker.result);
        // Stopping gives a Paused result and fewer than the six pages written.
        Assert.InRange(Directory.GetFiles(Path.Combine(dir, "out")).Length, 0, 5);
    }

    [Fact]
    public void LabelsFollowTheLanguageAndFallBackOnTheName()
    {
        // SetLanguage empties the label table, so GetLabel rebuilds it in French.
        TestUtil.SetLanguage(typeof(Lng), "FR");
        Assert.Equal("Ouvrir...", Lng.GetLabel(Lng.eLanguageLabel.eOuvrir));
        TestUtil.SetLanguage(typeof(Lng), "EN");
        Assert.Equal("Open...", Lng.GetLabel(Lng.eLanguageLabel.eOuvrir));
        // A value outside the enum falls back to its name, here "99".
        Assert.Equal("99", Lng.GetLabel((Lng.eLanguageLabel)99));
    }

    [Fact]
    public void FileIsArchiveZipByExtension()
    {
        // The check ignores case (".Zip" passes) and rejects ".cbr" as well as a name with no
        // extension.
        Assert.True(AutoCropBD.CUtil.FileIsArchiveZip("album.cbz"));
        Assert.True(AutoCropBD.CUtil.FileIsArchiveZip("ALBUM.Zip"));
        Assert.False(AutoCropBD.CUtil.FileIsArchiveZip("album.cbr"));
        Assert.False(AutoCropBD.CUtil.FileIsArchiveZip("album"));
    }
}
