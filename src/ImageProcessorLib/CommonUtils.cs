using System;
using System.Drawing.Imaging;
using System.Windows;
using System.Reflection;
using System.Resources;
using System.IO;

namespace ImageProcessorLib
{
    public static class CommonUtils
    {
        /// <summary>
        /// Writes the embedded library under libraryName into a new folder of random name in the
        /// TEMP folder, then loads it. Any failure is swallowed: the returned path is then empty.
        /// </summary>
        public static string LoadUnmanagedLibraryFromResource(Assembly assembly, string libraryResourceName, string libraryName)
        {
            string dllFile = string.Empty;
            try
            {
                using (Stream input = assembly.GetManifestResourceStream(libraryResourceName))
                {
                    // Get the data out of the resources
                    BinaryReader reader = new BinaryReader(input);
                    // Reads the whole resource in one call; the cast to int limits this to
                    // resources under 2 GB.
                    byte[] dll = reader.ReadBytes((int)input.Length);

                    // Save the data to the disk
                    dllFile = Path.Combine(Environment.GetEnvironmentVariable("TEMP"), Path.GetRandomFileName());
                    Directory.CreateDirectory(dllFile);
                    dllFile = Path.Combine(dllFile, libraryName);

                    File.WriteAllBytes(dllFile, dll);

                    // Load the library
                    if (NativeMethods.LoadLibrary(dllFile) == IntPtr.Zero) dllFile = string.Empty;
                }
            }
            catch (Exception)
            {
                dllFile = string.Empty;
            }
            return dllFile;
        }
    }
}
