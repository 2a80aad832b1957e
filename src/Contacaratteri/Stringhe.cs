/*
 * Holds the six interface strings, which start from Italian defaults, and moves them to and from a
 * file for each language. Salva writes the current values one per line. Carica takes the lines
 * stored for a language and assigns them back in the same order, writing the file first when the
 * language has no entry or only empty lines.
 */
using System;
using System.Text;
using Zalmevo.Variabili;
using Zalmevo.Percorsi;
using Zalmevo.Files;
namespace Zalmevo.Contacaratteri
{
    /// <summary>
    /// Informazioni della lingua
    /// </summary>
    class Stringhe : TraduzioniBase
    {
        #region PROPRIETA'

        internal static string sCaratteri { get; private set; } = "Caratteri";
        internal static string sCarica { get; private set; } = "Carica";
        internal static string sContacaratteri { get; private set; } = "Contacaratteri";
        internal static string sParole { get; private set; } = "Parole";
        internal static string sSalva { get; private set; } = "Salva";
        internal static string sSegnalare { get; private set; } = "Segnalare l'errore al produttore del programma.";

        #endregion PROPRIETA'
        #region SALVA
        /// <summary>
        /// salva la traduzione
        /// </summary>
        internal static void Salva(string lingua = eItaliano)
        {
            //controllo le variabili
            if (!string.IsNullOrEmpty(lingua))
            {
                // The line order here must match the assignment order in Carica, because lines are
                // matched only by position.
                StringBuilder s = new StringBuilder();
                s.AppendLine(sContacaratteri);
                s.AppendLine(sCaratteri);
                s.AppendLine(sParole);
                s.AppendLine(sSalva);
                s.AppendLine(sCarica);
                s.AppendLine(sSegnalare);
                
                myFile.Crea(getPercorso(lingua), s.ToString(), false);
            }
        }
        #endregion SALVA

        #region CARICA
        /// <summary>
        /// carica la traduzione
        /// </summary>
        internal static void Carica(string lingua = eItaliano)
        {
            //controllo le variabili
            if (!string.IsNullOrEmpty(lingua))
            {
                if (!dTraduzioni.ContainsKey(lingua))
                {
                    Salva(lingua);
                }

                // An entry whose lines are all null or empty counts as missing too.
                if (Variabili.Lista.IsNullOrEmpty(dTraduzioni[lingua]))
                {
                    Salva(lingua);
                }

                string[] v = dTraduzioni[lingua];

                int i = 0;
                try
                {
                    sContacaratteri = v[i++];
                    sCaratteri = v[i++];
                    sParole = v[i++];
                    sSalva = v[i++];
                    sCarica = v[i++];
                    sSegnalare = v[i++];
                }
                catch (IndexOutOfRangeException)
                {
                    // A short entry, for example four lines, replaces the first four strings and
                    // then v[4] throws. The file is then rewritten with those four plus the
                    // current sCarica and sSegnalare, and read again.
                    Salva(lingua);
                    Carica(lingua);
                }
            }
        }
        #endregion CARICA
    }
}
