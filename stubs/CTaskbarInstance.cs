// Stand-in for Windows' taskbar (the TaskbarList COM class), compiled in place of
// src/AutoCropBD/CTaskbarInstance.cs when the build is not on Windows: there is no COM and no
// taskbar here. It implements the same interface and only keeps what it is told.
using System;

namespace AutoCropBD
{
    partial class CTaskbarProgress
    {
        private class TaskbarInstance : ITaskbarList3
        {
            internal TaskbarStates state = TaskbarStates.NoProgress;
            internal ulong completed, total;

            public void HrInit() { }
            public void AddTab(IntPtr hwnd) { }
            public void DeleteTab(IntPtr hwnd) { }
            public void ActivateTab(IntPtr hwnd) { }
            public void SetActiveAlt(IntPtr hwnd) { }
            public void MarkFullscreenWindow(IntPtr hwnd, bool fFullscreen) { }

            public void SetProgressValue(IntPtr hwnd, ulong ullCompleted, ulong ullTotal)
            {
                completed = ullCompleted;
                total = ullTotal;
            }

            public void SetProgressState(IntPtr hwnd, TaskbarStates tbpFlags)
            {
                state = tbpFlags;
            }
        }
    }
}
