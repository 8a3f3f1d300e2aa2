using System;
using System.Runtime.InteropServices;

namespace AutoCropBD.IO
{
    /// <summary>
    /// Liaison de shell32 pour envoyer un fichier ou un dossier à la corbeille
    /// </summary>
    static class RecycleBinWin32
    {
        internal enum FILEOP : uint
        {
            FO_DELETE = 0x0003
        }

        [Flags]
        internal enum FILEOP_FLAGS : ushort
        {
            FOF_SILENT = 0x0004,
            FOF_NOCONFIRMATION = 0x0010,
            FOF_ALLOWUNDO = 0x0040,
            FOF_NOCONFIRMMKDIR = 0x0200,
            FOF_NOERRORUI = 0x0400
        }

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
        internal struct SHFILEOPSTRUCT
        {
            public IntPtr hwnd;
            public FILEOP wFunc;
            public string pFrom;
            public string pTo;
            public FILEOP_FLAGS fFlags;
            [MarshalAs(UnmanagedType.Bool)]
            public bool fAnyOperationsAborted;
            public IntPtr hNameMappings;
            public string lpszProgressTitle;
        }

        [DllImport("shell32.dll", CharSet = CharSet.Auto)]
        internal static extern int SHFileOperation(ref SHFILEOPSTRUCT FileOp);
    }

    /// <summary>
    /// Résultat de SHFileOperation : 0 si le déplacement a réussi
    /// </summary>
    class RecycleBinMoveResult
    {
        internal readonly int result;

        internal RecycleBinMoveResult(int pResult)
        {
            result = pResult;
        }
    }
}
