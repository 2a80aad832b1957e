using Zalmevo.Variabili;
using Zalmevo.Files;
using Zalmevo.Percorsi;

namespace Zalmevo.Contacaratteri
{
    /// <summary>
    /// I settaggi per contacaratteri
    /// </summary>
    class Settaggio : SettaggioBase
    {
        /// <summary>
        /// Inizializze i setaggio per il programma
        /// </summary>
        internal static void Inizializza()
        {
            // Runs before any form exists, so the form's Load handler already reads the loaded
            // strings.
            Zalmevo.Autori.Crediti.CreaFile();
            // With no argument the "Italiano" default applies.
            Stringhe.Carica(); //lingua di default
        }
    }
}
