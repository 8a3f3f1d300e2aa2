using System.Drawing;
using System.IO;
using System.Linq;
using UglyToad.PdfPig;
using UglyToad.PdfPig.Content;

namespace ArchiveImageLib
{
    /// <summary>
    /// Pages d'un PDF : l'image la plus grande de chaque page ; garde la dernière image rendue
    /// Stand-in d'un moteur de rendu PDF : une page sans image donne une page blanche de sa taille.
    /// </summary>
    public class CPdfFile : CListFile
    {
        System.Drawing.Image m_oImage = null;

        public CPdfFile(string pPath)
        {
            m_sPath = pPath;
            using (PdfDocument doc = PdfDocument.Open(pPath))
                foreach (Page page in doc.GetPages())
                {
                    byte[] data = PageImage(page);
                    m_lNames.Add(page.Number.ToString("000"));
                    m_lLengths.Add((data == null) ? 0 : data.Length);
                }
        }

        /// <summary>
        /// Octets (jpeg tel quel, sinon png) de la plus grande image de la page, null sans image
        /// </summary>
        static byte[] PageImage(Page pPage)
        {
            IPdfImage img = pPage.GetImages().OrderByDescending(i => i.WidthInSamples * i.HeightInSamples).FirstOrDefault();
            if (img == null) return null;
            byte[] png;
            return img.TryGetPng(out png) ? png : img.RawMemory.ToArray();
        }

        public override System.Drawing.Image Image(int i)
        {
            if (m_oImage != null) m_oImage.Dispose();
            using (PdfDocument doc = PdfDocument.Open(m_sPath))
            {
                Page page = doc.GetPage(i + 1);
                byte[] data = PageImage(page);
                if (data != null)
                    m_oImage = System.Drawing.Image.FromStream(new MemoryStream(data));
                else
                {
                    // Stand-in for a PDF renderer: a page that holds no image gives a white page
                    // of its size (one pixel a point); its text and drawings are not rendered.
                    m_oImage = new Bitmap((int)page.Width, (int)page.Height);
                    using (Graphics g = Graphics.FromImage(m_oImage)) g.Clear(Color.White);
                }
            }
            return m_oImage;
        }
    }
}
