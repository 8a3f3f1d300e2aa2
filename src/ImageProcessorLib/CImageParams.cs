using System.Windows.Forms;

namespace ImageProcessorLib
{
    /// <summary>
    /// Paramètres de traitement des images : les deux panneaux de CUImageEffects
    /// </summary>
    public class CImageParams
    {
        /* panneau de gauche : géométrie de la page */
        public CImageParamsDefinition imageParamsDefinition;

        /* panneau de droite : filtres */
        public CImageParamsFilter imageParamsFilter;
    }

    /// <summary>
    /// Valeurs de CUImageEffectsDefinition
    /// </summary>
    public class CImageParamsDefinition
    {
        /* mirroirs */
        public bool horizontal;
        public bool vertical;

        /* texte de cmbRotate : "-90", "0", "90", "180" */
        public string rotate;

        /* rogner les contours blancs, niveau 0 à 4 */
        public bool crop;
        public int crop_level;

        /* redimensionner : resize_type est l'index de cmbResize (%, H, L, LL, HL) */
        public bool resize;
        public int resize_val;
        public bool resize_reduce_only;
        public int resize_type;
        public bool resize_freeimage;

        /* recadrer : crop_manual_type est l'index de cmbCropMan (16/9, 16/10, 3/2, 4/3, 1/1, -) */
        public bool crop_manual;
        public int crop_manual_type;
    }

    /// <summary>
    /// Valeurs de CUImageEffectsFilter
    /// </summary>
    public class CImageParamsFilter
    {
        /* artefacts jpeg */
        public bool artefact;
        public bool artefactFull;
        public int artefactRadius;
        public int artefactPass;
        public int artefactMaxDelta;

        /* dilatation / érosion */
        public bool noiseDE;
        public int noiseDEMaxDelta;
        public int noiseDERadius;
        public string noiseDEList;

        /* bruit */
        public bool noise;
        public int noiseMaxDelta;
        public int noiseMaxDeltaN;

        /* netteté et papier usé : Indeterminate applique la moitié de l'effet */
        public CheckState sharpen;
        public CheckState used;

        /* niveaux */
        public bool level;
        public int levelRef;
        public int levelForce;
        public bool levelAuto;
        public bool levelPlus;

        /* gamma */
        public bool gamma;
        public float gammaValue;
    }
}
