using System;
using System.Collections.Generic;
using System.Text;
using Zalmevo.Files;
using Zalmevo.Percorsi;
namespace Zalmevo.Autori {
    /// <summary>
    /// Lista dei crediti del programma.
    /// </summary>
    public class Crediti {

        #region "Variabili"

        /// <summary>
        /// Lista di autori.
        /// </summary>
        public static string[] Autori {
            get { return lstAutori.ToArray(); }
            // Every assignment rebuilds the list with "Zalmevo" first and then the non-empty
            // names in order. Even assigning an empty array leaves exactly one author.
            set {

                lstAutori.Clear();
                lstAutori.Add(Etichette.sZalmevo);

                for (int n = 0; n < value.Length; n++) {
                    if (!string.IsNullOrEmpty(value[n])) {
                        lstAutori.Add(value[n]);
                    }
                }
            }
        }

        /// <summary>
        /// Array o singola parola d'identificazione. 
        /// <para>[0] Crediti   : nome del file di crediti (come nome del codice, e non del file vero e proprio)</para>
        /// <para>[1] Creato da : comando di creazione del supposto creatore.</para>
        /// </summary>
        private static string[] sCrediti { get; } = {
                                "Crediti",
                                "Creato da",
                            };

        /// <summary>
        /// Percorso di localizzazione e denominazione logico di localizzazione del file di Crediti.
        /// </summary>
        public static Percorso Percorso { get; } = new Percorso(Percorso.Programma.ToString() + myFile.getNomeLogico(sCrediti[0], Etichette.TXT));

        /// <summary>
        /// Lista di Autori che hanno realizzato questo programma.
        /// </summary>
        private static List<string> lstAutori { get; } = new List<string> {
                                                                                    Etichette.sZalmevo
                                                                                };
        #endregion

        #region "Sottoclassi Errori Eccezioni"

        /// <summary>
        /// Eccezione Sollevata quando s'intende eliminare il valore Zalmevo, cosa non possibile.
        /// </summary>
        internal class RemoveZalmevoException : Exception {
            /// <summary>
            /// Eccezione Default di RemoveZalmevoException ;-).
            /// </summary>
            public RemoveZalmevoException()
                : base(ErroriStringhe.sBecause + " " + Etichette.sZalmevo + " " + ErroriStringhe.sMake[1].ToLower() + " " + ErroriStringhe.sThis.ToLower() + " " + Etichette.sLibrary[0].ToLower() + Etichette.cVirgole[0] + " " + ErroriStringhe.sHe.ToLower() + " " + ErroriStringhe.CanBe(false, ErroriStringhe.sRemove[1]).ToLower() + Etichette.cPunti[0]) { }
        }

        #endregion

        #region "Consegna del file (non aperto)"

        private static void ControllaAutori() {
            if (Autori == null) {
                Autori = new string[] { };
            }

            // Reassigning through the setter restores the list to just "Zalmevo".
            if (Autori.Length < 1) {
                Autori = new string[] { };
            }

            bool trovato = false;

            string[] autori = Autori;
            // Walking backwards keeps the indices still to visit aligned with lstAutori while
            // entries are removed. The snapshot comes from ToArray on the same list, so position n
            // matches in both.
            for (int n = autori.Length - 1; n >= 0; n--) {

                if (string.IsNullOrEmpty(autori[n])) {
                    lstAutori.RemoveAt(n);
                } else if (autori[n] == Etichette.sZalmevo) {
                    trovato = true;
                }
            }

            // This puts the name back at the end if it is absent, so it may not be first.
            if (!trovato) {
                lstAutori.Add(Etichette.sZalmevo);
            }
        }

        #endregion

        #region "Funzioni lista Autori"

        /// <summary>
        /// Aggiunge l'autore alla lista degli Autori presi da Crediti.
        /// <para>Nota: Se contiene già il nome dell'autore, non lo aggiunge.</para>
        /// </summary>
        /// <param name="autore">Nome del nuovo autore da aggiungere alla lista.</param>
        public static void Aggiungi(string autore) {

            if (!string.IsNullOrEmpty(autore)) {
                foreach (string a in Autori) {
                    // Duplicates are detected case-insensitively on the trimmed name, so " Anna"
                    // is not added when "anna" exists. The stored form is also trimmed.
                    if (a.ToLower() == autore.Trim().ToLower())
                        return;
                }

                lstAutori.Add(autore.Trim());
            }
        }

        /// <summary>
        /// Rimuove il rispettivo autore della lista presi da Crediti.
        /// <para>Nota: Nessuna verifica di codice, e se la posizione dell'autore è posseduta da lui.</para>
        /// </summary>
        /// <param name="autore">Posizione dell'autore da rimuovere dalla lista degli autori.</param>
        /// <exception cref="ArgumentOutOfRangeException"></exception>
        public static void Rimuovi(int autore) {

            if (autore < 0 || autore >= lstAutori.Count) {
                throw new ArgumentOutOfRangeException("autore");
            } else if (lstAutori[autore].ToLower() == Etichette.sZalmevo.ToLower()) {
                throw new RemoveZalmevoException();
            }

            lstAutori.RemoveAt(autore);
        }

        /// <summary>
        /// Rimuove il rispettivo autore dalla lista presi da Crediti.
        /// <para>Nota: Nessuna verifica di codice e se la posizione dell'autore è posseduta da lui.</para>
        /// </summary>
        /// <param name="autore">Nome dell'autore da rimuovere dalla lista degli autori.</param>
        public static void Rimuovi(string autore) {
            // The protected name is matched case-insensitively, so "zalmevo" is refused too,
            // before any entry is touched.
            if (autore.ToLower() == Etichette.sZalmevo.ToLower()) {
                throw new RemoveZalmevoException();
            }

            // Walking backwards keeps indices still to visit valid after a RemoveAt, and every
            // case-insensitive match is removed, not just the first.
            for (int n = Autori.Length - 1; n >= 0; n--) {
                if (Autori[n].ToLower() == autore.ToLower()) {
                    lstAutori.RemoveAt(n);
                }
            }
        }

        /// <summary>
        /// Resetta la lista memorizzata degli Autori del file di Crediti.
        /// </summary>
        public void Reset() {
            // The setter re-adds "Zalmevo", so a reset leaves one author rather than an empty
            // list.
            Autori = new string[] { };
        }

        #endregion

        #region "Funzioni generiche"

        /// <summary>
        /// Creazione di un file come file di Crediti.
        /// </summary>
        public static void CreaFile() {
            // This runs first so the file always lists "Zalmevo" and holds no empty entries.
            ControllaAutori();


            // The header has no line break, so the first author shares the header line and each
            // later author gets its own line.
            StringBuilder Testo = new StringBuilder(sCrediti[1] + Etichette.cPunti[1] + " ");
            for (int n = 0; n < lstAutori.Count; n++) {
                Testo.AppendLine(lstAutori[n]);
            }

            myFile.Crea(Percorso, Testo.ToString(), false);
        }
        #endregion
    }
}
