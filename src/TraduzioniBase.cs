/*
 * Loads translation text files from a Traduzioni folder under the program path into a dictionary
 * keyed by file name. The folder is created once at type initialisation, getPercorso builds the
 * path of one language file inside it, and dTraduzioni scans the folder afresh on every read.
 */
using System.Collections.Generic;

namespace Zalmevo
{
    internal class TraduzioniBase
    {
        #region Percorsi
        protected static readonly Files.Cartella cTraduzioni =
            Files.Cartella.Crea(Percorsi.Percorso.Programma.ToString() + eTraduzioni
                + Percorsi.Percorso.Programma.Separatore, true);
        /// <summary>
        /// Called with no argument, gives the path of the Italiano txt file in that folder.
        /// </summary>
        protected static Percorsi.Percorso getPercorso(string lingua = eItaliano) =>
            new Percorsi.Percorso(cTraduzioni.Percorso + Files.myFile.getNomeLogico(lingua, Etichette.TXT));
        #endregion
        #region Stringhe preset
        protected const string eInglese = "Inglese";
        protected const string eItaliano = "Italiano";
        private const string eTraduzioni = "Traduzioni";
        #endregion
        #region Metodi
        /// <summary>
        /// <para>Restituisce il dizionario con tutte le traduzioni all'interno della cartella dedicata.</para>
        /// </summary>
        public static Dictionary<string, string[]> dTraduzioni
        {
            get
            {
                Dictionary<string, string[]> d = new Dictionary<string, string[]>();
                foreach (var file in cTraduzioni.Files)
                {
                    // Only files whose Estensione equals "txt" exactly, compared case-sensitively,
                    // are included. When two files share a Nome, the first one listed is kept and
                    // later ones are skipped without throwing.
                    if (file.Estensione == Etichette.TXT)
                    {
                        if (!d.ContainsKey(file.Nome))
                        {
                            d.Add(file.Nome, file.ContenutoMultilinea);
                        }
                    }
                }
                return d;
            }
        }
        #endregion
    }
}
