using System.Runtime.InteropServices;

namespace AutoCropBD
{
    partial class CTaskbarProgress
    {
        /// <summary>
        /// Classe COM TaskbarList de Windows (build Windows ; ailleurs stubs/CTaskbarInstance.cs)
        /// </summary>
        [ComImport()]
        [Guid("56fdf344-fd6d-11d0-958a-006097c9a090")]
        [ClassInterface(ClassInterfaceType.None)]
        private class TaskbarInstance
        {
        }
    }
}
