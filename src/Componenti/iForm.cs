using System;
namespace Zalmevo.Componenti {
    /// <summary>
    /// Inserisce un Carica ed un Etichette.
    /// </summary>
    public interface iForm {
        /// <summary>
        /// Carica le informazioni mancanti all'avvio del programma.
        /// </summary>
        void Carica(object sender, EventArgs e);

        /// <summary>
        /// Inizializzazione del titolo nelle etichette.
        /// </summary>
        void NomiForm();

        /// <summary>
        /// Inzializzazione agli strumenti nella form.
        /// </summary>
        void Eventi();

        /// <summary>
        /// Valori di default se esistenti.
        /// </summary>
        void ValoriDefault();
    }
}
