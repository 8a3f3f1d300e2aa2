using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using ICSharpCode.SharpZipLib.Zip;

namespace ArchiveImageLib
{
    /// <summary>
    /// Pages d'une source : dossier (sous-dossiers compris), image, archive zip/cbz ou rar/cbr ;
    /// triées par nom (ordinal, sans casse)
    /// </summary>
    public class CListFile
    {
        static readonly string[] m_aImageExt = { ".BMP", ".JPG", ".JPEG", ".GIF", ".PNG" };
        enum eKind { FOLDER, IMAGE, ZIP, RAR };
        eKind m_eKind = eKind.IMAGE;

        /* dossier, image ou archive d'origine */
        protected string m_sPath;

        /* nom de chaque page dans sa source, et sa taille en octets */
        protected List<string> m_lNames = new List<string>();
        protected List<long> m_lLengths = new List<long>();

        /* page courante */
        public int Index { get; set; }

        public int Count { get { return m_lNames.Count; } }

        /// <summary>
        /// Nom de la page courante : chemin relatif au dossier, ou nom de l'entrée de l'archive
        /// </summary>
        public string Name { get { return m_lNames[Index]; } }

        /// <summary>
        /// Fichier d'où vient la page courante : l'image elle-même ou l'archive
        /// </summary>
        public string FullName { get { return (m_eKind == eKind.FOLDER) ? Path.Combine(m_sPath, Name) : m_sPath; } }

        /// <summary>
        /// Taille de toutes les pages
        /// </summary>
        public long Length { get { return m_lLengths.Sum(); } }

        public long LengthImage(int i)
        {
            return m_lLengths[i];
        }

        /// <summary>
        /// Page i, décodée depuis ses octets (avec ses métadonnées)
        /// </summary>
        public virtual System.Drawing.Image Image(int i)
        {
            byte[] data;
            if (m_eKind == eKind.ZIP)
            {
                using (ZipFile zip = new ZipFile(m_sPath))
                using (Stream st = zip.GetInputStream(zip.GetEntry(m_lNames[i])))
                using (MemoryStream ms = new MemoryStream())
                {
                    st.CopyTo(ms);
                    data = ms.ToArray();
                }
            }
            else if (m_eKind == eKind.RAR)
                data = CUnRar.Extract(m_sPath, m_lNames[i]);
            else
                data = File.ReadAllBytes((m_eKind == eKind.FOLDER) ? Path.Combine(m_sPath, m_lNames[i]) : m_sPath);
            return System.Drawing.Image.FromStream(new MemoryStream(data));
        }

        protected CListFile() { }

        public CListFile(string pPath)
        {
            m_sPath = pPath;
            List<KeyValuePair<string, long>> pages = new List<KeyValuePair<string, long>>();
            string sExt = Path.GetExtension(pPath).ToUpper();
            if (Directory.Exists(pPath))
            {
                m_eKind = eKind.FOLDER;
                foreach (string file in Directory.GetFiles(pPath, "*", SearchOption.AllDirectories))
                    pages.Add(new KeyValuePair<string, long>(file.Substring(pPath.Length).TrimStart('/', '\\'), new FileInfo(file).Length));
            }
            else if (sExt == ".ZIP" || sExt == ".CBZ")
            {
                m_eKind = eKind.ZIP;
                using (ZipFile zip = new ZipFile(pPath))
                    foreach (ZipEntry entry in zip)
                        if (entry.IsFile) pages.Add(new KeyValuePair<string, long>(entry.Name, entry.Size));
            }
            else if (sExt == ".RAR" || sExt == ".CBR")
            {
                m_eKind = eKind.RAR;
                pages = CUnRar.List(pPath);
            }
            else
                pages.Add(new KeyValuePair<string, long>(Path.GetFileName(pPath), new FileInfo(pPath).Length));

            foreach (KeyValuePair<string, long> page in pages.OrderBy(p => p.Key, StringComparer.OrdinalIgnoreCase))
            {
                if (!m_aImageExt.Contains(Path.GetExtension(page.Key).ToUpper())) continue;
                m_lNames.Add(page.Key);
                m_lLengths.Add(page.Value);
            }
        }
    }
}
