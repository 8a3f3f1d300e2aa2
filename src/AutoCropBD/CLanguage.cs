/*
 * Holds the interface labels in a static table keyed by eLanguageLabel. The table is filled in
 * French when the language of the culture installed with the operating system is French, and in
 * English otherwise. GetLabel fills the table on first use and falls back to the enum member's
 * name for a key without text, so callers need no setup call.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.IO;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using Microsoft.Win32;
using ImageProcessorLib;
using ArchiveImageLib;

using System.Collections.Specialized; //zip
using ICSharpCode.SharpZipLib.Zip; //zip

namespace AutoCropBD
{
    /// <summary>
    /// Every member is static, so the language chosen on first use holds for the whole process.
    /// </summary>
    class CLanguage
    {
        /// <summary>
        /// There is one member per piece of interface text, and each branch of CLanguageInit adds
        /// an entry for every one of the 55 members.
        /// </summary>
        internal enum eLanguageLabel
        {
            /// <summary>
            /// eDefilement is a heading with choices eDef0 to eDef2; ePas, eAlignement and
            /// eBoutonMilieu follow the same pattern of a heading followed by numbered choices.
            /// </summary>
            eDefilement,
            eDef0,
            eDef1,
            eDef2,
            eSautPage,
            ePas,
            ePas0,
            ePas1,
            ePas2,
            eAlignement,
            eAlig0,
            eAlig1,
            eAlig2,
            eBoutonMilieu,
            eBoutonMilieu0,
            eBoutonMilieu1,
            eBoutonMilieu2,
            eZoom,
            eCursorPE,
            eCouleur,
            /// <summary>
            /// eTrans is the transparency label and does not belong to the eTrans0 to eTrans3 group
            /// further down.
            /// </summary>
            eTrans,
            eInfo,
            /// <summary>
            /// eIniFile gets the same text as eInfo in both languages.
            /// </summary>
            eIniFile,
            eOK,
            eAnnuler,
            eSave,
            eSaveQuestion,
            eOuvrir,
            ePleinEcran,
            eOptions,
            eMarquerPage,
            eReprise,
            eQuitter,
            eCompatible,
            eImage,
            eArchive,
            eTousLesFichiers,
            ePBimage,
            /// <summary>
            /// eKiloOctects and ePages are short unit suffixes; the French text starts with a
            /// space, while the English "KB" and "p" do not, so spacing after a number differs
            /// between the two languages.
            /// </summary>
            eKiloOctects,
            ePages,
            eIndex,
            eModeSimple,
            eRepriseAuto,
            eRepriseAutoMissing,
            eMotDePasse,
            eGoto,
            eAutocrop,
            /// <summary>
            /// eTransitionImage heads the four direction choices, which run in the order up, down,
            /// left, right: eTrans0, eTrans1, eTrans2, eTrans3.
            /// </summary>
            eTransitionImage,
            eTrans0,
            eTrans1,
            eTrans2,
            eTrans3,
            eFade,
            eSelectImage,
            eReduceOnly
        }
        /// <summary>
        /// Only CLanguageInit fills this. Dictionary.Add throws on a key that is already present,
        /// so the fill must run while the table is empty, and GetLabel's Count check ensures that.
        /// </summary>
        static private Dictionary<eLanguageLabel, string> m_dLabel = new Dictionary<eLanguageLabel, string>();
        /// <summary>
        /// Holds a two-letter upper-case language code; an empty value means no language has been
        /// chosen yet.
        /// </summary>
        static private string m_sLng = "";

        static internal void CLanguageInit() {

            // A code that is already set is kept. Otherwise the OS install culture is used rather
            // than the thread's current culture, so "fr" becomes "FR".
            if (m_sLng == "")
                m_sLng = System.Globalization.CultureInfo.InstalledUICulture.TwoLetterISOLanguageName.ToUpper();

            // Only an exact "FR" selects French; any other code, such as "DE" or "ES", falls to
            // the English branch.
            if (m_sLng == "FR")
            {
                m_dLabel.Add(eLanguageLabel.eDefilement, "Défilement du pas :");
                m_dLabel.Add(eLanguageLabel.eDef0, "aucun");
                m_dLabel.Add(eLanguageLabel.eDef1, "rapide");
                m_dLabel.Add(eLanguageLabel.eDef2, "lent");
                m_dLabel.Add(eLanguageLabel.eSautPage, "Saut de page :");

                m_dLabel.Add(eLanguageLabel.ePas, "Pas :");
                m_dLabel.Add(eLanguageLabel.ePas0, "petit");
                m_dLabel.Add(eLanguageLabel.ePas1, "moyen");
                m_dLabel.Add(eLanguageLabel.ePas2, "grand");

                m_dLabel.Add(eLanguageLabel.eAlignement, "Alignement :");
                m_dLabel.Add(eLanguageLabel.eAlig0, "gauche");
                m_dLabel.Add(eLanguageLabel.eAlig1, "centre");
                m_dLabel.Add(eLanguageLabel.eAlig2, "droit");
                m_dLabel.Add(eLanguageLabel.eBoutonMilieu, "Bouton du milieu :");
                m_dLabel.Add(eLanguageLabel.eBoutonMilieu0, "ouvrir fichier");
                m_dLabel.Add(eLanguageLabel.eBoutonMilieu1, "plein écran");
                m_dLabel.Add(eLanguageLabel.eBoutonMilieu2, "afficher les options");
                m_dLabel.Add(eLanguageLabel.eZoom, "Zoom :");
                // This is a two-line label joined with Environment.NewLine, so the break follows
                // the platform's line ending.
                m_dLabel.Add(eLanguageLabel.eCursorPE, "Pointeur souris " + Environment.NewLine + "en plein écran    ");
                m_dLabel.Add(eLanguageLabel.eCouleur, "Couleur de fond :");
                m_dLabel.Add(eLanguageLabel.eTrans, "Transparence");
                m_dLabel.Add(eLanguageLabel.eInfo, "info");
                m_dLabel.Add(eLanguageLabel.eIniFile, "info");
                m_dLabel.Add(eLanguageLabel.eOK, "OK");
                m_dLabel.Add(eLanguageLabel.eAnnuler, "Annuler");
                m_dLabel.Add(eLanguageLabel.eSave, "Sauver");
                m_dLabel.Add(eLanguageLabel.eSaveQuestion, "Les pages marquées ont changées, sauver ?");
                m_dLabel.Add(eLanguageLabel.eOuvrir, "Ouvrir...");
                m_dLabel.Add(eLanguageLabel.ePleinEcran, "Plein écran");
                m_dLabel.Add(eLanguageLabel.eOptions, "Préférences...");
                m_dLabel.Add(eLanguageLabel.eMarquerPage, "Marquer la page");
                m_dLabel.Add(eLanguageLabel.eReprise, "Reprise...");
                m_dLabel.Add(eLanguageLabel.eGoto, "Aller à...");
                m_dLabel.Add(eLanguageLabel.eQuitter, "Quitter");
                m_dLabel.Add(eLanguageLabel.eCompatible, "Fichier compatible");
                m_dLabel.Add(eLanguageLabel.eImage, "Image");
                m_dLabel.Add(eLanguageLabel.eArchive, "Archive");
                m_dLabel.Add(eLanguageLabel.eTousLesFichiers, "Tous les fichiers");
                // It ends with a colon and a space, like eRepriseAutoMissing, so text appended
                // after it follows directly.
                m_dLabel.Add(eLanguageLabel.ePBimage, "*** Problème de lecture de l'image : ");
                m_dLabel.Add(eLanguageLabel.eKiloOctects, " ko");
                m_dLabel.Add(eLanguageLabel.ePages, " p");
                m_dLabel.Add(eLanguageLabel.eIndex, "Voir index");
                m_dLabel.Add(eLanguageLabel.eModeSimple, "Mode simple");
                m_dLabel.Add(eLanguageLabel.eRepriseAuto, "Reprise automatique");
                m_dLabel.Add(eLanguageLabel.eRepriseAutoMissing, "Fichier de reprise automatique manquant : ");
                m_dLabel.Add(eLanguageLabel.eMotDePasse, "Mot de passe requis :");
                m_dLabel.Add(eLanguageLabel.eAutocrop, "Découper les contours");

                m_dLabel.Add(eLanguageLabel.eTransitionImage, "Transition de l'image");
                m_dLabel.Add(eLanguageLabel.eTrans0, "vers le haut");
                m_dLabel.Add(eLanguageLabel.eTrans1, "vers le bas");
                m_dLabel.Add(eLanguageLabel.eTrans2, "vers la gauche");
                m_dLabel.Add(eLanguageLabel.eTrans3, "vers la droite");
                m_dLabel.Add(eLanguageLabel.eFade, "Fondu");
                m_dLabel.Add(eLanguageLabel.eSelectImage, "Sélectionner une image ou un album");
                m_dLabel.Add(eLanguageLabel.eReduceOnly, "Réduire seulement");
            }
            else
            {
                // The English labels use the same key set as the French branch, and ePas and
                // eDefilement share the text "Scrolling step:" here.
                m_dLabel.Add(eLanguageLabel.eDefilement, "Scrolling step:");
                m_dLabel.Add(eLanguageLabel.eDef0, "none");
                m_dLabel.Add(eLanguageLabel.eDef1, "fast");
                m_dLabel.Add(eLanguageLabel.eDef2, "slow");
                m_dLabel.Add(eLanguageLabel.eSautPage, "Page jump:");
                m_dLabel.Add(eLanguageLabel.ePas, "Scrolling step:");
                m_dLabel.Add(eLanguageLabel.ePas0, "small");
                m_dLabel.Add(eLanguageLabel.ePas1, "medium");
                m_dLabel.Add(eLanguageLabel.ePas2, "big");
                m_dLabel.Add(eLanguageLabel.eAlignement, "Alignment:");
                m_dLabel.Add(eLanguageLabel.eAlig0, "left");
                m_dLabel.Add(eLanguageLabel.eAlig1, "center");
                m_dLabel.Add(eLanguageLabel.eAlig2, "right");
                m_dLabel.Add(eLanguageLabel.eBoutonMilieu, "Middle button:");
                m_dLabel.Add(eLanguageLabel.eBoutonMilieu0, "open file");
                m_dLabel.Add(eLanguageLabel.eBoutonMilieu1, "full screen");
                m_dLabel.Add(eLanguageLabel.eBoutonMilieu2, "show options");
                m_dLabel.Add(eLanguageLabel.eZoom, "Zoom :");
                m_dLabel.Add(eLanguageLabel.eCursorPE, "Mouse cursor " + Environment.NewLine + "in full screen");
                m_dLabel.Add(eLanguageLabel.eCouleur, "Background color:");
                m_dLabel.Add(eLanguageLabel.eTrans, "Transparency");
                m_dLabel.Add(eLanguageLabel.eInfo, "info");
                m_dLabel.Add(eLanguageLabel.eIniFile, "info");
                m_dLabel.Add(eLanguageLabel.eOK, "OK");
                m_dLabel.Add(eLanguageLabel.eAnnuler, "Cancel");
                m_dLabel.Add(eLanguageLabel.eSave, "Save");
                m_dLabel.Add(eLanguageLabel.eSaveQuestion, "Bookmark changed, save ?");
                m_dLabel.Add(eLanguageLabel.eOuvrir, "Open...");
                m_dLabel.Add(eLanguageLabel.ePleinEcran, "Full screen");
                m_dLabel.Add(eLanguageLabel.eOptions, "Options...");
                m_dLabel.Add(eLanguageLabel.eMarquerPage, "Add to bookmark");
                m_dLabel.Add(eLanguageLabel.eReprise, "Bookmark...");
                m_dLabel.Add(eLanguageLabel.eGoto, "Go to...");
                m_dLabel.Add(eLanguageLabel.eQuitter, "Exit");
                m_dLabel.Add(eLanguageLabel.eCompatible, "Compatible file");
                m_dLabel.Add(eLanguageLabel.eImage, "Image");
                m_dLabel.Add(eLanguageLabel.eArchive, "Archive");
                m_dLabel.Add(eLanguageLabel.eTousLesFichiers, "All files");
                m_dLabel.Add(eLanguageLabel.ePBimage, "*** Error reading image: ");
                m_dLabel.Add(eLanguageLabel.eKiloOctects, "KB");
                m_dLabel.Add(eLanguageLabel.ePages, "p");
                m_dLabel.Add(eLanguageLabel.eIndex, "See index");
                m_dLabel.Add(eLanguageLabel.eModeSimple, "Simple mode");
                m_dLabel.Add(eLanguageLabel.eRepriseAuto, "automatic recovery");
                m_dLabel.Add(eLanguageLabel.eRepriseAutoMissing, "File for automatic recovery missing: ");
                m_dLabel.Add(eLanguageLabel.eMotDePasse, "Password needed:");
                m_dLabel.Add(eLanguageLabel.eAutocrop, "Crop borders");

                m_dLabel.Add(eLanguageLabel.eTransitionImage, "Image transition");
                m_dLabel.Add(eLanguageLabel.eTrans0, "up");
                m_dLabel.Add(eLanguageLabel.eTrans1, "down");
                m_dLabel.Add(eLanguageLabel.eTrans2, "left");
                m_dLabel.Add(eLanguageLabel.eTrans3, "right");
                m_dLabel.Add(eLanguageLabel.eFade, "Fade");
                m_dLabel.Add(eLanguageLabel.eSelectImage, "Select en image or an album");
                m_dLabel.Add(eLanguageLabel.eReduceOnly, "Reduce only");
            }
        }

        /// <summary>
        /// Returns the text for a key in the chosen language, filling the table first if it is
        /// empty.
        /// </summary>
        internal static string GetLabel(eLanguageLabel pLabel_I)
        {
            // Count is zero only before the first fill, so CLanguageInit runs once, however many
            // labels are requested.
            if (m_dLabel.Count == 0) CLanguageInit();
            string sLabel = "";
            // TryGetValue sets sLabel to null when the key is missing, overwriting the "" it
            // started with, which is why the next line tests for null.
            m_dLabel.TryGetValue(pLabel_I, out sLabel);
            // A missing key yields the member's name, so eLanguageLabel.eZoom would give "eZoom".
            // Since both branches are complete, this only affects members added to the enum
            // without text in CLanguageInit.
            if (sLabel == null) sLabel = pLabel_I.ToString();
            return sLabel;
        }
    }
}
