using ArchiveImageLib;
using ImageProcessorLib;

namespace AutoCropBD
{
    /// <summary>
    /// Settings for one batch run; CWorker reads these fields and does not change them while it
    /// works.
    /// </summary>
    class CProfil
    {
        /// <summary>
        /// AUTO is passed to the save call as a flag with the JPEG codec; only PNG selects the PNG
        /// codec.
        /// </summary>
        public enum eFormatOut { JPEG, PNG, AUTO };

        /* Paramètres utilisateurs */

        public CImageParams imageParams = null;

        /* fichier image / archive à traiter */
        public string originalFile;

        /* répertoire de destination des archives */
        public string pathDestination;

        /* liste des images du fichier original */
        public CListFile listImages = null;  // null: pas de traitement demandé

        /* préfixe des nom de fichiers des images traitées */
        public string prefixe;

        /* suffixe des nom de fichiers des images traitées */
        public string suffixe;

        /* Qualité des jpeg en sortie (entre 0 et 100) */
        public int jpegQuality;

        /* Quel type de fichier de sortie (archive zip, cbz ou image non comprimée) */
        public enum eTypeOut { DIR, CBZ, ZIP };
        /// <summary>
        /// DIR writes pages next to the source; CBZ and ZIP pack a temporary folder and differ only
        /// in the extension.
        /// </summary>
        public eTypeOut typeOut;

        /* choix du format de compression des images en sotie (jpgeg, png, max compression) */
        public eFormatOut formatOut; 

        /* choix du moteur de cropping */
        public ImageProcessorLib.CUtil.Engine engine;

        /* garder la date d'origine des fichier */
        public bool keepOriginalDate = true;
    }
}
