using System;
using System.Windows.Forms;
using LANRERIA.BussinesLayer.Managers ;
using LatticeNavigator.Forms;

namespace LatticeNavigator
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

            Application.Run(new fmMain());
            // Runs only after the main form closes and Application.Run returns, releasing the
            // business manager at exit.
            BussinesManager.Instance().BussinesManagerFinalize(); //uvolnění bussines manageru při ukončení

        }
    }
}
