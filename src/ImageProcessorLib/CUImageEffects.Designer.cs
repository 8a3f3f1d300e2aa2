using System;

namespace ImageProcessorLib
{
    partial class CUImageEffects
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
            this.components = new System.ComponentModel.Container();
            this.splImageEffects = new System.Windows.Forms.SplitContainer();
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            this.cuImageEffectsDefinition1 = new ImageProcessorLib.CUImageEffectsDefinition();
            this.cuImageEffectsFilter1 = new ImageProcessorLib.CUImageEffectsFilter();
            this.splImageEffects.Panel1.SuspendLayout();
            this.splImageEffects.Panel2.SuspendLayout();
            this.splImageEffects.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.SuspendLayout();
            // 
            // splImageEffects
            // 
            this.splImageEffects.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splImageEffects.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splImageEffects.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splImageEffects.Location = new System.Drawing.Point( 0, 0 );
            this.splImageEffects.Name = "splImageEffects";
            // 
            // splImageEffects.Panel1
            // 
            this.splImageEffects.Panel1.Controls.Add( this.cuImageEffectsDefinition1 );
            // 
            // splImageEffects.Panel2
            // 
            this.splImageEffects.Panel2.Controls.Add( this.cuImageEffectsFilter1 );
            this.splImageEffects.Size = new System.Drawing.Size( 337, 282 );
            this.splImageEffects.SplitterDistance = 167;
            this.splImageEffects.SplitterWidth = 1;
            this.splImageEffects.TabIndex = 0;
            // 
            // errorProvider1
            // 
            this.errorProvider1.ContainerControl = this;
            // 
            // cuImageEffectsDefinition1
            // 
            this.cuImageEffectsDefinition1.AutoCropSettingEnabled = false;
            this.cuImageEffectsDefinition1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cuImageEffectsDefinition1.Location = new System.Drawing.Point( 0, 0 );
            this.cuImageEffectsDefinition1.MinimumSize = new System.Drawing.Size( 160, 230 );
            this.cuImageEffectsDefinition1.Name = "cuImageEffectsDefinition1";
            this.cuImageEffectsDefinition1.Padding = new System.Windows.Forms.Padding( 3 );
            this.cuImageEffectsDefinition1.Size = new System.Drawing.Size( 165, 280 );
            this.cuImageEffectsDefinition1.TabIndex = 0;
            // 
            // cuImageEffectsFilter1
            // 
            this.cuImageEffectsFilter1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cuImageEffectsFilter1.Location = new System.Drawing.Point( 0, 0 );
            this.cuImageEffectsFilter1.MinimumSize = new System.Drawing.Size( 160, 240 );
            this.cuImageEffectsFilter1.Name = "cuImageEffectsFilter1";
            this.cuImageEffectsFilter1.Padding = new System.Windows.Forms.Padding( 3 );
            this.cuImageEffectsFilter1.Size = new System.Drawing.Size( 167, 280 );
            this.cuImageEffectsFilter1.TabIndex = 0;
            // 
            // CUImageEffects
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add( this.splImageEffects );
            this.MinimumSize = new System.Drawing.Size( 160, 244 );
            this.Name = "CUImageEffects";
            this.Size = new System.Drawing.Size( 337, 282 );
            this.Resize += new System.EventHandler( this.CUImageEffects_Resize );
            this.splImageEffects.Panel1.ResumeLayout( false );
            this.splImageEffects.Panel2.ResumeLayout( false );
            this.splImageEffects.ResumeLayout( false );
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.ResumeLayout( false );

        }

        #endregion
        private System.Windows.Forms.SplitContainer splImageEffects;
        private CUImageEffectsDefinition cuImageEffectsDefinition1;
        private CUImageEffectsFilter cuImageEffectsFilter1;
        private System.Windows.Forms.ErrorProvider errorProvider1;
    }
}
