namespace ImageProcessorLib
{
    partial class CUImageEffectsFilter
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.cmbLevelForce = new System.Windows.Forms.ComboBox();
            this.cmbLevelRef = new System.Windows.Forms.ComboBox();
            this.chkLevel = new System.Windows.Forms.CheckBox();
            this.chkSharpen = new System.Windows.Forms.CheckBox();
            this.chkArtefact = new System.Windows.Forms.CheckBox();
            this.nudLevel = new System.Windows.Forms.NumericUpDown();
            this.nudLevelRef = new System.Windows.Forms.NumericUpDown();
            this.trbArtRadius = new System.Windows.Forms.TrackBar();
            this.trbArtMaxDelta = new System.Windows.Forms.TrackBar();
            this.chkGamma = new System.Windows.Forms.CheckBox();
            this.trbGamma = new System.Windows.Forms.TrackBar();
            this.lblGammaValue = new System.Windows.Forms.Label();
            this.trbNoiseDEMaxDelta = new System.Windows.Forms.TrackBar();
            this.chkNoiseDE = new System.Windows.Forms.CheckBox();
            this.chkNoiseDERad = new System.Windows.Forms.CheckBox();
            this.chkNoise = new System.Windows.Forms.CheckBox();
            this.trbNoiseMaxDelta = new System.Windows.Forms.TrackBar();
            this.cmbNoiseDE = new System.Windows.Forms.ComboBox();
            this.chkLevelAuto = new System.Windows.Forms.CheckBox();
            this.chkLevelPlus = new System.Windows.Forms.CheckBox();
            this.chkArtFull = new System.Windows.Forms.CheckBox();
            this.nudArtPass = new System.Windows.Forms.NumericUpDown();
            this.chkUsed = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.nudLevel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudLevelRef)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trbArtRadius)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trbArtMaxDelta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trbGamma)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trbNoiseDEMaxDelta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trbNoiseMaxDelta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudArtPass)).BeginInit();
            this.SuspendLayout();
            // 
            // cmbLevelForce
            // 
            this.cmbLevelForce.DropDownWidth = 47;
            this.cmbLevelForce.FormattingEnabled = true;
            this.cmbLevelForce.Items.AddRange(new object[] {
            "224",
            "235",
            "245",
            "255"});
            this.cmbLevelForce.Location = new System.Drawing.Point(90, 27);
            this.cmbLevelForce.Name = "cmbLevelForce";
            this.cmbLevelForce.Size = new System.Drawing.Size(17, 21);
            this.cmbLevelForce.TabIndex = 49;
            this.cmbLevelForce.SelectedIndexChanged += new System.EventHandler(this.cmbLevelForce_SelectedIndexChanged);
            // 
            // cmbLevelRef
            // 
            this.cmbLevelRef.DropDownWidth = 47;
            this.cmbLevelRef.FormattingEnabled = true;
            this.cmbLevelRef.Items.AddRange(new object[] {
            "0",
            "10",
            "20",
            "30"});
            this.cmbLevelRef.Location = new System.Drawing.Point(22, 27);
            this.cmbLevelRef.Name = "cmbLevelRef";
            this.cmbLevelRef.Size = new System.Drawing.Size(17, 21);
            this.cmbLevelRef.TabIndex = 48;
            this.cmbLevelRef.SelectedIndexChanged += new System.EventHandler(this.cmbLevelRef_SelectedIndexChanged);
            // 
            // chkLevel
            // 
            this.chkLevel.AutoSize = true;
            this.chkLevel.Location = new System.Drawing.Point(6, 5);
            this.chkLevel.Name = "chkLevel";
            this.chkLevel.Size = new System.Drawing.Size(60, 17);
            this.chkLevel.TabIndex = 47;
            this.chkLevel.Text = "Niveau";
            this.chkLevel.UseVisualStyleBackColor = true;
            this.chkLevel.CheckedChanged += new System.EventHandler(this.chk_CheckedChanged);
            // 
            // chkSharpen
            // 
            this.chkSharpen.AutoSize = true;
            this.chkSharpen.Location = new System.Drawing.Point(6, 213);
            this.chkSharpen.Name = "chkSharpen";
            this.chkSharpen.Size = new System.Drawing.Size(61, 17);
            this.chkSharpen.TabIndex = 46;
            this.chkSharpen.Text = "Netteté";
            this.chkSharpen.ThreeState = true;
            this.chkSharpen.UseVisualStyleBackColor = true;
            // 
            // chkArtefact
            // 
            this.chkArtefact.AutoSize = true;
            this.chkArtefact.Location = new System.Drawing.Point(6, 94);
            this.chkArtefact.Name = "chkArtefact";
            this.chkArtefact.Size = new System.Drawing.Size(88, 17);
            this.chkArtefact.TabIndex = 45;
            this.chkArtefact.Text = "Jpeg artefact";
            this.chkArtefact.UseVisualStyleBackColor = true;
            this.chkArtefact.CheckedChanged += new System.EventHandler(this.chk_CheckedChanged);
            // 
            // nudLevel
            // 
            this.nudLevel.Location = new System.Drawing.Point(107, 27);
            this.nudLevel.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.nudLevel.Minimum = new decimal(new int[] {
            128,
            0,
            0,
            0});
            this.nudLevel.Name = "nudLevel";
            this.nudLevel.Size = new System.Drawing.Size(42, 20);
            this.nudLevel.TabIndex = 50;
            this.nudLevel.Value = new decimal(new int[] {
            128,
            0,
            0,
            0});
            // 
            // nudLevelRef
            // 
            this.nudLevelRef.Location = new System.Drawing.Point(39, 27);
            this.nudLevelRef.Maximum = new decimal(new int[] {
            128,
            0,
            0,
            0});
            this.nudLevelRef.Name = "nudLevelRef";
            this.nudLevelRef.Size = new System.Drawing.Size(42, 20);
            this.nudLevelRef.TabIndex = 51;
            // 
            // trbArtRadius
            // 
            this.trbArtRadius.LargeChange = 3;
            this.trbArtRadius.Location = new System.Drawing.Point(57, 115);
            this.trbArtRadius.Maximum = 2;
            this.trbArtRadius.Name = "trbArtRadius";
            this.trbArtRadius.Size = new System.Drawing.Size(44, 45);
            this.trbArtRadius.TabIndex = 52;
            // 
            // trbArtMaxDelta
            // 
            this.trbArtMaxDelta.LargeChange = 3;
            this.trbArtMaxDelta.Location = new System.Drawing.Point(94, 115);
            this.trbArtMaxDelta.Maximum = 5;
            this.trbArtMaxDelta.Name = "trbArtMaxDelta";
            this.trbArtMaxDelta.Size = new System.Drawing.Size(65, 45);
            this.trbArtMaxDelta.TabIndex = 53;
            this.trbArtMaxDelta.Value = 2;
            // 
            // chkGamma
            // 
            this.chkGamma.AutoSize = true;
            this.chkGamma.Location = new System.Drawing.Point(6, 241);
            this.chkGamma.Name = "chkGamma";
            this.chkGamma.Size = new System.Drawing.Size(62, 17);
            this.chkGamma.TabIndex = 54;
            this.chkGamma.Text = "Gamma";
            this.chkGamma.UseVisualStyleBackColor = true;
            this.chkGamma.CheckedChanged += new System.EventHandler(this.chk_CheckedChanged);
            // 
            // trbGamma
            // 
            this.trbGamma.LargeChange = 3;
            this.trbGamma.Location = new System.Drawing.Point(81, 241);
            this.trbGamma.Maximum = 4;
            this.trbGamma.Minimum = -4;
            this.trbGamma.Name = "trbGamma";
            this.trbGamma.Size = new System.Drawing.Size(78, 45);
            this.trbGamma.TabIndex = 55;
            this.trbGamma.Scroll += new System.EventHandler(this.trbGamma_Scroll);
            // 
            // lblGammaValue
            // 
            this.lblGammaValue.AutoSize = true;
            this.lblGammaValue.Location = new System.Drawing.Point(146, 242);
            this.lblGammaValue.Name = "lblGammaValue";
            this.lblGammaValue.Size = new System.Drawing.Size(13, 13);
            this.lblGammaValue.TabIndex = 56;
            this.lblGammaValue.Text = "1";
            // 
            // trbNoiseDEMaxDelta
            // 
            this.trbNoiseDEMaxDelta.LargeChange = 3;
            this.trbNoiseDEMaxDelta.Location = new System.Drawing.Point(94, 178);
            this.trbNoiseDEMaxDelta.Maximum = 5;
            this.trbNoiseDEMaxDelta.Name = "trbNoiseDEMaxDelta";
            this.trbNoiseDEMaxDelta.Size = new System.Drawing.Size(65, 45);
            this.trbNoiseDEMaxDelta.TabIndex = 58;
            this.trbNoiseDEMaxDelta.Value = 1;
            // 
            // chkNoiseDE
            // 
            this.chkNoiseDE.AutoSize = true;
            this.chkNoiseDE.Location = new System.Drawing.Point(6, 155);
            this.chkNoiseDE.Name = "chkNoiseDE";
            this.chkNoiseDE.Size = new System.Drawing.Size(88, 17);
            this.chkNoiseDE.TabIndex = 57;
            this.chkNoiseDE.Text = "Delate Erode";
            this.chkNoiseDE.UseVisualStyleBackColor = true;
            this.chkNoiseDE.CheckedChanged += new System.EventHandler(this.chk_CheckedChanged);
            // 
            // chkNoiseDERad
            // 
            this.chkNoiseDERad.AutoSize = true;
            this.chkNoiseDERad.Checked = true;
            this.chkNoiseDERad.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkNoiseDERad.Location = new System.Drawing.Point(135, 156);
            this.chkNoiseDERad.Name = "chkNoiseDERad";
            this.chkNoiseDERad.Size = new System.Drawing.Size(15, 14);
            this.chkNoiseDERad.TabIndex = 59;
            this.chkNoiseDERad.UseVisualStyleBackColor = true;
            // 
            // chkNoise
            // 
            this.chkNoise.AutoSize = true;
            this.chkNoise.Location = new System.Drawing.Point(6, 59);
            this.chkNoise.Name = "chkNoise";
            this.chkNoise.Size = new System.Drawing.Size(47, 17);
            this.chkNoise.TabIndex = 60;
            this.chkNoise.Text = "Bruit";
            this.chkNoise.UseVisualStyleBackColor = true;
            this.chkNoise.CheckedChanged += new System.EventHandler(this.chk_CheckedChanged);
            // 
            // trbNoiseMaxDelta
            // 
            this.trbNoiseMaxDelta.LargeChange = 3;
            this.trbNoiseMaxDelta.Location = new System.Drawing.Point(94, 59);
            this.trbNoiseMaxDelta.Maximum = 5;
            this.trbNoiseMaxDelta.Name = "trbNoiseMaxDelta";
            this.trbNoiseMaxDelta.Size = new System.Drawing.Size(65, 45);
            this.trbNoiseMaxDelta.TabIndex = 61;
            this.trbNoiseMaxDelta.Value = 1;
            // 
            // cmbNoiseDE
            // 
            this.cmbNoiseDE.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbNoiseDE.FormattingEnabled = true;
            this.cmbNoiseDE.Items.AddRange(new object[] {
            "D",
            "DE",
            "DDEE",
            "EEDD",
            "ED",
            "E",
            "N",
            "NN",
            "X"});
            this.cmbNoiseDE.Location = new System.Drawing.Point(25, 177);
            this.cmbNoiseDE.Name = "cmbNoiseDE";
            this.cmbNoiseDE.Size = new System.Drawing.Size(55, 21);
            this.cmbNoiseDE.TabIndex = 62;
            // 
            // chkLevelAuto
            // 
            this.chkLevelAuto.AutoSize = true;
            this.chkLevelAuto.Checked = true;
            this.chkLevelAuto.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkLevelAuto.Location = new System.Drawing.Point(70, 5);
            this.chkLevelAuto.Name = "chkLevelAuto";
            this.chkLevelAuto.Size = new System.Drawing.Size(48, 17);
            this.chkLevelAuto.TabIndex = 63;
            this.chkLevelAuto.Text = "Auto";
            this.chkLevelAuto.UseVisualStyleBackColor = true;
            this.chkLevelAuto.CheckedChanged += new System.EventHandler(this.chk_CheckedChanged);
            // 
            // chkLevelPlus
            // 
            this.chkLevelPlus.AutoSize = true;
            this.chkLevelPlus.Location = new System.Drawing.Point(118, 5);
            this.chkLevelPlus.Name = "chkLevelPlus";
            this.chkLevelPlus.Size = new System.Drawing.Size(46, 17);
            this.chkLevelPlus.TabIndex = 64;
            this.chkLevelPlus.Text = "Plus";
            this.chkLevelPlus.UseVisualStyleBackColor = true;
            // 
            // chkArtFull
            // 
            this.chkArtFull.AutoSize = true;
            this.chkArtFull.Location = new System.Drawing.Point(135, 95);
            this.chkArtFull.Name = "chkArtFull";
            this.chkArtFull.Size = new System.Drawing.Size(15, 14);
            this.chkArtFull.TabIndex = 65;
            this.chkArtFull.UseVisualStyleBackColor = true;
            // 
            // nudArtPass
            // 
            this.nudArtPass.Location = new System.Drawing.Point(23, 116);
            this.nudArtPass.Maximum = new decimal(new int[] {
            4,
            0,
            0,
            0});
            this.nudArtPass.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudArtPass.Name = "nudArtPass";
            this.nudArtPass.Size = new System.Drawing.Size(33, 20);
            this.nudArtPass.TabIndex = 66;
            this.nudArtPass.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // chkUsed
            // 
            this.chkUsed.AutoSize = true;
            this.chkUsed.Location = new System.Drawing.Point(88, 213);
            this.chkUsed.Name = "chkUsed";
            this.chkUsed.Size = new System.Drawing.Size(45, 17);
            this.chkUsed.TabIndex = 67;
            this.chkUsed.Text = "Usé";
            this.chkUsed.UseVisualStyleBackColor = true;
            // 
            // CUImageEffectsFilter
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.chkUsed);
            this.Controls.Add(this.nudArtPass);
            this.Controls.Add(this.chkArtFull);
            this.Controls.Add(this.chkLevelPlus);
            this.Controls.Add(this.chkLevelAuto);
            this.Controls.Add(this.cmbNoiseDE);
            this.Controls.Add(this.chkNoiseDE);
            this.Controls.Add(this.chkNoise);
            this.Controls.Add(this.chkNoiseDERad);
            this.Controls.Add(this.lblGammaValue);
            this.Controls.Add(this.trbGamma);
            this.Controls.Add(this.chkGamma);
            this.Controls.Add(this.chkSharpen);
            this.Controls.Add(this.trbArtMaxDelta);
            this.Controls.Add(this.trbArtRadius);
            this.Controls.Add(this.nudLevelRef);
            this.Controls.Add(this.nudLevel);
            this.Controls.Add(this.cmbLevelForce);
            this.Controls.Add(this.cmbLevelRef);
            this.Controls.Add(this.chkLevel);
            this.Controls.Add(this.chkArtefact);
            this.Controls.Add(this.trbNoiseMaxDelta);
            this.Controls.Add(this.trbNoiseDEMaxDelta);
            this.MinimumSize = new System.Drawing.Size(160, 252);
            this.Name = "CUImageEffectsFilter";
            this.Size = new System.Drawing.Size(187, 279);
            ((System.ComponentModel.ISupportInitialize)(this.nudLevel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudLevelRef)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trbArtRadius)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trbArtMaxDelta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trbGamma)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trbNoiseDEMaxDelta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trbNoiseMaxDelta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudArtPass)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ComboBox cmbLevelForce;
        private System.Windows.Forms.ComboBox cmbLevelRef;
        private System.Windows.Forms.CheckBox chkLevel;
        private System.Windows.Forms.CheckBox chkSharpen;
        private System.Windows.Forms.CheckBox chkArtefact;
        private System.Windows.Forms.NumericUpDown nudLevel;
        private System.Windows.Forms.NumericUpDown nudLevelRef;
        private System.Windows.Forms.TrackBar trbArtRadius;
        private System.Windows.Forms.TrackBar trbArtMaxDelta;
        private System.Windows.Forms.CheckBox chkGamma;
        private System.Windows.Forms.TrackBar trbGamma;
        private System.Windows.Forms.Label lblGammaValue;
        private System.Windows.Forms.TrackBar trbNoiseDEMaxDelta;
        private System.Windows.Forms.CheckBox chkNoiseDE;
        private System.Windows.Forms.CheckBox chkNoiseDERad;
        private System.Windows.Forms.CheckBox chkNoise;
        private System.Windows.Forms.TrackBar trbNoiseMaxDelta;
        private System.Windows.Forms.ComboBox cmbNoiseDE;
        private System.Windows.Forms.CheckBox chkLevelAuto;
        private System.Windows.Forms.CheckBox chkLevelPlus;
        private System.Windows.Forms.CheckBox chkArtFull;
        private System.Windows.Forms.NumericUpDown nudArtPass;
        private System.Windows.Forms.CheckBox chkUsed;
    }
}
