/*
 * Starts the Windows Forms app: it enables visual styles, creates a VersionManager and runs the
 * WelveLio main form with it until that form closes.
 */
using System;
using System.Windows.Forms;
using WelveLio.Versioning;
namespace WelveLio
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            VersionManager vm = new VersionManager();

             Application.Run(new WelveLio(vm));
        }
    }
}
