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
        /// Writes the embedded library into the TEMP folder under libraryName, overwriting any file
        /// already there, then loads it. Any failure is swallowed, so the returned path may be
        /// empty or point at a library that never loaded.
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
                    dllFile = Path.Combine(Environment.GetEnvironmentVariable("TEMP"), libraryName);

                    File.WriteAllBytes(dllFile, dll);

                    // Load the library
                    NativeMethods.LoadLibrary(dllFile);
                }
            }
            catch (Exception)
            {

            }
            return dllFile;
        }
    }
}
