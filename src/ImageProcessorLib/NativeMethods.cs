/*
 * Declares the native entry points the library calls: LoadLibrary from kernel32, plus FreeImage
 * functions that build an image from raw pixel bits, rescale it, copy its pixels back out and free
 * it.
 */
using System;
using System.Runtime.InteropServices;

namespace ImageProcessorLib
{
    /// <summary>
    /// Appels natifs : kernel32 (Windows) et FreeImage (FreeImage.dll, libfreeimage.so.3 ailleurs
    /// par le dllmap de ImageProcessorLib.dll.config)
    /// </summary>
    internal static class NativeMethods
    {
        /// <summary>
        /// SetLastError keeps the Win32 error code, so Marshal.GetLastWin32Error can report why a
        /// load returned IntPtr.Zero.
        /// </summary>
        [DllImport("kernel32.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        internal static extern IntPtr LoadLibrary(string lpFileName);

        /// <summary>
        /// Filtre Lanczos 3 de FreeImage_Rescale (FREE_IMAGE_FILTER)
        /// </summary>
        internal const int FILTER_LANCZOS3 = 5;

        [DllImport("FreeImage.dll")]
        internal static extern IntPtr FreeImage_GetVersion();

        [DllImport("FreeImage.dll")]
        internal static extern IntPtr FreeImage_ConvertFromRawBits(IntPtr bits, int width, int height, int pitch, uint bpp, uint red_mask, uint green_mask, uint blue_mask, bool topdown);

        [DllImport("FreeImage.dll")]
        internal static extern void FreeImage_ConvertToRawBits(IntPtr bits, IntPtr dib, int pitch, uint bpp, uint red_mask, uint green_mask, uint blue_mask, bool topdown);

        /// <summary>
        /// Returns a new image handle and leaves the source image as it is, so both handles must be
        /// passed to FreeImage_Unload.
        /// </summary>
        [DllImport("FreeImage.dll")]
        internal static extern IntPtr FreeImage_Rescale(IntPtr dib, int dst_width, int dst_height, int filter);

        [DllImport("FreeImage.dll")]
        internal static extern void FreeImage_Unload(IntPtr dib);
    }
}
