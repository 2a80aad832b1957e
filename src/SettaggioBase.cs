/*
 * Keeps the program's error log and settings file and shuts the program down after a failure. Both
 * paths are fixed at type initialisation from the program folder plus the names Errore and
 * Impostazioni with the txt extension. ChiudiProgramma(Exception) logs through SalvaErrore, shows
 * the message and then ends the process.
 */
using System.Windows.Forms;

namespace Zalmevo
{
    public class SettaggioBase
    {
        #region Percorsi
        private static readonly Percorsi.Percorso pErrore = new Percorsi.Percorso(
            Percorsi.Percorso.Programma.ToString() +
            Files.myFile.getNomeLogico(eErrore, Etichette.TXT));
        private static readonly Percorsi.Percorso pImpostazioni = new Percorsi.Percorso(
            Percorsi.Percorso.Programma.ToString() +
            Files.myFile.getNomeLogico(eImpostazioni, Etichette.TXT));

        protected static Files.myFile fErrori
        {
            get
            {
                // Existence is checked on every access, so a log file deleted while the program
                // runs is recreated on the next write.
                Files.myFile f; if (!Files.myFile.Esiste(pErrore, out f)) { f = Files.myFile.Crea(pErrore); }
                return f;
            }
        }
        protected static Files.myFile fImpostazioni
        {
            get
            {
                Files.myFile f; if (!Files.myFile.Esiste(pImpostazioni, out f)) { f = Files.myFile.Crea(pImpostazioni); }
                return f;
            }
        }
        #endregion
        #region Stringhe preset
        private const string eErrore = "Errore";
        private const string eImpostazioni = "Impostazioni";
        private const string eProgrammaChiuso = "Il programma verrà chiuso";
        #endregion
        #region Metodi
        public static void Inizializza()
        {
        }
        internal static void SalvaErrore(System.Exception errore, bool esteso)
        {
            if (errore != null)
            {
                // esteso chooses between ToString, which includes the exception type and stack
                // trace, and Message alone. A null error writes nothing.
                if (esteso)
                { fErrori.Scrivi(errore.ToString()); }
                else
                { fErrori.Scrivi(errore.Message); }
            }
        }
        internal static void ChiudiProgramma(string messaggio = "")
        {
            // An empty message skips the dialog. Otherwise the dialog shows the text, a full stop,
            // a line break and the closing notice.
            if (!string.IsNullOrEmpty(messaggio))
            {
                MessageBox.Show(messaggio + Etichette.cPunti[0] + Etichette.sACapo + 
                    eProgrammaChiuso + Etichette.cPunti[0]);
            }
            // Exits with code 0 in every case, including after an error.
            System.Environment.Exit(0);
        }
        internal static void ChiudiProgramma(System.Exception errore,bool esteso = true)
        {
            string mess = string.Empty;
            // With a null error nothing is logged, and the program closes without a dialog.
            if (errore != null)
            {
                SalvaErrore(errore, esteso);
                mess = errore.Message;
            }

            ChiudiProgramma(mess);
        }
        #endregion
    }
}
