/*
 * Windows Forms control that collects image filter settings from its child controls into a
 * CImageParamsFilter. The constructor picks default combo entries, whose selection handlers copy
 * the numbers into the numeric boxes, then applies the enable rules once. Each main checkbox
 * re-runs CheckControls, so that option's dependent controls follow it. getImageParamsFilter reads
 * the current control state and converts slider positions into filter values.
 */
using System;
using System.Windows.Forms;
using System.Windows;
using ImageLibrary;

namespace ImageProcessorLib
{
    public partial class CUImageEffectsFilter : UserControl
    {
        public CUImageEffectsFilter()
        {
            InitializeComponent();

            // Setting SelectedIndex fires cmbLevelRef_SelectedIndexChanged, which copies "10" into
            // nudLevelRef.
            cmbLevelRef.SelectedIndex = 1;
            // Count - 2 selects "245", which the handler copies into nudLevel.
            cmbLevelForce.SelectedIndex = cmbLevelForce.Items.Count - 2;
            cmbNoiseDE.SelectedIndex = cmbNoiseDE.Items.Count - 1;
            
            // The handler ignores its arguments, so nulls are enough to apply the enable rules to
            // the designer's initial check states.
            chk_CheckedChanged(null, null);
            // The style is switched only after the last item is selected, so the user can then
            // type a custom sequence, which is read through Text.
            cmbNoiseDE.DropDownStyle = ComboBoxStyle.DropDown;
        }

        /// <summary>
        /// Slider positions are mapped onto value ranges. Art max delta at position 2 gives 25. The
        /// noise-DE slider is inverted: position 1 of 5 gives (5-1)*20+10 = 90. Gamma positions
        /// -4..4 give 0.6..1.4.
        /// </summary>
        public CImageParamsFilter getImageParamsFilter()
        {
            return new CImageParamsFilter
            {
                artefact = chkArtefact.Checked,
                artefactFull = chkArtFull.Checked,
                artefactRadius = trbArtRadius.Value + 1,
                artefactPass = (int)nudArtPass.Value,
                artefactMaxDelta = trbArtMaxDelta.Value * 10 + 5,
                noiseDE = chkNoiseDE.Checked,
                noiseDEMaxDelta = (trbNoiseDEMaxDelta.Maximum - trbNoiseDEMaxDelta.Value) * 20 + 10,
                noiseDERadius = chkNoiseDERad.Checked ? 1 : 0,
                noiseDEList = cmbNoiseDE.Text,
                noise = chkNoise.Checked,
                noiseMaxDelta = (trbNoiseMaxDelta.Maximum - trbNoiseMaxDelta.Value) * 5 + 5,
                noiseMaxDeltaN = trbNoiseMaxDelta.Value * 10,
                sharpen = chkSharpen.CheckState,
                used = chkUsed.CheckState,
                 level = chkLevel.Checked,
                 levelRef = (int)nudLevelRef.Value,
                 levelForce = (int)nudLevel.Value,
                 levelAuto = chkLevelAuto.Checked,
                 levelPlus = chkLevelPlus.Checked,
                gamma = chkGamma.Checked,
                gammaValue = trbGamma.Value / 10f + 1
            };
        }

        void CheckControls()
        {
            chkLevelAuto.Enabled = chkLevel.Checked;
            // The manual level inputs are enabled only while Auto is off, and Plus only while Auto
            // is on.
            cmbLevelForce.Enabled = chkLevel.Checked && !chkLevelAuto.Checked;
            cmbLevelRef.Enabled = chkLevel.Checked && !chkLevelAuto.Checked;
            nudLevel.Enabled = chkLevel.Checked && !chkLevelAuto.Checked;
            nudLevelRef.Enabled = chkLevel.Checked && !chkLevelAuto.Checked;
            chkLevelPlus.Enabled = chkLevel.Checked && chkLevelAuto.Checked;

            trbArtMaxDelta.Enabled = chkArtefact.Checked;
            trbArtRadius.Enabled = chkArtefact.Checked;
            chkArtFull.Enabled = chkArtefact.Checked;
            nudArtPass.Enabled = chkArtefact.Checked;
            trbNoiseDEMaxDelta.Enabled = chkNoiseDE.Checked;
            chkNoiseDERad.Enabled = chkNoiseDE.Checked;
            trbNoiseMaxDelta.Enabled = chkNoise.Checked;
            trbGamma.Enabled = chkGamma.Checked;
            cmbNoiseDE.Enabled = chkNoiseDE.Checked;
        }

        private void cmbLevelForce_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Every listed item lies within nudLevel's 128–255 range.
            nudLevel.Value = int.Parse(cmbLevelForce.Text);
        }

        private void cmbLevelRef_SelectedIndexChanged(object sender, EventArgs e)
        {
            nudLevelRef.Value = int.Parse(cmbLevelRef.Text);
        }

        private void trbGamma_Scroll(object sender, EventArgs e)
        {
            // This uses the same formula as gammaValue, so position -3 shows 0.7.
            lblGammaValue.Text = (trbGamma.Value / 10f + 1).ToString();
        }
        private void chk_CheckedChanged(object sender, EventArgs e)
        {
            CheckControls();
        }
    }
}
