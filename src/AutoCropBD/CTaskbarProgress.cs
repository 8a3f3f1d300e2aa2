using System;
using System.Runtime.InteropServices;

namespace AutoCropBD
{
    // taskbar //

    partial class CTaskbarProgress
    {
        // Taskbar API code: http://msdn.microsoft.com/en-us/library/gg512279.aspx
        #region Enums
        public enum TaskbarStates
        {
            /// <summary>
            /// These values are passed to ITaskbarList3.SetProgressState as they stand and must
            /// keep the Windows TBPFLAG values.
            /// </summary>
            NoProgress = 0,
            Indeterminate = 0x1,
            Normal = 0x2,
            Error = 0x4,
            Paused = 0x8
        }
        #endregion
        #region GUIDs
        /// <summary>
        /// The methods must keep the vtable order of the COM interface; inherited ITaskbarList and
        /// ITaskbarList2 methods are listed first for that reason.
        /// </summary>
        [ComImport()]
        [Guid("ea1afb91-9e28-4b86-90e9-9e9f8a5eefaf")]
        [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
        private interface ITaskbarList3
        {
            // ITaskbarList
            [PreserveSig]
            void HrInit();
            [PreserveSig]
            void AddTab(IntPtr hwnd);
            [PreserveSig]
            void DeleteTab(IntPtr hwnd);
            [PreserveSig]
            void ActivateTab(IntPtr hwnd);
            [PreserveSig]
            void SetActiveAlt(IntPtr hwnd);

            // ITaskbarList2
            [PreserveSig]
            void MarkFullscreenWindow(
                IntPtr hwnd,
                [MarshalAs(UnmanagedType.Bool)] bool fFullscreen);

            // ITaskbarList3
            [PreserveSig]
            void SetProgressValue(IntPtr hwnd, ulong ullCompleted, ulong ullTotal);

            [PreserveSig]
            void SetProgressState(IntPtr hwnd, TaskbarStates state);
        }


        #endregion

        /// <summary>
        /// Recorded even where the taskbar is unsupported, so callers can read the last state set.
        /// </summary>
        internal static TaskbarStates currentTaskbarStates = TaskbarStates.NoProgress;
        /// <summary>
        /// TaskbarInstance is created when the class is first used, before the version check below;
        /// where it lacks ITaskbarList3 (before 6.1) this is null and never called.
        /// </summary>
        private static ITaskbarList3 taskbarInstance = new TaskbarInstance() as ITaskbarList3;
        /// <summary>
        /// The taskbar progress API starts with Windows 7, version 6.1; older systems skip the COM
        /// calls.
        /// </summary>
        private static bool taskbarSupported = Environment.OSVersion.Version >= new Version(6, 1);

        /// <summary>
        /// Shows the state on the window's taskbar button when supported and always remembers it.
        /// </summary>
        public static void SetState(IntPtr windowHandle, TaskbarStates taskbarState)
        {
            if (taskbarSupported) taskbarInstance.SetProgressState(windowHandle, taskbarState);
            currentTaskbarStates = taskbarState;
        }

        /// <summary>
        /// Values are truncated to whole numbers; a fraction between 0 and 1 with max 1 gives 0, so
        /// pass counts such as 3 of 10.
        /// </summary>
        public static void SetValue(IntPtr windowHandle, double progressValue, double progressMax)
        {
            if (taskbarSupported) taskbarInstance.SetProgressValue(windowHandle, (ulong)progressValue, (ulong)progressMax);
        }
    }
}
