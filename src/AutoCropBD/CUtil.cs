#region DO NOT TOUCH THIS
using System.IO;
using System;
using System.Diagnostics;
using System.Windows.Forms;
using System.Drawing.Imaging;
using System.Drawing;
using System.Media;
using System.Xml.Serialization;
using System.Web;
using ArchiveImageLib;
using System.Linq;
using System.Collections.Concurrent;
using System.Drawing.Printing;
using System.Xml.XPath;
using System.Windows.Interop;
#endregion

namespace AutoCropBD
{
    /// <summary>
    /// Utilitaires complémentaires
    /// </summary>
    static class CUtil
    {
        #region variables
        /// <summary>
        /// Localisation du dossier de travail temp
        /// </summary>
        internal static string DirTemp = Environment.GetEnvironmentVariable("Temp") + @"\" + System.Windows.Forms.Application.ProductName + @"\";
        #endregion
        #region constants
        internal const string FORMAT_IMAGE = "*" + ".BMP;*" + ".JPG;*" + ".JPEG;*" + ".GIF;*" + ".PNG";
        /// <summary>
        /// formats définis(protected).
        /// </summary>
        internal const string FORMAT_ARCHIVE_ZIP = "*" + ".ZIP;*" + ".CBZ";
        /// <summary>
        /// formats définis(protected).
        /// </summary>
        internal const string FORMAT_ARCHIVE_RAR = "*" + ".RAR;*" + ".CBR";
        #endregion
        #region methods
        /// <summary>
        /// Vide un dossier (pour le dossier temporaire)
        /// </summary>
        /// <param name="pDirectory">dossier à purger</param>
        /// <returns>booléen : vrai si OK, faux sinon</returns>
        internal static bool deleteDirectory(string pDirectory)
        {
            try
            {
                if (Directory.Exists(pDirectory))
                {
                    // Purging happens only when the path contains the application's temp folder
                    // path, so a wrong argument cannot wipe an arbitrary directory; any other
                    // existing path is left alone and still reports true.
                    if (pDirectory.Contains(CUtil.DirTemp))
                    {
                        // Files are deleted one by one before the recursive delete, so a locked
                        // file makes File.Delete throw and the method returns false instead of
                        // leaving a half-removed tree.
                        string[] files = Directory.GetFiles(pDirectory, "*", SearchOption.AllDirectories);
                        foreach (string file in files)
                        {
                            File.Delete(file);
                        }
                        Directory.Delete(pDirectory, true);
                    }
                }
                // A folder that does not exist counts as success, since there is nothing to purge.
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// Move a file or directory to the recycle bin
        /// </summary>
        /// <param name="filePath">an absolute path to the file or directory </param>
        public static IO.RecycleBinMoveResult MoveFileToRB(string filePath)
        {
            // Relative paths are rejected because the shell resolves them against its own current
            // directory, which might not be the one expected here.
            if (!Path.IsPathRooted(filePath))
            {
                throw new ArgumentException("Le chemin n'est pas un chemin absolu.", "filePath");
            }
            if (!File.Exists(filePath) && !Directory.Exists(filePath))
            {
                throw new FileNotFoundException("Le fichier n'existe pas.", filePath);
            }

            // The shell's source field holds a list of paths, each ending in a null character,
            // with the whole list ending in an extra null; a single path therefore needs one
            // explicit terminator.
            if (!filePath.EndsWith("\0"))
            {
                filePath += '\0';
            }

            // Define parameters for file operation
            var fileop = new IO.RecycleBinWin32.SHFILEOPSTRUCT
            {
                wFunc = IO.RecycleBinWin32.FILEOP.FO_DELETE,
                fFlags = IO.RecycleBinWin32.FILEOP_FLAGS.FOF_SILENT
                       | IO.RecycleBinWin32.FILEOP_FLAGS.FOF_NOCONFIRMATION
                       | IO.RecycleBinWin32.FILEOP_FLAGS.FOF_ALLOWUNDO
                       | IO.RecycleBinWin32.FILEOP_FLAGS.FOF_NOCONFIRMMKDIR
                       | IO.RecycleBinWin32.FILEOP_FLAGS.FOF_NOERRORUI,
                pFrom = filePath
            };
            int result;

            try
            {
                // The flags send the item to the recycle bin rather than deleting it outright, and
                // keep the operation silent with no confirmation or error dialogs; a failure only
                // shows up in the returned code.
                result = IO.RecycleBinWin32.SHFileOperation(ref fileop);
            }
            catch (EntryPointNotFoundException)
            {
                throw;
            }

            return new IO.RecycleBinMoveResult(result);
        }
        /// <summary>
        /// Indique si le fichier est une archive zip/cbz
        /// </summary>
        /// <param name="pFile_E">fichier à analyser</param>
        /// <returns>booléen true si archive zip, false sinon</returns>
        internal static bool FileIsArchiveZip(string pFile_E)
        {
            // The extension check comes first because an empty extension would become "*", which
            // is found in every pattern. For example ".cbz" is uppercased to "*.CBZ" and matches;
            // note that "*.Z" would also match as a substring.
            if (System.IO.Path.GetExtension(pFile_E).Length > 0 && (FORMAT_ARCHIVE_ZIP).Contains("*" + System.IO.Path.GetExtension(pFile_E.ToUpper())))
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Indique si la gestion des archives rar/cbr est disponible
        /// </summary>
        /// <returns>Vrai si la bibliothèque unrar répond, faux sinon</returns>
        internal static bool RarIsManaged()
        {
            try
            {
                // The version number is not used; the call only checks that the unrar library can
                // be loaded. A missing DLL or entry point throws, and the method then returns
                // false.
                ArchiveImageLib.CUnRar.RARGetDllVersion();
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Pour transformer un timer en format hh:mm:ss
        /// </summary>
        /// <param name="pTimeSpan">TimeSpan</param>
        /// <returns>string hh:mm:ss</returns>
        internal static string timeFormatFromSeconds(TimeSpan pTimeSpan)
        {
            // Days are dropped and each part is padded to two digits; a duration of 1 day, 2 h, 3
            // min, 4 s prints as "02:03:04".
            return pTimeSpan.Hours.ToString("00") + @":" + pTimeSpan.Minutes.ToString("00") + @":" + pTimeSpan.Seconds.ToString("00");
        }
        /// <summary>
        /// Met en forme les erreurs lancées par errorProvider
        /// </summary>
        /// <param name="aEx">exception</param>
        /// <returns>texte de l'erreur</returns>
        internal static string encodeException(Exception aEx)
        {
            return " Exception: " + Environment.NewLine +
                aEx.Message + Environment.NewLine +
                Environment.NewLine +
                " Cause by: " + Environment.NewLine +
                aEx.StackTrace;
        }
        #endregion
    }
}
