/*
 * Runs one profile's image batch on a BackgroundWorker. Init stores the profile and wires the
 * caller's progress and completion handlers, and it must be called before Run or stop, which use
 * the worker it creates. bgw1_DoWork calls AutoCropList, which crops each image, saves it either
 * into a folder beside the original or into a temporary folder, then zips that temporary folder
 * when an archive is requested. Progress goes out through sendReport as an eReportType code plus a
 * payload. m_bStop is the flag shared between stop and the loop, and result holds the final
 * outcome.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using ArchiveImageLib;

namespace AutoCropBD
{
    class CWorker
    {
        /// <summary>
        /// Built the same way as CUtil.DirTemp, so folders created under it pass the path check in
        /// CUtil.deleteDirectory.
        /// </summary>
        private String m_sNewDirTemp = Environment.GetEnvironmentVariable("Temp") + @"\" + Application.ProductName + @"\";
        private BackgroundWorker m_oBwProgress = null;

        /// <summary>
        /// Each value is sent as the progress percentage, so the progress handler tells messages
        /// apart by this number, not by an actual percentage.
        /// </summary>
        public enum eReportType
        {
            TEXT_APPEND,
            TEXT,
            TEXT_TITLE,
            TEXT_EXTIMATE,
            BAR1_VAL,
            BAR1_VAL_ADD,
            BAR1_MAX,
            TASKBAR
        }

        private CProfil m_oProfil = null;

        /// <summary>
        /// The loop checks this flag twice per image. bgw1_DoWork clears it at start and sets it
        /// again when the work ends.
        /// </summary>
        public bool m_bStop = false;

        public CTaskbarProgress.TaskbarStates result = CTaskbarProgress.TaskbarStates.NoProgress;

        /// <summary>
        /// The handlers given here are the ones that receive every sendReport call and the final
        /// completion.
        /// </summary>
        public void Init(CProfil pProfil, ProgressChangedEventHandler aProgressChangedEventHandler, RunWorkerCompletedEventHandler aRunWorkerCompletedEventHandler)
        {
            m_oBwProgress = new BackgroundWorker();
            m_oBwProgress.WorkerReportsProgress = true;
            m_oBwProgress.WorkerSupportsCancellation = true;
            m_oBwProgress.DoWork += new DoWorkEventHandler(bgw1_DoWork);
            m_oBwProgress.ProgressChanged += new ProgressChangedEventHandler(aProgressChangedEventHandler);
            m_oBwProgress.RunWorkerCompleted += new RunWorkerCompletedEventHandler(aRunWorkerCompletedEventHandler);
            m_oProfil = pProfil;
        }

        /// <summary>
        /// Returns true without doing anything when listImages is null. Returns false after showing
        /// a message box if any step throws.
        /// </summary>
        private bool AutoCropList()
        {
            String sDirTemp = "";
            long lFinalSize = 0;
            long lFinalSizeCur = 0;
            string lsData = "";
            try 
            {
                if (m_oProfil.listImages != null)
                {
                    System.Diagnostics.Stopwatch stopWatch = new System.Diagnostics.Stopwatch();
                    stopWatch.Start();
                    String sDirBase = "";

                    // création du repertoire de destination
                    if (m_oProfil.typeOut == CProfil.eTypeOut.DIR)
                    {
                        // originalFile may be a file or a folder; for a file, output goes in its
                        // parent folder.
                        String sDirOrig = File.Exists(m_oProfil.originalFile) ? Path.GetDirectoryName(m_oProfil.originalFile) : m_oProfil.originalFile;
                        sDirBase = sDirOrig;
                        // With an empty pathDestination, images are written straight into that
                        // folder. Otherwise "_" is appended until the name is unused, e.g. "crop",
                        // "crop_", "crop__".
                        if (m_oProfil.pathDestination.Length > 0)
                        {
                            String strDest = m_oProfil.pathDestination;
                            sDirBase = Path.Combine(sDirOrig, strDest);
                            while (Directory.Exists(sDirBase))
                            {
                                strDest += "_";
                                sDirBase = Path.Combine(sDirOrig, strDest);
                            }
                            Directory.CreateDirectory(sDirBase);
                        }
                    }
                    else
                    { // archive zip ou cbz

                        // Archive mode builds the images in a fresh temporary folder. sDirTemp
                        // remembers it so the finally block deletes it; in DIR mode sDirTemp stays
                        // "" and nothing is deleted.
                        sDirBase = Path.Combine(m_sNewDirTemp, m_oProfil.prefixe + Path.GetFileNameWithoutExtension(m_oProfil.originalFile) + m_oProfil.suffixe);
                        while (Directory.Exists(sDirBase)) sDirBase += "_";
                        Directory.CreateDirectory(sDirBase);
                        sDirTemp = sDirBase;
                    }

                    // Total source size, used by estimateSize to scale the output size seen so
                    // far.
                    long lSizeData = m_oProfil.listImages.Length;
                    // Source page of the file that TaskMozz writes, whose date it gets at the join.
                    string sSourceMozz = "";
                    // A task left by an earlier run is not this run's to join.
                    ImageProcessorLib.CUtil.TaskMozz = null;
                    for (int i = 0; i < m_oProfil.listImages.Count; i++)
                    {
                        lsData = "";
                        // Selecting the index makes Name, FullName and LengthImage refer to the
                        // current entry.
                        m_oProfil.listImages.Index = i;
                        sendReport(eReportType.BAR1_VAL_ADD, 1);
                        sendReport(eReportType.TEXT_TITLE, (i + 1) + " / " + m_oProfil.listImages.Count + Environment.NewLine + Environment.NewLine);

                        // création du nom du fichier destination
                        string sNameDest = m_oProfil.listImages.Name.Replace("/", @"\");
                        // Only the file name without extension is kept; saveImage adds the
                        // extension.
                        sNameDest = m_oProfil.prefixe + Path.GetFileNameWithoutExtension(sNameDest) + m_oProfil.suffixe;

                        /* chargement de l'image */
                        System.Drawing.Image img;
                        // For PDF lists a clone is processed, so the later Dispose acts on the
                        // copy rather than on the object the list returned.
                        if (m_oProfil.listImages is CPdfFile)
                            img = (System.Drawing.Image)m_oProfil.listImages.Image(i).Clone();
                        else
                            img = m_oProfil.listImages.Image(i);

                        /**** conserver les autres métadonnées de l'image ****/
                        // Read before ProcessImage, which may return a new image without the
                        // original metadata.
                        System.Drawing.Imaging.PropertyItem[] originalProperties = img.PropertyItems;

                        // traiter les contours blancs
                        img = ImageProcessorLib.ImageLibrary.ProcessImage(img, m_oProfil.imageParams, out lsData);

                        // The directory is created if it is missing before a pending compression
                        // task is joined and the image is saved.
                        string strFilenameForMozz = Path.Combine(sDirBase, sNameDest);
                        if (!Directory.Exists(Path.GetDirectoryName(strFilenameForMozz)))
                            Directory.CreateDirectory(Path.GetDirectoryName(strFilenameForMozz));
                        // A task left by the previous image must finish before this image is
                        // saved. sSourceMozz still holds the previous image's FullName here,
                        // because it is updated only after saving, so the date goes to the right
                        // output file.
                        if (ImageProcessorLib.CUtil.TaskMozz != null)
                        {
                            ImageProcessorLib.CUtil.TaskMozz.thread.Join();
                            if (m_oProfil.keepOriginalDate && File.Exists(ImageProcessorLib.CUtil.TaskMozz.filename))
                                ArchiveImageLib.CUtil.updateDateFile(sSourceMozz, ImageProcessorLib.CUtil.TaskMozz.filename);

                            sendReport(eReportType.TEXT_EXTIMATE, estimateSize(ImageProcessorLib.CUtil.TaskMozz.filename, ref lFinalSizeCur, lFinalSize, lSizeData));
                        }

                        // The stop check comes after the join, so a pending compression is never
                        // left running when the loop exits.
                        if (m_bStop) break;

                        // Puts back the metadata read before ProcessImage.
                        ImageProcessorLib.CUtil.SetProperties(originalProperties, ref img);

                        // enregistrer l'image dans le répertoire temporaire
                        string sName = "";
                        // AUTO and JPEG both pass the JPEG codec; AUTO differs only by the true
                        // flag.
                        if (m_oProfil.formatOut == CProfil.eFormatOut.PNG)
                            sName = ImageProcessorLib.CUtil.saveImage(img, sDirBase, sNameDest, m_oProfil.engine, (m_oProfil.formatOut == CProfil.eFormatOut.AUTO), ImageProcessorLib.CUtil.pngCodec, m_oProfil.jpegQuality);
                        else
                            sName = ImageProcessorLib.CUtil.saveImage(img, sDirBase, sNameDest, m_oProfil.engine, (m_oProfil.formatOut == CProfil.eFormatOut.AUTO), ImageProcessorLib.CUtil.jpegCodec, m_oProfil.jpegQuality);

                        img.Dispose();
                        sSourceMozz = m_oProfil.listImages.FullName;

                        // Source bytes processed so far. Example: 10 MB of sources, 2 MB processed
                        // and 1 MB written gives an estimate of 1 × 10 / 2 = 5 MB.
                        lFinalSize += m_oProfil.listImages.LengthImage(i);
                        // When MozUsed is set, the file may still be being written, so the
                        // estimate waits for the join above.
                        if (!ImageProcessorLib.CUtil.MozUsed)
                            sendReport(eReportType.TEXT_EXTIMATE, estimateSize(sName, ref lFinalSizeCur, lFinalSize, lSizeData));

                        //Update date file
                        // For mozjpeg soft, file date of orginal copied in crop file is done later
                        // because generally compression of image is very long
                        if (m_oProfil.keepOriginalDate && m_oProfil.engine != ImageProcessorLib.CUtil.Engine.MOZ && File.Exists(sName))
                                ArchiveImageLib.CUtil.updateDateFile(m_oProfil.listImages.FullName , sName);

                        if (m_bStop) break;
                    } // boucle for

                    // Joins the task for the last image, which no later iteration would wait for.
                    if (ImageProcessorLib.CUtil.TaskMozz != null)
                    {
                        ImageProcessorLib.CUtil.TaskMozz.thread.Join();
                        if (m_oProfil.keepOriginalDate && File.Exists(ImageProcessorLib.CUtil.TaskMozz.filename))
                            ArchiveImageLib.CUtil.updateDateFile(sSourceMozz, ImageProcessorLib.CUtil.TaskMozz.filename);
                    }

                    // Whole seconds only, because of integer division.
                    sendReport(eReportType.TEXT_APPEND, " ; " + stopWatch.ElapsedMilliseconds / 1000 + "s");

                    // créer l'archive
                    if (!m_bStop && (m_oProfil.typeOut != CProfil.eTypeOut.DIR))
                    {
                        ICSharpCode.SharpZipLib.Zip.ZipFile zip = null;
                        sendReport(eReportType.TASKBAR, CTaskbarProgress.TaskbarStates.Indeterminate);
                        sendReport(eReportType.TEXT_TITLE, "Création de l'archive...");
                        // créer le nom du fichier
                        string sNameTemp = Path.GetDirectoryName(m_oProfil.originalFile);
                        sNameTemp += @"\" + m_oProfil.prefixe + Path.GetFileNameWithoutExtension(m_oProfil.originalFile) + m_oProfil.suffixe;
                        //zip file already exist
                        while (File.Exists(sNameTemp + fileExtension())) sNameTemp += "_";
                        //create zip
                        zip = ICSharpCode.SharpZipLib.Zip.ZipFile.Create(sNameTemp + fileExtension());
                        zip.BeginUpdate();
                        String[] files = Directory.GetFiles(sDirBase, "*", System.IO.SearchOption.AllDirectories);
                        foreach (String fic in files)
                        {
                            // Entry names are paths relative to sDirBase; the +1 drops the
                            // separator that follows it.
                            zip.Add(fic, fic.Substring(sDirBase.Length + 1));
                        }
                        zip.CommitUpdate();
                        zip.Close();
                        // Reports the real archive size in Mo, replacing the running estimate.
                        sendReport(eReportType.TEXT_EXTIMATE, ((float)new FileInfo(sNameTemp + fileExtension()).Length / 1024 / 1024).ToString("0.# Mo"));

                    } // if (!m_bStop && (m_oProfil.typeOut != CProfil.eTypeOut.DIR))

                    sendReport(eReportType.TEXT_APPEND, " ; " + stopWatch.ElapsedMilliseconds / 1000 + "s");
                    stopWatch.Stop();
                    GC.Collect(); // release all memory
                }
            }
            catch (Exception ex)
            {
                // lsData carries ProcessImage's output for the failing image, and the title names
                // the current entry.
                MessageBox.Show(ex.Message + Environment.NewLine + Environment.NewLine + ex.StackTrace + Environment.NewLine + Environment.NewLine + lsData, m_oProfil.listImages.Name, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            } 
            finally 
			{
                // effacer le répertoire temporaire si besoin
                if (Directory.Exists(sDirTemp))
                {
                    // Waits 200 ms before deleting. If deletion fails, the folder goes to the
                    // recycle bin; an exception from MoveFileToRB would escape the finally block.
                    System.Threading.Thread.Sleep(200);
                    if (!CUtil.deleteDirectory(sDirTemp))
                    {
                        // problem when deleting temporary files
                        CUtil.MoveFileToRB(sDirTemp);
                    } 
                }
            }
            return true;
        }

        /** estimer la taille finale du fichier **/
        private string estimateSize(string aFileWitExtension, ref long pNewCurrentSize_IO, long aCurrentSize, long lTotalSize)
        {
            // Returns "?" for a missing file or when no source bytes have been counted, which also
            // avoids dividing by zero.
            string sResult = "?";
            if ((aFileWitExtension.Length > 0) && File.Exists(aFileWitExtension) && (aCurrentSize > 0))
            {
                // The running output total lives in the caller's variable and grows by one file
                // per call.
                pNewCurrentSize_IO += new System.IO.FileInfo(aFileWitExtension).Length;
                // facteur d'echelle entre aCurrentSize et lTotalSize
                long lEst = pNewCurrentSize_IO * lTotalSize / aCurrentSize;
                sResult = (lEst / 1024f / 1024f).ToString("0.# Mo");
            }

            return sResult;
        }
        private string fileExtension()
        {
            // Any typeOut other than CBZ gives ".zip"; this is only called in archive mode.
            return (m_oProfil.typeOut == CProfil.eTypeOut.CBZ) ? ".cbz" : ".zip";
        }

        /** démarrer le thread de traitement des images **/
        public void Run()
        {
            // RunWorkerAsync throws if the worker is already running.
            m_oBwProgress.RunWorkerAsync();
        }

        /* arrêter le thread de traitement des images */
        public void stop()
        {
            // Stopping does nothing when no run is active; otherwise the loop sees the flag at its
            // next check.
            if (m_oBwProgress.IsBusy)
            {
                m_bStop = true;
                sendReport(eReportType.TEXT_APPEND, Environment.NewLine + "STOP" + Environment.NewLine);
            }
        }

        /** mise à jour de l'IHM à partir du thread de traitement **/
        private void sendReport(eReportType pType, object pValue)
        {
            // The enum value becomes the progress percentage argument.
            m_oBwProgress.ReportProgress((int)pType, pValue);
        }



        /** appel du thread de traitement des images **/
        private void bgw1_DoWork(object sender, DoWorkEventArgs e)
        {
            bool bOK = false;
            // Clears any stop left from an earlier run before work begins.
            m_bStop = false;
            {
                bOK = AutoCropList();
                // A stop takes precedence, so a stopped run reports Paused even if it returned
                // true.
                if (m_bStop) result = CTaskbarProgress.TaskbarStates.Paused;
                else if (bOK) result = CTaskbarProgress.TaskbarStates.Normal;
                else result = CTaskbarProgress.TaskbarStates.Error;
            }
            // Marks the worker as finished so the flag reads true once the run ends.
            m_bStop = true;
        }



    }
}
