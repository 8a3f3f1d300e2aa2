using System;
using System.Windows.Forms;

namespace AutoCropBD
{
    static class Program
    {
        /// <summary>
        /// Point d'entrée : la fenêtre principale
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new CMainForm());
        }
    }
}
