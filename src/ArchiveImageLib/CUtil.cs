using System.IO;

namespace ArchiveImageLib
{
    /// <summary>
    /// Utilitaires des fichiers
    /// </summary>
    public static class CUtil
    {
        /// <summary>
        /// Donne à pDest les dates de création et de modification de pSource
        /// </summary>
        public static void updateDateFile(string pSource, string pDest)
        {
            File.SetCreationTime(pDest, File.GetCreationTime(pSource));
            File.SetLastWriteTime(pDest, File.GetLastWriteTime(pSource));
        }
    }
}
