/*
 * Hosts the geometry panel and the filter panel in a split container, reports any edit in either
 * as one ControlChanged event, and bundles both panels' settings into a CImageParams on request.
 * The constructor walks every nested child control and hooks its change events to
 * Effect_CheckedChanged, which marks the group as changed, and getImagesParams clears that mark.
 * Resizing switches the split between side by side and stacked.
 */
using System;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using System.ComponentModel;
using System.Drawing;

namespace ImageProcessorLib
{
    public partial class CUImageEffects : UserControl
    {
        public CUImageEffects()
        {
            InitializeComponent();
            // Must run after InitializeComponent so the child panels and their inner controls
            // exist; values the child constructors set before this point raise no ControlChanged.
            initControlsRecursive(Controls);
        }

        /// <summary>
        /// Matches on the exact runtime type name, so a subclass with another name is not hooked,
        /// then recurses so controls inside the split panels and the nested user controls are
        /// reached.
        /// </summary>
        void initControlsRecursive(Control.ControlCollection coll)
        {
            foreach (Control c in coll)
            {
                // For User Controls need to attach CheckedChanged events... 

                if (c.GetType().Name.CompareTo("CheckBox") == 0)
                {
                    ((CheckBox)c).CheckedChanged += new EventHandler(this.Effect_CheckedChanged);
                }
                // Both events are hooked, so a single edit can raise ControlChanged more than
                // once.
                if (c.GetType().Name.CompareTo("ComboBox") == 0)
                {
                    ((ComboBox)c).SelectedIndexChanged += new EventHandler(this.Effect_CheckedChanged);
                    ((ComboBox)c).TextChanged += new EventHandler(this.Effect_CheckedChanged);
                }
                if (c.GetType().Name.CompareTo("TrackBar") == 0)
                {
                    ((TrackBar)c).ValueChanged += new EventHandler(this.Effect_CheckedChanged);
                }
                if (c.GetType().Name.CompareTo("NumericUpDown") == 0)
                {
                    ((NumericUpDown)c).ValueChanged += new EventHandler(this.Effect_CheckedChanged);
                    ((NumericUpDown)c).TextChanged += new EventHandler(this.Effect_CheckedChanged);
                }
                initControlsRecursive(c.Controls);
            }
        }


        [Category("Action")]
        [Description("Évènement déclenché lorsque des valeurs du contrôle changent.")]
        [Browsable(true)]
        public event ValidControlChangedHandler ControlChanged;

        public delegate void ValidControlChangedHandler(object sender, EventArgs e);

        [Category("Appearance")]
        [Description("Orientation")]
        public Orientation Orientation
        {
            get
            {
                return splImageEffects.Orientation;
            }
            set
            {                
                splImageEffects.Orientation = value;
                if (splImageEffects.Orientation == Orientation.Horizontal)
                {
                    // Stacked panels: the top panel gets the control's minimum height, 244 with
                    // the designer setting.
                    splImageEffects.SplitterDistance = MinimumSize.Height;
                }
                else
                {
                    // Side by side: the split sits at half the width, e.g. 337 wide gives 168.
                    splImageEffects.SplitterDistance = splImageEffects.Width / 2;
                }
            }
        }

        [Category("Appearance")]
        [Description("Border")]
        public BorderStyle SplitStyle
        {
            get
            {
                return splImageEffects.BorderStyle;
            }
            set
            {
                splImageEffects.BorderStyle = value;
            }
        }

        bool mb_changed; // true toute les valeurs du groupe ne sont pas à leur valeur par défaut.

        /// <summary>
        /// Set by any hooked edit and cleared by getImagesParams, so in practice it means changed
        /// since the last read.
        /// </summary>
        [Category("Appearance")]
        [Description("Changed")]
        public bool Changed
        {
            get
            {
                return mb_changed;
            }
            set
            {
                mb_changed = value;
            }
        }

        [Category("Appearance")]
        [Description("AutoCropEnabled")]
        public bool AutoCropSettingEnabled
        {
            get
            {
                return cuImageEffectsDefinition1.AutoCropSettingEnabled;
            }
            set
            {
                cuImageEffectsDefinition1.AutoCropSettingEnabled = value;
            }
        }

        void Effect_CheckedChanged(Object sender, EventArgs e)
        {
            mb_changed = true;
            // Raised with this control as sender, not the inner control that changed, and with the
            // inner event's arguments.
            if (ControlChanged != null) ControlChanged(this, e);
        }

        public CImageParams getImagesParams()
        {
            CImageParams imageParams;
            imageParams = new CImageParams();
            imageParams.imageParamsDefinition = cuImageEffectsDefinition1.getImageParamsDefinition();
            imageParams.imageParamsFilter = cuImageEffectsFilter1.getImageParamsFilter();
            // Reading the parameters counts as consuming the pending changes.
            mb_changed = false;
            return imageParams;
        }

        private void CUImageEffects_Resize( object sender, EventArgs e )
        {
            // Wider than tall puts the panels side by side, e.g. 337 by 282 selects Vertical; a
            // square control stacks them.
            if (this.Size.Width > this.Size.Height)
            {
                Orientation = Orientation.Vertical;
            }
            else
            {
                Orientation = Orientation.Horizontal;
            }
        }
    }
}
