/*
 * Starts the program: sets up Windows Forms rendering, loads the settings and the default language
 * strings, then runs the main form. Any exception that escapes is shown in a message and recorded.
 */
using System;
using System.Windows.Forms;

namespace Zalmevo.Contacaratteri
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            try
            {
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);

                Settaggio.Inizializza();
                Application.Run(new frmMain());
            }
            catch (Exception ex)
            {
                MessageBox.Show(Stringhe.sSegnalare + Etichette.sACapo + ex.Message);
                SettaggioBase.SalvaErrore(ex, true);
            }
        }
    }
}
