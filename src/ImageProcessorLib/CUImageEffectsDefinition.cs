/*
 * Panel of geometry options (mirroring, rotation, automatic crop with a level, manual crop ratio,
 * resizing) whose state getImageParamsDefinition copies into a CImageParamsDefinition.
 * CheckControls enables each option's dependent inputs from its checkbox and runs at construction
 * and whenever the resize, auto crop or manual crop box toggles. Changing the resize mode retunes
 * the size input's range and default, using m_iLastResize to detect switches into or out of
 * percentage mode.
 */
using System;
using System.Windows.Forms;
using ImageProcessorLib;
using System.ComponentModel;

namespace ImageProcessorLib
{
    public partial class CUImageEffectsDefinition : UserControl
    {
        /// <summary>
        /// Previous cmbResize index; starts at 0 to match the constructor's selection, so that
        /// first selection keeps the value 100.
        /// </summary>
        int m_iLastResize = 0;

        /// <summary>
        /// Kept apart from trbAutocrop.Enabled, which CheckControls turns off with the crop box.
        /// </summary>
        bool m_bAutoCropSettingEnabled = true;

        [Category("Appearance")]
        [Description("AutoCropEnabled")]
        public bool AutoCropSettingEnabled
        {
            get
            {
                return ( m_bAutoCropSettingEnabled );
            }
            set
            {
                m_bAutoCropSettingEnabled = value;
                // Setting true enables the crop level inputs even while the auto crop box is
                // unchecked, until CheckControls runs again.
                trbAutocrop.Enabled = value;
                lblCropMoins.Enabled = value;
                lblCropPlus.Enabled = value;
            }
        }

        public CUImageEffectsDefinition()
        {
            InitializeComponent();
            // Replaces the designer's maximum of 5; the starting level becomes 4/2+1 = 3.
            trbAutocrop.Maximum = 4;
            trbAutocrop.Value = trbAutocrop.Maximum/2+1;
            // Fires the mode handler with index 0, which sets the percentage range before any user
            // edit.
            cmbResize.SelectedIndex = 0;
            cmbCropMan.SelectedIndex =1;
            chkFreeImage.Visible = CUtil.FreeImageAvailable;            
            CheckControls();
        }

        public CImageParamsDefinition getImageParamsDefinition()
        {
            // resize_reduce_only holds only for a pixel mode (index above 0) with the reduce box
            // checked, so percentage with the box checked yields false; resize_val drops any
            // fraction of the spin value.
            return new CImageParamsDefinition()
            {
                horizontal = chkHorizontal.Checked,
                vertical = chkVertical.Checked,
                rotate = cmbRotate.Text,
                crop = chkAutocrop.Checked,
                crop_level = trbAutocrop.Value,
                resize = chkResize.Checked,
                resize_val = (int)nudResize.Value,
                resize_reduce_only = ((cmbResize.SelectedIndex > 0) && chkReduce.Checked),
                resize_type = cmbResize.SelectedIndex,
                resize_freeimage = chkFreeImage.Checked,
                crop_manual = chkCropMan.Checked,
                crop_manual_type = cmbCropMan.SelectedIndex
            };
        }

        void CheckControls()
        {
            // When the setting is off, the crop level inputs stay disabled whatever the checkbox
            // says.
            if (AutoCropSettingEnabled)
            {
                trbAutocrop.Enabled = chkAutocrop.Checked;
                lblCropMoins.Enabled = chkAutocrop.Checked;
                lblCropPlus.Enabled = chkAutocrop.Checked;
            }
            cmbResize.Enabled = chkResize.Checked;
            // The preset list is usable only in pixel modes with resizing on.
            cmbResizeRef.Enabled = (cmbResize.SelectedIndex != 0) && chkResize.Checked;
            nudResize.Enabled = chkResize.Checked;
            chkReduce.Enabled = chkResize.Checked;
            chkFreeImage.Enabled = chkResize.Checked;
            cmbCropMan.Enabled = chkCropMan.Checked;
        }

        private void lblCropPlus_Click( object sender, EventArgs e )
        {
            // The bound checks keep Value inside the trackbar range, since TrackBar throws when
            // set outside Minimum..Maximum.
            if ( trbAutocrop.Value<trbAutocrop.Maximum) trbAutocrop.Value++;
        }

        private void lblCropMoins_Click( object sender, EventArgs e )
        {
            if ( trbAutocrop.Value>0) trbAutocrop.Value--;
        }

        private void cmbResize_SelectedIndexChanged( object sender, EventArgs e )
        {
            switch (cmbResize.SelectedIndex)
            {
                case 0:
                    // Percentage mode caps at 400; each pixel mode below caps at 4000 and allows
                    // reduce-only.
                    nudResize.Maximum = 400;
                    chkReduce.Enabled = false;
                    break;
                case 1:
                    {
                        nudResize.Maximum = 4000;
                        chkReduce.Enabled = true;
                        break;
                    }
                case 2:
                    {
                        nudResize.Maximum = 4000;
                        chkReduce.Enabled = true;
                        break;
                    }
                case 3:
                    {
                        nudResize.Maximum = 4000;
                        chkReduce.Enabled = true;
                        break;
                    }
                case 4:
                    {
                        nudResize.Maximum = 4000;
                        chkReduce.Enabled = true;
                        break;
                    }
            }
            cmbResizeRef.Enabled = chkReduce.Enabled;
            // Only a change of mode resets the value: leaving percentage sets 1440 pixels,
            // entering it sets 100 percent, and moving between pixel modes keeps the current
            // value.
            if ( m_iLastResize != cmbResize.SelectedIndex ) 
            {
                if (m_iLastResize == 0)
                {
                    nudResize.Value = 1440;
                }
                else if (cmbResize.SelectedIndex == 0)
                {
                    nudResize.Value = 100;
                }
                m_iLastResize = cmbResize.SelectedIndex;
            }
        }


        private void cmbResizeRef_SelectedIndexChanged( object sender, EventArgs e )
        {
            // Copies the chosen preset, such as 1920, into the size input; the list is enabled
            // only in pixel modes, whose 4000 maximum covers every preset.
            nudResize.Value = int.Parse( cmbResizeRef.Text );
        }

        private void chk_CheckedChanged( object sender, EventArgs e )
        {
            CheckControls();
        }
    }
}
