using System;
using System.Windows.Forms;

namespace ConvFormasPreimp
{
    /// <summary>
    /// Entry point of the Windows Forms converter.
    /// </summary>
    static class Program
    {
        /// <summary>
        /// Punto de entrada principal para la aplicación.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new frmConvertidor());
        }
    }
}
