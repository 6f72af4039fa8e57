using System;
using System.Windows.Forms;

namespace PWMS
{
    static class Program
    {
        /// <summary>
        /// The main entry point: opens the connection form.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new PerForm.F_Con());
        }
    }
}
