namespace AutoCropBD
{
    partial class CMainForm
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

        #region Code généré par le Concepteur Windows Form

        /// <summary>
        /// Méthode requise pour la prise en charge du concepteur - ne modifiez pas
        /// le contenu de cette méthode avec l'éditeur de code.
        /// </summary>
        private void InitializeComponent()
        {
            this.txtSource = new System.Windows.Forms.TextBox();
            this.btnOpen = new System.Windows.Forms.Button();
            this.cuImageEffects1 = new ImageProcessorLib.CUImageEffects();
            this.cmbTypeOut = new System.Windows.Forms.ComboBox();
            this.cmbFormatOut = new System.Windows.Forms.ComboBox();
            this.nudQuality = new System.Windows.Forms.NumericUpDown();
            this.cmbEngine = new System.Windows.Forms.ComboBox();
            this.txtDestination = new System.Windows.Forms.TextBox();
            this.txtPrefix = new System.Windows.Forms.TextBox();
            this.txtSuffix = new System.Windows.Forms.TextBox();
            this.chkKeepDate = new System.Windows.Forms.CheckBox();
            this.btnStart = new System.Windows.Forms.Button();
            this.btnStop = new System.Windows.Forms.Button();
            this.lblTitle = new System.Windows.Forms.Label();
            this.lblEstimate = new System.Windows.Forms.Label();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.txtLog = new System.Windows.Forms.TextBox();
            this.lblTypeOut = new System.Windows.Forms.Label();
            this.lblFormatOut = new System.Windows.Forms.Label();
            this.lblQuality = new System.Windows.Forms.Label();
            this.lblEngine = new System.Windows.Forms.Label();
            this.lblDestination = new System.Windows.Forms.Label();
            this.lblPrefix = new System.Windows.Forms.Label();
            this.lblSuffix = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.nudQuality)).BeginInit();
            this.SuspendLayout();
            // 
            // txtSource
            // 
            this.txtSource.Location = new System.Drawing.Point(12, 12);
            this.txtSource.Name = "txtSource";
            this.txtSource.Size = new System.Drawing.Size(498, 20);
            this.txtSource.TabIndex = 0;
            // 
            // btnOpen
            // 
            this.btnOpen.Location = new System.Drawing.Point(516, 10);
            this.btnOpen.Name = "btnOpen";
            this.btnOpen.Size = new System.Drawing.Size(92, 23);
            this.btnOpen.TabIndex = 1;
            this.btnOpen.Click += new System.EventHandler(this.btnOpen_Click);
            // 
            // cuImageEffects1
            // 
            this.cuImageEffects1.AutoCropSettingEnabled = true;
            this.cuImageEffects1.Location = new System.Drawing.Point(12, 41);
            this.cuImageEffects1.Name = "cuImageEffects1";
            this.cuImageEffects1.Size = new System.Drawing.Size(380, 300);
            this.cuImageEffects1.TabIndex = 2;
            // 
            // cmbTypeOut
            // 
            this.cmbTypeOut.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTypeOut.Items.AddRange(new object[] {
            "DIR",
            "CBZ",
            "ZIP"});
            this.cmbTypeOut.Location = new System.Drawing.Point(480, 38);
            this.cmbTypeOut.Name = "cmbTypeOut";
            this.cmbTypeOut.Size = new System.Drawing.Size(128, 21);
            this.cmbTypeOut.TabIndex = 3;
            // 
            // cmbFormatOut
            // 
            this.cmbFormatOut.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFormatOut.Items.AddRange(new object[] {
            "JPEG",
            "PNG",
            "AUTO"});
            this.cmbFormatOut.Location = new System.Drawing.Point(480, 65);
            this.cmbFormatOut.Name = "cmbFormatOut";
            this.cmbFormatOut.Size = new System.Drawing.Size(128, 21);
            this.cmbFormatOut.TabIndex = 4;
            // 
            // nudQuality
            // 
            this.nudQuality.Value = new decimal(new int[] {
            90,
            0,
            0,
            0});
            this.nudQuality.Location = new System.Drawing.Point(480, 93);
            this.nudQuality.Name = "nudQuality";
            this.nudQuality.Size = new System.Drawing.Size(60, 20);
            this.nudQuality.TabIndex = 5;
            // 
            // cmbEngine
            // 
            this.cmbEngine.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbEngine.Items.AddRange(new object[] {
            "NET",
            "MOZ"});
            this.cmbEngine.Location = new System.Drawing.Point(480, 119);
            this.cmbEngine.Name = "cmbEngine";
            this.cmbEngine.Size = new System.Drawing.Size(128, 21);
            this.cmbEngine.TabIndex = 6;
            // 
            // txtDestination
            // 
            this.txtDestination.Text = "crop";
            this.txtDestination.Location = new System.Drawing.Point(480, 146);
            this.txtDestination.Name = "txtDestination";
            this.txtDestination.Size = new System.Drawing.Size(128, 20);
            this.txtDestination.TabIndex = 7;
            // 
            // txtPrefix
            // 
            this.txtPrefix.Location = new System.Drawing.Point(480, 173);
            this.txtPrefix.Name = "txtPrefix";
            this.txtPrefix.Size = new System.Drawing.Size(128, 20);
            this.txtPrefix.TabIndex = 8;
            // 
            // txtSuffix
            // 
            this.txtSuffix.Location = new System.Drawing.Point(480, 200);
            this.txtSuffix.Name = "txtSuffix";
            this.txtSuffix.Size = new System.Drawing.Size(128, 20);
            this.txtSuffix.TabIndex = 9;
            // 
            // chkKeepDate
            // 
            this.chkKeepDate.Checked = true;
            this.chkKeepDate.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkKeepDate.Text = "Garder la date d'origine";
            this.chkKeepDate.Location = new System.Drawing.Point(404, 228);
            this.chkKeepDate.Name = "chkKeepDate";
            this.chkKeepDate.Size = new System.Drawing.Size(204, 17);
            this.chkKeepDate.TabIndex = 10;
            // 
            // btnStart
            // 
            this.btnStart.Text = "Démarrer";
            this.btnStart.Location = new System.Drawing.Point(404, 262);
            this.btnStart.Name = "btnStart";
            this.btnStart.Size = new System.Drawing.Size(100, 28);
            this.btnStart.TabIndex = 11;
            this.btnStart.Click += new System.EventHandler(this.btnStart_Click);
            // 
            // btnStop
            // 
            this.btnStop.Text = "Arrêter";
            this.btnStop.Location = new System.Drawing.Point(508, 262);
            this.btnStop.Name = "btnStop";
            this.btnStop.Size = new System.Drawing.Size(100, 28);
            this.btnStop.TabIndex = 12;
            this.btnStop.Click += new System.EventHandler(this.btnStop_Click);
            // 
            // lblTitle
            // 
            this.lblTitle.Location = new System.Drawing.Point(12, 350);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(300, 30);
            this.lblTitle.TabIndex = 13;
            // 
            // lblEstimate
            // 
            this.lblEstimate.Location = new System.Drawing.Point(480, 350);
            this.lblEstimate.Name = "lblEstimate";
            this.lblEstimate.Size = new System.Drawing.Size(128, 13);
            this.lblEstimate.TabIndex = 14;
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(12, 382);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(596, 20);
            this.progressBar1.TabIndex = 15;
            // 
            // txtLog
            // 
            this.txtLog.Multiline = true;
            this.txtLog.ReadOnly = true;
            this.txtLog.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtLog.Location = new System.Drawing.Point(12, 410);
            this.txtLog.Name = "txtLog";
            this.txtLog.Size = new System.Drawing.Size(596, 90);
            this.txtLog.TabIndex = 16;
            // 
            // lblTypeOut
            // 
            this.lblTypeOut.Text = "Sortie";
            this.lblTypeOut.Location = new System.Drawing.Point(404, 44);
            this.lblTypeOut.Name = "lblTypeOut";
            this.lblTypeOut.Size = new System.Drawing.Size(70, 13);
            this.lblTypeOut.TabIndex = 17;
            // 
            // lblFormatOut
            // 
            this.lblFormatOut.Text = "Format";
            this.lblFormatOut.Location = new System.Drawing.Point(404, 71);
            this.lblFormatOut.Name = "lblFormatOut";
            this.lblFormatOut.Size = new System.Drawing.Size(70, 13);
            this.lblFormatOut.TabIndex = 18;
            // 
            // lblQuality
            // 
            this.lblQuality.Text = "Qualité jpeg";
            this.lblQuality.Location = new System.Drawing.Point(404, 98);
            this.lblQuality.Name = "lblQuality";
            this.lblQuality.Size = new System.Drawing.Size(70, 13);
            this.lblQuality.TabIndex = 19;
            // 
            // lblEngine
            // 
            this.lblEngine.Text = "Moteur";
            this.lblEngine.Location = new System.Drawing.Point(404, 125);
            this.lblEngine.Name = "lblEngine";
            this.lblEngine.Size = new System.Drawing.Size(70, 13);
            this.lblEngine.TabIndex = 20;
            // 
            // lblDestination
            // 
            this.lblDestination.Text = "Dossier";
            this.lblDestination.Location = new System.Drawing.Point(404, 152);
            this.lblDestination.Name = "lblDestination";
            this.lblDestination.Size = new System.Drawing.Size(70, 13);
            this.lblDestination.TabIndex = 21;
            // 
            // lblPrefix
            // 
            this.lblPrefix.Text = "Préfixe";
            this.lblPrefix.Location = new System.Drawing.Point(404, 179);
            this.lblPrefix.Name = "lblPrefix";
            this.lblPrefix.Size = new System.Drawing.Size(70, 13);
            this.lblPrefix.TabIndex = 22;
            // 
            // lblSuffix
            // 
            this.lblSuffix.Text = "Suffixe";
            this.lblSuffix.Location = new System.Drawing.Point(404, 206);
            this.lblSuffix.Name = "lblSuffix";
            this.lblSuffix.Size = new System.Drawing.Size(70, 13);
            this.lblSuffix.TabIndex = 23;
            // 
            // CMainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(620, 512);
            this.Controls.Add(this.txtSource);
            this.Controls.Add(this.btnOpen);
            this.Controls.Add(this.cuImageEffects1);
            this.Controls.Add(this.cmbTypeOut);
            this.Controls.Add(this.cmbFormatOut);
            this.Controls.Add(this.nudQuality);
            this.Controls.Add(this.cmbEngine);
            this.Controls.Add(this.txtDestination);
            this.Controls.Add(this.txtPrefix);
            this.Controls.Add(this.txtSuffix);
            this.Controls.Add(this.chkKeepDate);
            this.Controls.Add(this.btnStart);
            this.Controls.Add(this.btnStop);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.lblEstimate);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.txtLog);
            this.Controls.Add(this.lblTypeOut);
            this.Controls.Add(this.lblFormatOut);
            this.Controls.Add(this.lblQuality);
            this.Controls.Add(this.lblEngine);
            this.Controls.Add(this.lblDestination);
            this.Controls.Add(this.lblPrefix);
            this.Controls.Add(this.lblSuffix);
            this.Name = "CMainForm";
            this.Text = "AutoCropBD";
            ((System.ComponentModel.ISupportInitialize)(this.nudQuality)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox txtSource;
        private System.Windows.Forms.Button btnOpen;
        private ImageProcessorLib.CUImageEffects cuImageEffects1;
        private System.Windows.Forms.ComboBox cmbTypeOut;
        private System.Windows.Forms.ComboBox cmbFormatOut;
        private System.Windows.Forms.NumericUpDown nudQuality;
        private System.Windows.Forms.ComboBox cmbEngine;
        private System.Windows.Forms.TextBox txtDestination;
        private System.Windows.Forms.TextBox txtPrefix;
        private System.Windows.Forms.TextBox txtSuffix;
        private System.Windows.Forms.CheckBox chkKeepDate;
        private System.Windows.Forms.Button btnStart;
        private System.Windows.Forms.Button btnStop;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Label lblEstimate;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.TextBox txtLog;
        private System.Windows.Forms.Label lblTypeOut;
        private System.Windows.Forms.Label lblFormatOut;
        private System.Windows.Forms.Label lblQuality;
        private System.Windows.Forms.Label lblEngine;
        private System.Windows.Forms.Label lblDestination;
        private System.Windows.Forms.Label lblPrefix;
        private System.Windows.Forms.Label lblSuffix;
    }
}
