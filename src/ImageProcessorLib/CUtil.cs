using System;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace ImageProcessorLib
{
    /// <summary>
    /// Utilitaires de la bibliothèque : FreeImage, formats et enregistrement des pages
    /// </summary>
    public static class CUtil
    {
        #region variables
        /// <summary>
        /// Localisation de l'exé MozJpeg
        /// </summary>
        internal static string Mozjpeg = Path.Combine(Application.StartupPath, "cjpeg.exe");
        /// <summary>
        /// Moteurs d'enregistrement : NET encode avec System.Drawing, MOZ en tâche de fond, le jpeg avec mozjpeg
        /// </summary>
        public enum Engine { NET, MOZ };
        /// <summary>
        /// Enregistrement MOZ en cours : le thread et le fichier qu'il écrit (complet après Join)
        /// </summary>
        public class CTaskMozz
        {
            public Thread thread;
            public string filename;
        }
        public static CTaskMozz TaskMozz = null;
        /// <summary>
        /// Vrai si le dernier saveImage a laissé sa page au thread de TaskMozz
        /// </summary>
        public static bool MozUsed = false;
        public static ImageCodecInfo jpegCodec = ImageCodecInfo.GetImageEncoders().First(c => c.FormatID == ImageFormat.Jpeg.Guid);
        public static ImageCodecInfo pngCodec = ImageCodecInfo.GetImageEncoders().First(c => c.FormatID == ImageFormat.Png.Guid);
        #endregion
        #region methods
        /// <summary>
        /// Indique si la bibliothèque FreeImage répond
        /// </summary>
        public static bool FreeImageAvailable
        {
            get
            {
                try
                {
                    NativeMethods.FreeImage_GetVersion();
                    return true;
                }
                catch
                {
                    return false;
                }
            }
        }
        /// <summary>
        /// Enregistre l'image dans pDir sous pName + ".jpg" ou ".png" selon le codec ; pAuto
        /// (compression max) l'encode aussi dans l'autre format et ne garde que le plus petit.
        /// Avec MOZ, la page est enregistrée sur TaskMozz à partir d'une copie de l'image : le jpeg
        /// par mozjpeg, le png par System.Drawing.
        /// </summary>
        /// <returns>chemin du fichier écrit (avec MOZ : celui du fichier en cours)</returns>
        public static string saveImage(Image pImage, string pDir, string pName, Engine pEngine, bool pAuto, ImageCodecInfo pCodec, int pQuality)
        {
            string sJpeg = Path.Combine(pDir, pName + ".jpg");
            string sPng = Path.Combine(pDir, pName + ".png");
            string sFile = (pCodec == pngCodec) ? sPng : sJpeg;
            MozUsed = (pEngine == Engine.MOZ);
            TaskMozz = null;
            if (MozUsed)
            {
                Image oCopy = (Image)pImage.Clone();
                CTaskMozz oTask = new CTaskMozz() { filename = sFile };
                oTask.thread = new Thread(() =>
                {
                    if (pCodec == pngCodec)
                        saveImageNet(oCopy, sPng, pngCodec, pQuality);
                    else
                        SaveImageMozjpeg(oCopy, sJpeg, pQuality);
                    if (pAuto)
                    {
                        saveImageNet(oCopy, sPng, pngCodec, pQuality);
                        oTask.filename = keepSmaller(sJpeg, sPng);
                    }
                    oCopy.Dispose();
                });
                TaskMozz = oTask;
                oTask.thread.Start();
                return sFile;
            }
            saveImageNet(pImage, sFile, pCodec, pQuality);
            if (pAuto)
            {
                saveImageNet(pImage, sPng, pngCodec, pQuality);
                sFile = keepSmaller(sJpeg, sPng);
            }
            return sFile;
        }
        /// <summary>
        /// Encode avec System.Drawing ; par un flux, car libgdiplus n'ouvre pas les chemins à '\'
        /// </summary>
        static void saveImageNet(Image pImage, string pFile, ImageCodecInfo pCodec, int pQuality)
        {
            EncoderParameters oParams = new EncoderParameters(1);
            oParams.Param[0] = new EncoderParameter(System.Drawing.Imaging.Encoder.Quality, (long)pQuality);
            using (FileStream fs = new FileStream(pFile, FileMode.Create))
                pImage.Save(fs, pCodec, (pCodec == jpegCodec) ? oParams : null);
        }
        /// <summary>
        /// Garde le plus petit des deux fichiers, efface l'autre
        /// </summary>
        static string keepSmaller(string pFile1, string pFile2)
        {
            bool bFirst = File.Exists(pFile1) && new FileInfo(pFile1).Length <= new FileInfo(pFile2).Length;
            File.Delete(bFirst ? pFile2 : pFile1);
            return bFirst ? pFile1 : pFile2;
        }
        /// <summary>
        /// Recopie les métadonnées (EXIF...) de la page d'origine sur la page traitée
        /// </summary>
        public static void SetProperties(PropertyItem[] pProperties, ref Image pImage)
        {
            foreach (PropertyItem oItem in pProperties)
            {
                // libgdiplus refuses items on a bitmap made in memory; the page is saved without
                // them.
                try { pImage.SetPropertyItem(oItem); }
                catch (Exception) { }
            }
        }
        /// <summary>
        /// Change the Pixel format from the BitMap
        /// </summary>
        /// <param name="inputImage">image source</param>
        /// <param name="newFormat">format de pixel voulu</param>
        /// <returns>nouvelle image au format demandé</returns>
        internal static Bitmap ChangePixelFormat(Bitmap inputImage, PixelFormat newFormat)
        {
            // Create a new destination Bitmap with the desired pixel format
            Bitmap convertedImage = new Bitmap(inputImage.Width, inputImage.Height, newFormat);

            // Use Graphics to copy and convert the image
            using (Graphics g = Graphics.FromImage(convertedImage))
            {
                // The image is drawn at (0,0) at its own resolution, so if the source DPI differs
                // from the target's, the copy may not fill the bitmap exactly pixel for pixel.
                g.DrawImage(inputImage, 0, 0);
            }

            // The caller owns the returned bitmap and must dispose it; the source image is left
            // untouched.
            return convertedImage;
        }
        /// <summary>
        /// Enregistre l'image avec une qualité moindre
        /// Attention : une image bmp temporaire est créée puis supprimée
        /// </summary>
        /// <param name="pImage">image à enregistrer</param>
        /// <param name="pFile">fichier de destination</param>
        /// <param name="pQuality">qualité à appliquer</param>
        internal static void SaveImageMozjpeg(System.Drawing.Image pImage, string pFile, int pQuality)
        {
            try
            {
                // The intermediate BMP is written next to the destination as "name.jpg.bmp", and
                // any leftover copy from an earlier run is removed first.
                string fileTempSource = pFile + ".bmp";
                if (File.Exists(fileTempSource))
                    File.Delete(fileTempSource);
                // Converting through the system ANSI code page turns characters it cannot
                // represent into substitutes, so the path matches what the encoder can receive as
                // an argument.
                byte[] ibyte = System.Text.Encoding.Default.GetBytes(fileTempSource);
                fileTempSource = System.Text.Encoding.Default.GetString(ibyte);
                using (FileStream fs = new FileStream(fileTempSource, FileMode.Create)) pImage.Save(fs, System.Drawing.Imaging.ImageFormat.Bmp);
                // Structure des paramètres à envoyer au process
                ProcessStartInfo pProcInfo = new ProcessStartInfo();
                // L'appel du Process ne doit pas faire apparaître
                // la moindre fenêtre ou il faut le cacher rapidement
                pProcInfo.WindowStyle = ProcessWindowStyle.Minimized;
                // Nom de l'application à lancer
                pProcInfo.FileName = CUtil.Mozjpeg;

                // Arguments (optionnels) du Process
                pProcInfo.Arguments = @" -quality " + pQuality.ToString() + @" -outfile " + @"""" + pFile + @"""" + " " + @"""" + fileTempSource + @"""";
                // Both output streams are redirected. Only the error stream is read to the end,
                // before WaitForExit; if the encoder wrote a lot to standard output, that unread
                // pipe could block it.
                pProcInfo.RedirectStandardOutput = true;
                pProcInfo.RedirectStandardError = true;
                // On redirige toutes les sorties du Process 
                // vers l'objet Process créé dynamiquement
                pProcInfo.WindowStyle = System.Diagnostics.ProcessWindowStyle.Normal;
                // On ne démarre pas le Process dans une console noire
                pProcInfo.CreateNoWindow = true;
                // On donne les informations de Démarrage au Process
                pProcInfo.UseShellExecute = false;
                // On précise le répertoire où se trouve le Process à démarrer
                pProcInfo.WorkingDirectory = Path.GetDirectoryName(CUtil.Mozjpeg);
                // On démarre l'encodeur MozJpeg
                // en utilisant les informations de "pProcInfo"
                using (Process p = Process.Start(pProcInfo))
                {
                    using (StreamReader errorReader = p.StandardError)
                    {
                        // Any text written to standard error is treated as a failure. The
                        // exception skips deleting the temporary BMP and ends in the error dialog
                        // below.
                        string errorLines = errorReader.ReadToEnd();
                        if (errorLines.Length > 0)//Il y a eu erreur !!!
                        {
                            throw new Exception(errorLines);
                        }
                    }
                    // On attend la fin de l'execution du Process
                    p.WaitForExit();
                }
                // On supprime l'image temporaire
                File.Delete(fileTempSource);
            }
            catch (Exception ex1)
            {
                // Every error is shown in a dialog and swallowed, so the caller cannot tell
                // whether the JPEG was produced.
                MessageBox.Show(ex1.Message + Environment.NewLine + Environment.NewLine + ex1.StackTrace, ex1.Source, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion
    }
}
