using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using ArchiveImageLib;

namespace AutoCropBD
{
    /// <summary>
    /// Fenêtre principale : la source, les effets, les réglages de sortie et le traitement
    /// </summary>
    partial class CMainForm : Form
    {
        /// <summary>
        /// Stays null until the first start, so Stop does nothing before then.
        /// </summary>
        CWorker m_oWorker = null;

        public CMainForm()
        {
            InitializeComponent();
            btnOpen.Text = CLanguage.GetLabel(CLanguage.eLanguageLabel.eOuvrir);
            // Les listes suivent l'ordre des énumérations eTypeOut, eFormatOut et Engine.
            cmbTypeOut.SelectedIndex = 0;
            cmbFormatOut.SelectedIndex = 0;
            cmbEngine.SelectedIndex = 0;
        }

        private void btnOpen_Click(object sender, EventArgs e)
        {
            // Mono's dialog matches the patterns with their case: they are given in lower case too.
            string sImage = CUtil.FORMAT_IMAGE + ";" + CUtil.FORMAT_IMAGE.ToLower();
            // The RAR pattern is offered only when CUtil.RarIsManaged() is true. PDF is always
            // listed.
            string sArchive = CUtil.FORMAT_ARCHIVE_ZIP + (CUtil.RarIsManaged() ? ";" + CUtil.FORMAT_ARCHIVE_RAR : "") + ";*.PDF";
            // Appends a lower-case copy of the archive patterns, as is done for images.
            sArchive += ";" + sArchive.ToLower();
            using (OpenFileDialog dlg = new OpenFileDialog())
            {
                dlg.Title = CLanguage.GetLabel(CLanguage.eLanguageLabel.eSelectImage);
                // The filter alternates label and pattern. The first pair, all compatible files,
                // is the default.
                dlg.Filter = CLanguage.GetLabel(CLanguage.eLanguageLabel.eCompatible) + "|" + sImage + ";" + sArchive
                    + "|" + CLanguage.GetLabel(CLanguage.eLanguageLabel.eImage) + "|" + sImage
                    + "|" + CLanguage.GetLabel(CLanguage.eLanguageLabel.eArchive) + "|" + sArchive
                    + "|" + CLanguage.GetLabel(CLanguage.eLanguageLabel.eTousLesFichiers) + "|*.*";
                if (dlg.ShowDialog(this) == DialogResult.OK) txtSource.Text = dlg.FileName;
            }
        }

        private void btnStart_Click(object sender, EventArgs e)
        {
            string sSource = txtSource.Text;
            // Either a file or a folder is accepted as the source.
            if (!File.Exists(sSource) && !Directory.Exists(sSource))
            {
                MessageBox.Show(this, CLanguage.GetLabel(CLanguage.eLanguageLabel.ePBimage) + sSource, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // ToUpper makes the extension test case-insensitive. Anything other than .PDF, folders
            // included, goes to CListFile.
            CProfil oProfil = new CProfil()
            {
                imageParams = cuImageEffects1.getImagesParams(),
                originalFile = sSource,
                pathDestination = txtDestination.Text,
                listImages = (Path.GetExtension(sSource).ToUpper() == ".PDF") ? new CPdfFile(sSource) : new CListFile(sSource),
                prefixe = txtPrefix.Text,
                suffixe = txtSuffix.Text,
                jpegQuality = (int)nudQuality.Value,
                typeOut = (CProfil.eTypeOut)cmbTypeOut.SelectedIndex,
                formatOut = (CProfil.eFormatOut)cmbFormatOut.SelectedIndex,
                engine = (ImageProcessorLib.CUtil.Engine)cmbEngine.SelectedIndex,
                keepOriginalDate = chkKeepDate.Checked
            };
            progressBar1.Value = 0;
            // The bar is sized to the image count before the worker starts. A BAR1_MAX report can
            // change it later.
            progressBar1.Maximum = oProfil.listImages.Count;
            // Stays disabled until the worker completes, so this button never starts a second run
            // alongside the first.
            btnStart.Enabled = false;
            m_oWorker = new CWorker();
            m_oWorker.Init(oProfil, worker_ProgressChanged, worker_RunWorkerCompleted);
            m_oWorker.Run();
        }

        private void btnStop_Click(object sender, EventArgs e)
        {
            if (m_oWorker != null) m_oWorker.stop();
        }

        /** mise à jour de l'IHM : le pourcentage porte le CWorker.eReportType **/
        private void worker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // ProgressPercentage carries the report type, not a percentage. UserState is text for
            // the TEXT cases, an int for the bar cases and a TaskbarStates for TASKBAR.
            switch ((CWorker.eReportType)e.ProgressPercentage)
            {
                case CWorker.eReportType.TEXT_APPEND:
                    txtLog.AppendText(e.UserState.ToString());
                    break;
                case CWorker.eReportType.TEXT:
                    txtLog.Text = e.UserState.ToString();
                    break;
                case CWorker.eReportType.TEXT_TITLE:
                    lblTitle.Text = e.UserState.ToString();
                    break;
                case CWorker.eReportType.TEXT_EXTIMATE:
                    lblEstimate.Text = e.UserState.ToString();
                    break;
                case CWorker.eReportType.BAR1_VAL:
                    // ProgressBar throws ArgumentOutOfRangeException for a value outside
                    // Minimum..Maximum. Reported values must stay within the bar, and so must the
                    // sum at BAR1_VAL_ADD.
                    progressBar1.Value = (int)e.UserState;
                    CTaskbarProgress.SetValue(Handle, progressBar1.Value, progressBar1.Maximum);
                    break;
                case CWorker.eReportType.BAR1_VAL_ADD:
                    progressBar1.Value += (int)e.UserState;
                    CTaskbarProgress.SetValue(Handle, progressBar1.Value, progressBar1.Maximum);
                    break;
                case CWorker.eReportType.BAR1_MAX:
                    progressBar1.Maximum = (int)e.UserState;
                    break;
                case CWorker.eReportType.TASKBAR:
                    CTaskbarProgress.SetState(Handle, (CTaskbarProgress.TaskbarStates)e.UserState);
                    break;
            }
        }

        private void worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            CTaskbarProgress.SetState(Handle, m_oWorker.result);
            if (e.Error != null)
                MessageBox.Show(this, CUtil.encodeException(e.Error), Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            // Re-enabled after an error as well.
            btnStart.Enabled = true;
        }
    }
}
