/*
 * Calls the native unrar library through P/Invoke to list the files of a RAR archive and to pull
 * one of them into memory. List and Extract both go through Browse, which opens the archive, walks
 * its file headers in order and hands each non-directory name and size to a predicate. List's
 * predicate always declines, so every file is skipped. Extract's predicate accepts the first exact
 * name match, which is run in test mode so its decompressed bytes reach a callback that appends
 * them to a MemoryStream. Header fields are read from a raw buffer at offsets that depend on
 * m_iWChar.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;

namespace ArchiveImageLib
{
    /// <summary>
    /// Liaison de la bibliothèque unrar (unrar.dll ; libunrar.so.5 ailleurs, par le dllmap de
    /// ArchiveImageLib.dll.config) : structures et appels de dll.hpp
    /// </summary>
    public static class CUnRar
    {
        /// <summary>
        /// RAR_TEST decompresses without writing to disk, which is how the bytes reach the callback
        /// instead of a file.
        /// </summary>
        const uint RAR_OM_LIST = 0, RAR_OM_EXTRACT = 1;
        const int RAR_SKIP = 0, RAR_TEST = 1;
        /// <summary>
        /// UCM_PROCESSDATA marks a callback that carries decompressed bytes; RHDF_DIRECTORY is the
        /// flag bit tested to leave out directories.
        /// </summary>
        const uint UCM_PROCESSDATA = 1, RHDF_DIRECTORY = 0x20;

        /// <summary>
        /// Taille de wchar_t dans RARHeaderDataEx : 2 sous Windows, 4 ailleurs
        /// </summary>
        static readonly int m_iWChar = (Environment.OSVersion.Platform == PlatformID.Win32NT) ? 2 : 4;

        /// <summary>
        /// Browse fills only ArcName, OpenMode and a 25-element Reserved array matching SizeConst,
        /// and reads OpenResult back after the call.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        struct RAROpenArchiveDataEx
        {
            [MarshalAs(UnmanagedType.LPStr)]
            public string ArcName;
            public IntPtr ArcNameW;
            public uint OpenMode;
            public uint OpenResult;
            public IntPtr CmtBuf;
            public uint CmtBufSize;
            public uint CmtSize;
            public uint CmtState;
            public uint Flags;
            public IntPtr Callback;
            public IntPtr UserData;
            public uint OpFlags;
            public IntPtr CmtBufW;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 25)]
            public uint[] Reserved;
        }

        /// <summary>
        /// For UCM_PROCESSDATA, Browse's handler reads P1 as the buffer and P2 as its byte count.
        /// </summary>
        delegate int UNRARCALLBACK(uint msg, IntPtr UserData, IntPtr P1, IntPtr P2);

        [DllImport("unrar.dll")]
        public static extern int RARGetDllVersion();

        [DllImport("unrar.dll")]
        static extern IntPtr RAROpenArchiveEx(ref RAROpenArchiveDataEx ArchiveData);

        [DllImport("unrar.dll")]
        static extern int RARCloseArchive(IntPtr hArcData);

        /// <summary>
        /// HeaderData : RARHeaderDataEx, lu par décalages car sa taille dépend de wchar_t
        /// </summary>
        [DllImport("unrar.dll")]
        static extern int RARReadHeaderEx(IntPtr hArcData, IntPtr HeaderData);

        /// <summary>
        /// Both destinations stay zero because extraction goes through RAR_TEST and the callback.
        /// </summary>
        [DllImport("unrar.dll")]
        static extern int RARProcessFile(IntPtr hArcData, int Operation, IntPtr DestPath, IntPtr DestName);

        [DllImport("unrar.dll")]
        static extern void RARSetCallback(IntPtr hArcData, UNRARCALLBACK Callback, IntPtr UserData);

        /// <summary>
        /// Fichiers de l'archive (nom avec '/') et leur taille
        /// </summary>
        internal static List<KeyValuePair<string, long>> List(string pArchive)
        {
            List<KeyValuePair<string, long>> files = new List<KeyValuePair<string, long>>();
            // The predicate records each file and returns false, so every file is skipped and the
            // whole archive is read.
            Browse(pArchive, RAR_OM_LIST, null, (name, size) =>
            {
                files.Add(new KeyValuePair<string, long>(name, size));
                return false;
            });
            return files;
        }

        /// <summary>
        /// Contenu du fichier pName de l'archive
        /// </summary>
        internal static byte[] Extract(string pArchive, string pName)
        {
            MemoryStream data = new MemoryStream();
            // Names are compared exactly and case-sensitively after the '\\' to '/' conversion, so
            // a name from List can be passed back; with no match the stream stays empty and an
            // empty array is returned.
            Browse(pArchive, RAR_OM_EXTRACT, data, (name, size) => name == pName);
            return data.ToArray();
        }

        /// <summary>
        /// Lit les en-têtes des fichiers ; le premier pour lequel pWanted répond vrai est décompressé
        /// dans pData et termine la lecture
        /// </summary>
        static void Browse(string pArchive, uint pMode, MemoryStream pData, Func<string, long, bool> pWanted)
        {
            RAROpenArchiveDataEx archive = new RAROpenArchiveDataEx() { ArcName = pArchive, OpenMode = pMode, Reserved = new uint[25] };
            IntPtr hArc = RAROpenArchiveEx(ref archive);
            // A zero handle means the open failed; the code the library wrote to OpenResult goes
            // into the message.
            if (hArc == IntPtr.Zero) throw new IOException("unrar " + archive.OpenResult + " : " + pArchive);
            // Held in a local so it can be kept alive until the archive is closed.
            UNRARCALLBACK callback = (msg, user, p1, p2) =>
            {
                if (msg == UCM_PROCESSDATA)
                {
                    // In list mode pData is null, but List's predicate never asks for RAR_TEST, so
                    // no data arrives there.
                    byte[] buffer = new byte[(int)p2];
                    Marshal.Copy(p1, buffer, 0, buffer.Length);
                    pData.Write(buffer, 0, buffer.Length);
                }
                return 1;
            };
            RARSetCallback(hArc, callback, IntPtr.Zero);
            // With a 2-byte wchar_t, iFlags is 2048 + 4096 = 6144 and iSize is 10344; with 4
            // bytes, they are 10240 and 14440.
            int iFlags = 2048 + 2048 * m_iWChar;
            int iSize = iFlags + 4200;
            IntPtr header = Marshal.AllocHGlobal(iSize);
            try
            {
                Marshal.Copy(new byte[iSize], 0, header, iSize);
                // Any non-zero result, whether end of archive or an error, ends the loop without
                // an exception.
                while (RARReadHeaderEx(hArc, header) == 0)
                {
                    // The name starts at 2048 + 1024 * m_iWChar, which is 4096 on Windows and 6144
                    // elsewhere.
                    string name = ReadWide(header + 2048 + 1024 * m_iWChar).Replace('\\', '/');
                    // The size is joined from two 32-bit halves, and the uint casts stop sign
                    // extension: a low half read as -1 becomes 4294967295.
                    long size = (uint)Marshal.ReadInt32(header, iFlags + 12) + ((long)(uint)Marshal.ReadInt32(header, iFlags + 16) << 32);
                    // Short-circuit evaluation means pWanted never sees a directory.
                    bool bWanted = ((uint)Marshal.ReadInt32(header, iFlags) & RHDF_DIRECTORY) == 0 && pWanted(name, size);
                    // A process call is needed after each header to move on to the next one.
                    int iResult = RARProcessFile(hArc, bWanted ? RAR_TEST : RAR_SKIP, IntPtr.Zero, IntPtr.Zero);
                    if (iResult != 0) throw new IOException("unrar " + iResult + " : " + pArchive + " " + name);
                    // Only the first match is extracted, so a later duplicate name is never read.
                    if (bWanted) break;
                }
            }
            finally
            {
                Marshal.FreeHGlobal(header);
                RARCloseArchive(hArc);
                // This keeps the delegate reachable until after RARCloseArchive, because the
                // native side holds only its function pointer.
                GC.KeepAlive(callback);
            }
        }

        /// <summary>
        /// Chaîne wchar_t terminée par 0 (1024 caractères au plus)
        /// </summary>
        static string ReadWide(IntPtr p)
        {
            if (m_iWChar == 2) return Marshal.PtrToStringUni(p);
            // Off Windows, 1024 four-byte characters are copied, decoded as UTF-32 and cut at the
            // first null character.
            byte[] bytes = new byte[1024 * 4];
            Marshal.Copy(p, bytes, 0, bytes.Length);
            string s = Encoding.UTF32.GetString(bytes);
            return s.Substring(0, s.IndexOf('\0'));
        }
    }
}
