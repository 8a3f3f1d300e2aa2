using System;

namespace ImageProcessorLib
{
    partial class CUImageEffectsDefinition
    {
        /// <summary> 
        /// Variable nécessaire au concepteur.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Nettoyage des ressources utilisées.
        /// </summary>
        /// <param name="disposing">true si les ressources managées doivent être supprimées ; sinon, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Code généré par le Concepteur de composants

        /// <summary> 
        /// Méthode requise pour la prise en charge du concepteur - ne modifiez pas 
        /// le contenu de cette méthode avec l'éditeur de code.
        /// </summary>
        private void InitializeComponent()
        {
            this.nudResize = new System.Windows.Forms.NumericUpDown();
            this.chkReduce = new System.Windows.Forms.CheckBox();
            this.cmbResize = new System.Windows.Forms.ComboBox();
            this.lblCropPlus = new System.Windows.Forms.Label();
            this.lblCropMoins = new System.Windows.Forms.Label();
            this.chkResize = new System.Windows.Forms.CheckBox();
            this.chkAutocrop = new System.Windows.Forms.CheckBox();
            this.lblRotate = new System.Windows.Forms.Label();
            this.cmbRotate = new System.Windows.Forms.ComboBox();
            this.chkHorizontal = new System.Windows.Forms.CheckBox();
            this.chkVertical = new System.Windows.Forms.CheckBox();
            this.trbAutocrop = new System.Windows.Forms.TrackBar();
            this.cmbResizeRef = new System.Windows.Forms.ComboBox();
            this.chkFreeImage = new System.Windows.Forms.CheckBox();
            this.chkCropMan = new System.Windows.Forms.CheckBox();
            this.cmbCropMan = new System.Windows.Forms.ComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.nudResize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trbAutocrop)).BeginInit();
            this.SuspendLayout();
            // 
            // nudResize
            // 
            this.nudResize.Location = new System.Drawing.Point( 27, 210 );
            this.nudResize.Maximum = new decimal( new int[] {
            2000,
            0,
            0,
            0} );
            this.nudResize.Minimum = new decimal( new int[] {
            10,
            0,
            0,
            0} );
            this.nudResize.Name = "nudResize";
            this.nudResize.Size = new System.Drawing.Size( 54, 20 );
            this.nudResize.TabIndex = 59;
            this.nudResize.Value = new decimal( new int[] {
            100,
            0,
            0,
            0} );
            // 
            // chkReduce
            // 
            this.chkReduce.AutoSize = true;
            this.chkReduce.Checked = true;
            this.chkReduce.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkReduce.Location = new System.Drawing.Point( 129, 212 );
            this.chkReduce.Name = "chkReduce";
            this.chkReduce.Size = new System.Drawing.Size( 15, 14 );
            this.chkReduce.TabIndex = 58;
            this.chkReduce.UseVisualStyleBackColor = true;
            // 
            // cmbResize
            // 
            this.cmbResize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbResize.FormattingEnabled = true;
            this.cmbResize.Items.AddRange( new object[] {
            "%",
            "H",
            "L",
            "LL",
            "HL"} );
            this.cmbResize.Location = new System.Drawing.Point( 86, 209 );
            this.cmbResize.Name = "cmbResize";
            this.cmbResize.Size = new System.Drawing.Size( 37, 21 );
            this.cmbResize.TabIndex = 57;
            this.cmbResize.SelectedIndexChanged += new System.EventHandler( this.cmbResize_SelectedIndexChanged );
            // 
            // lblCropPlus
            // 
            this.lblCropPlus.AutoSize = true;
            this.lblCropPlus.Font = new System.Drawing.Font( "Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)) );
            this.lblCropPlus.Location = new System.Drawing.Point( 114, 116 );
            this.lblCropPlus.Name = "lblCropPlus";
            this.lblCropPlus.Size = new System.Drawing.Size( 14, 13 );
            this.lblCropPlus.TabIndex = 56;
            this.lblCropPlus.Text = "+";
            this.lblCropPlus.Click += new System.EventHandler( this.lblCropPlus_Click );
            // 
            // lblCropMoins
            // 
            this.lblCropMoins.AutoSize = true;
            this.lblCropMoins.Font = new System.Drawing.Font( "Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)) );
            this.lblCropMoins.Location = new System.Drawing.Point( 20, 116 );
            this.lblCropMoins.Name = "lblCropMoins";
            this.lblCropMoins.Size = new System.Drawing.Size( 11, 13 );
            this.lblCropMoins.TabIndex = 55;
            this.lblCropMoins.Text = "-";
            this.lblCropMoins.Click += new System.EventHandler( this.lblCropMoins_Click );
            // 
            // chkResize
            // 
            this.chkResize.AutoSize = true;
            this.chkResize.Location = new System.Drawing.Point( 6, 187 );
            this.chkResize.Name = "chkResize";
            this.chkResize.Size = new System.Drawing.Size( 102, 17 );
            this.chkResize.TabIndex = 53;
            this.chkResize.Text = "Redimensionner";
            this.chkResize.UseVisualStyleBackColor = true;
            this.chkResize.CheckedChanged += new System.EventHandler( this.chk_CheckedChanged );
            // 
            // chkAutocrop
            // 
            this.chkAutocrop.AutoSize = true;
            this.chkAutocrop.Location = new System.Drawing.Point( 6, 96 );
            this.chkAutocrop.Name = "chkAutocrop";
            this.chkAutocrop.Size = new System.Drawing.Size( 121, 17 );
            this.chkAutocrop.TabIndex = 52;
            this.chkAutocrop.Text = "Rogner les contours";
            this.chkAutocrop.UseVisualStyleBackColor = true;
            this.chkAutocrop.CheckedChanged += new System.EventHandler( this.chk_CheckedChanged );
            // 
            // lblRotate
            // 
            this.lblRotate.AutoSize = true;
            this.lblRotate.Location = new System.Drawing.Point( 3, 64 );
            this.lblRotate.Name = "lblRotate";
            this.lblRotate.Size = new System.Drawing.Size( 53, 13 );
            this.lblRotate.TabIndex = 51;
            this.lblRotate.Text = "Rotation :";
            // 
            // cmbRotate
            // 
            this.cmbRotate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbRotate.FormattingEnabled = true;
            this.cmbRotate.Items.AddRange( new object[] {
            "-90",
            "0",
            "90",
            "180"} );
            this.cmbRotate.Location = new System.Drawing.Point( 64, 62 );
            this.cmbRotate.Name = "cmbRotate";
            this.cmbRotate.Size = new System.Drawing.Size( 50, 21 );
            this.cmbRotate.TabIndex = 50;
            // 
            // chkHorizontal
            // 
            this.chkHorizontal.AutoSize = true;
            this.chkHorizontal.Location = new System.Drawing.Point( 6, 32 );
            this.chkHorizontal.Name = "chkHorizontal";
            this.chkHorizontal.Size = new System.Drawing.Size( 102, 17 );
            this.chkHorizontal.TabIndex = 49;
            this.chkHorizontal.Text = "Mirroir horizontal";
            this.chkHorizontal.UseVisualStyleBackColor = true;
            // 
            // chkVertical
            // 
            this.chkVertical.AutoSize = true;
            this.chkVertical.Location = new System.Drawing.Point( 6, 6 );
            this.chkVertical.Name = "chkVertical";
            this.chkVertical.Size = new System.Drawing.Size( 91, 17 );
            this.chkVertical.TabIndex = 48;
            this.chkVertical.Text = "Mirroir vertical";
            this.chkVertical.UseVisualStyleBackColor = true;
            // 
            // trbAutocrop
            // 
            this.trbAutocrop.LargeChange = 3;
            this.trbAutocrop.Location = new System.Drawing.Point( 28, 114 );
            this.trbAutocrop.Maximum = 5;
            this.trbAutocrop.Name = "trbAutocrop";
            this.trbAutocrop.Size = new System.Drawing.Size( 91, 45 );
            this.trbAutocrop.TabIndex = 54;
            this.trbAutocrop.Value = 3;
            // 
            // cmbResizeRef
            // 
            this.cmbResizeRef.DropDownWidth = 47;
            this.cmbResizeRef.Enabled = false;
            this.cmbResizeRef.FormattingEnabled = true;
            this.cmbResizeRef.Items.AddRange( new object[] {
            "800",
            "1024",
            "1280",
            "1440",
            "1600",
            "1920",
            "2560"} );
            this.cmbResizeRef.Location = new System.Drawing.Point( 10, 210 );
            this.cmbResizeRef.Name = "cmbResizeRef";
            this.cmbResizeRef.Size = new System.Drawing.Size( 17, 21 );
            this.cmbResizeRef.TabIndex = 60;
            this.cmbResizeRef.SelectedIndexChanged += new System.EventHandler( this.cmbResizeRef_SelectedIndexChanged );
            // 
            // chkFreeImage
            // 
            this.chkFreeImage.AutoSize = true;
            this.chkFreeImage.Location = new System.Drawing.Point( 109, 187 );
            this.chkFreeImage.Name = "chkFreeImage";
            this.chkFreeImage.Size = new System.Drawing.Size( 35, 17 );
            this.chkFreeImage.TabIndex = 61;
            this.chkFreeImage.Text = "FI";
            this.chkFreeImage.UseVisualStyleBackColor = true;
            // 
            // chkCropMan
            // 
            this.chkCropMan.AutoSize = true;
            this.chkCropMan.Location = new System.Drawing.Point( 6, 152 );
            this.chkCropMan.Name = "chkCropMan";
            this.chkCropMan.Size = new System.Drawing.Size( 70, 17 );
            this.chkCropMan.TabIndex = 62;
            this.chkCropMan.Text = "Recadrer";
            this.chkCropMan.UseVisualStyleBackColor = true;
            this.chkCropMan.CheckedChanged += new System.EventHandler( this.chk_CheckedChanged );
            // 
            // cmbCropMan
            // 
            this.cmbCropMan.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCropMan.FormattingEnabled = true;
            this.cmbCropMan.Items.AddRange( new object[] {
            "16/9",
            "16/10",
            "3/2",
            "4/3",
            "1/1",
            "-"} );
            this.cmbCropMan.Location = new System.Drawing.Point( 82, 152 );
            this.cmbCropMan.Name = "cmbCropMan";
            this.cmbCropMan.Size = new System.Drawing.Size( 58, 21 );
            this.cmbCropMan.TabIndex = 63;
            // 
            // CUImageEffectsDefinition
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add( this.cmbCropMan );
            this.Controls.Add( this.chkCropMan );
            this.Controls.Add( this.chkFreeImage );
            this.Controls.Add( this.cmbResizeRef );
            this.Controls.Add( this.nudResize );
            this.Controls.Add( this.chkReduce );
            this.Controls.Add( this.cmbResize );
            this.Controls.Add( this.lblCropPlus );
            this.Controls.Add( this.lblCropMoins );
            this.Controls.Add( this.chkResize );
            this.Controls.Add( this.chkAutocrop );
            this.Controls.Add( this.lblRotate );
            this.Controls.Add( this.cmbRotate );
            this.Controls.Add( this.chkHorizontal );
            this.Controls.Add( this.chkVertical );
            this.Controls.Add( this.trbAutocrop );
            this.MinimumSize = new System.Drawing.Size( 160, 252 );
            this.Name = "CUImageEffectsDefinition";
            this.Size = new System.Drawing.Size( 160, 252 );
            ((System.ComponentModel.ISupportInitialize)(this.nudResize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trbAutocrop)).EndInit();
            this.ResumeLayout( false );
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.NumericUpDown nudResize;
        private System.Windows.Forms.CheckBox chkReduce;
        private System.Windows.Forms.ComboBox cmbResize;
        private System.Windows.Forms.Label lblCropPlus;
        private System.Windows.Forms.Label lblCropMoins;
        private System.Windows.Forms.CheckBox chkResize;
        private System.Windows.Forms.CheckBox chkAutocrop;
        private System.Windows.Forms.Label lblRotate;
        private System.Windows.Forms.ComboBox cmbRotate;
        private System.Windows.Forms.CheckBox chkHorizontal;
        private System.Windows.Forms.CheckBox chkVertical;
        private System.Windows.Forms.TrackBar trbAutocrop;
        private System.Windows.Forms.ComboBox cmbResizeRef;
        private System.Windows.Forms.CheckBox chkFreeImage;
        private System.Windows.Forms.CheckBox chkCropMan;
        private System.Windows.Forms.ComboBox cmbCropMan;
    }
}
