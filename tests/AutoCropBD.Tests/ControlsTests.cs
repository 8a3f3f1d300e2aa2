/*
 * Tests the image-effects control, loading a native library from an assembly resource, and the
 * file-dialog labels. The effects test sets each control by name, reads the values back through
 * getImagesParams, and checks both the changed flag and the ControlChanged event.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ImageProcessorLib;
using Xunit;
using Lng = FileDlgImgExLib.CLanguage;

public class ControlsTests
{
    [Fact]
    public void ImageEffectsGiveBackTheChosenValuesAndSignalChanges()
    {
        using (CUImageEffects effects = new CUImageEffects())
        {
            int raised = 0;
            // Each of the seven control changes below should raise ControlChanged at least once.
            effects.ControlChanged += (s, e) => raised++;
            // These indexes map to the stored values checked below: rotate index 2 is "90", resize
            // index 3 gives type 3 with 1440, and noise index 2 is "DDEE".
            TestUtil.Find<ComboBox>(effects, "cmbRotate").SelectedIndex = 2;
            TestUtil.Find<TrackBar>(effects, "trbAutocrop").Value = 1;
            TestUtil.Find<ComboBox>(effects, "cmbResize").SelectedIndex = 3;
            TestUtil.Find<ComboBox>(effects, "cmbNoiseDE").SelectedIndex = 2;
            TestUtil.Find<CheckBox>(effects, "chkLevelAuto").Checked = false;
            TestUtil.Find<NumericUpDown>(effects, "nudLevel").Value = 230;
            TestUtil.Find<CheckBox>(effects, "chkUsed").CheckState = CheckState.Indeterminate;
            Assert.True(effects.Changed);
            Assert.True(raised >= 7);

            // Reading the parameters clears the Changed flag.
            CImageParams p = effects.getImagesParams();
            Assert.False(effects.Changed);
            Assert.Equal("90", p.imageParamsDefinition.rotate);
            Assert.Equal(1, p.imageParamsDefinition.crop_level);
            Assert.Equal(3, p.imageParamsDefinition.resize_type);
            Assert.Equal(1440, p.imageParamsDefinition.resize_val);
            Assert.Equal("DDEE", p.imageParamsFilter.noiseDEList);
            Assert.False(p.imageParamsFilter.levelAuto);
            Assert.Equal(230, p.imageParamsFilter.levelForce);
            Assert.Equal(CheckState.Indeterminate, p.imageParamsFilter.used);

            // As in the window: the crop slider follows its box, also once unchecked.
            effects.AutoCropSettingEnabled = true;
            CheckBox crop = TestUtil.Find<CheckBox>(effects, "chkAutocrop");
            // Checking the box first makes the next uncheck a real change, since setting Checked
            // to its current value raises no event.
            crop.Checked = true;
            crop.Checked = false;
            Assert.False(TestUtil.Find<TrackBar>(effects, "trbAutocrop").Enabled);
            crop.Checked = true;
            Assert.True(TestUtil.Find<TrackBar>(effects, "trbAutocrop").Enabled);
        }
    }

    [Fact]
    public void LoadUnmanagedLibraryFromResourceWritesTheResourceIntoANewTempFolder()
    {
        string temp = Environment.GetEnvironmentVariable("TEMP");
        string[] before = Directory.GetDirectories(temp);
        // album.cbr is no library: it is written, does not load, and no path comes back.
        Assert.Equal("", CommonUtils.LoadUnmanagedLibraryFromResource(typeof(ControlsTests).Assembly, "album.cbr", "acbd_library.bin"));
        // The new folder is found by comparing TEMP before and after the call; Single fails unless
        // exactly one new folder holds the written file.
        string dir = Directory.GetDirectories(temp).Except(before).Single(d => File.Exists(Path.Combine(d, "acbd_library.bin")));
        Assert.Equal(File.ReadAllBytes(Path.Combine("Data", "album.cbr")), File.ReadAllBytes(Path.Combine(dir, "acbd_library.bin")));
    }

    [Fact]
    public void FileDialogLabelsFollowTheLanguageAndFallBackOnTheName()
    {
        TestUtil.SetLanguage(typeof(Lng), "FR");
        Assert.Equal("Tous les fichiers", Lng.GetLabel(Lng.eLanguageLabel.eTousLesFichiers));
        TestUtil.SetLanguage(typeof(Lng), "EN");
        Assert.Equal("All files", Lng.GetLabel(Lng.eLanguageLabel.eTousLesFichiers));
        // An undefined label value falls back on its number as text.
        Assert.Equal("99", Lng.GetLabel((Lng.eLanguageLabel)99));
    }
}
