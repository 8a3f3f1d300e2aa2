using System;
using System.Collections.Generic;
using System.Globalization;

namespace FileDlgImgExLib
{
    /// <summary>
    /// Libellés Multilangues
    /// </summary>
    class CLanguage
    {
        /// <summary>
        /// Définition des libellés de l'application
        /// </summary>
        internal enum eLanguageLabel
        {
            /// <summary>
            /// Fichier compatible
            /// </summary>
            eCompatible,
            /// <summary>
            /// Image
            /// </summary>
            eImage,
            /// <summary>
            /// Archive
            /// </summary>
            eArchive,
            /// <summary>
            /// All files
            /// </summary>
            eTousLesFichiers,
            /// <summary>
            /// Problème de lecture de l'image
            /// </summary>
            ePBimage,
            /// <summary>
            /// Octets
            /// </summary>
            eOctects,
            /// <summary>
            /// KO
            /// </summary>
            eKiloOctects,
            /// <summary>
            /// MO
            /// </summary>
            eMegaOctects,
            /// <summary>
            /// Pages
            /// </summary>
            ePages,
            /// <summary>
            /// Sélectionner une image ou un album
            /// </summary>
            eSelectImage,
            /// <summary>
            /// Prévisualisation de l'archive
            /// </summary>
            ePreview,
        } // enum eLanguageLabel

        #region variables
        /// <summary>
        /// Dictionnaire conteneur des libellés
        /// </summary>
        private static Dictionary<eLanguageLabel, string> m_dLabel = new Dictionary<eLanguageLabel, string>();
        /// <summary>
        /// Langue à utiliser
        /// </summary>
        private static string m_sLng = "";
        #endregion

        /// <summary>
        /// Initialise les libellés à utiliser dans le convertisseur
        /// </summary>
        internal static void CLanguageInit()
        {
            //Mettre la langue actuelle "TwoLetterISOLanguageName"
            if (m_sLng == "")
                m_sLng = System.Globalization.CultureInfo.InstalledUICulture.TwoLetterISOLanguageName.ToUpper();
            // Any system language other than French falls back to the English labels.
            if (m_sLng == "FR")
            {
                // Add throws if a key is already there, so running this twice without clearing the
                // dictionary fails; GetLabel only calls it while the dictionary is empty.
                m_dLabel.Add(eLanguageLabel.eCompatible, "Fichier compatible");
                m_dLabel.Add(eLanguageLabel.eImage, "Image");
                m_dLabel.Add(eLanguageLabel.eArchive, "Archive");
                m_dLabel.Add(eLanguageLabel.eTousLesFichiers, "Tous les fichiers");
                m_dLabel.Add(eLanguageLabel.ePBimage, "*** Problème de lecture de l'image : ");
                // The unit labels begin with a space so they can be added straight after a number,
                // for example "512" + " ko" gives "512 ko".
                m_dLabel.Add(eLanguageLabel.eOctects, " o");
                m_dLabel.Add(eLanguageLabel.eKiloOctects, " ko");
                m_dLabel.Add(eLanguageLabel.eMegaOctects, " Mo");
                m_dLabel.Add(eLanguageLabel.ePages, " p");
                m_dLabel.Add(eLanguageLabel.eSelectImage, "Sélectionner une image ou un album");
                m_dLabel.Add(eLanguageLabel.ePreview, "Aperçu");

            }
            else
            {
                m_dLabel.Add(eLanguageLabel.eCompatible, "Compatible file");
                m_dLabel.Add(eLanguageLabel.eImage, "Image");
                m_dLabel.Add(eLanguageLabel.eArchive, "Archive");
                m_dLabel.Add(eLanguageLabel.eTousLesFichiers, "All files");
                m_dLabel.Add(eLanguageLabel.ePBimage, "*** Error reading image: ");
                m_dLabel.Add(eLanguageLabel.eOctects, " B");
                m_dLabel.Add(eLanguageLabel.eKiloOctects, " KB");
                m_dLabel.Add(eLanguageLabel.eMegaOctects, " MB");
                m_dLabel.Add(eLanguageLabel.ePages, " p");
                m_dLabel.Add(eLanguageLabel.eSelectImage, "Select an image or a book");
                m_dLabel.Add(eLanguageLabel.ePreview, "Preview");
            }
        }
        /// <summary>
        /// renvoi le libellé du type rechercher
        /// ou le tyoe recherché à défaut
        /// </summary>
        /// <param name="pLabel_I">libellé recherché</param>
        /// <returns>libellé du type recherché</returns>
        internal static string GetLabel(eLanguageLabel pLabel_I)
        {
            try
            {
                // Labels are loaded lazily on first use. If an exception happens partway through
                // loading, the dictionary stays partly filled and is never loaded again, so the
                // missing labels fall back to their enum names.
                if (m_dLabel.Count == 0)
                    CLanguageInit();
                string sLib = null;
                m_dLabel.TryGetValue(pLabel_I, out sLib);
                // An enum value with no text falls back to its own name, for example "ePreview",
                // so the interface never shows an empty label.
                if (sLib == null)
                    sLib = pLabel_I.ToString();
                return sLib;
            }
            catch (Exception)
            {
                // Any unexpected failure gives "???" rather than an exception, so a label lookup
                // never interrupts the user interface.
                return "???";
            }
        }
    }
}
