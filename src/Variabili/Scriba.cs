using System;
using System.Text;
namespace Zalmevo.Variabili
{
    /// <summary>
    /// La classe principale che può funzionare anche da sola dentro qualsiasi applicazione
    /// </summary>
    public class Scriba
    {
        /// <summary>
        /// All text lives in the single StringBuilder Scrittore. Stringa rebuilds a string on each
        /// read, and direct appends to the public Scrittore show up in Stringa.
        /// </summary>
        public Scriba(string stringa = "")
        {
            Stringa = stringa;
        }
        /// <summary>
        /// Constructor for Scriba
        /// </summary>
        /// <param name="stringa">String value of Scriba</param>
        public Scriba(StringBuilder stringa) : this(stringa.ToString())
        {
        }
        /// <summary>
        /// La stringa dello scriba
        /// </summary>
        /// <value>The stringa.</value>
        public string Stringa
        {
            get => Scrittore.ToString();
            set
            {
                // Null is stored as an empty string.
                if (string.IsNullOrEmpty(value))
                    value = "";
                Scrittore.Clear();
                Scrittore.Append(value);
            }
        }
        public readonly StringBuilder Scrittore = new StringBuilder();
        /// <summary>
        /// Un array di caratteri 
        /// </summary>
        /// <value>The string to byte array.</value>
        public byte[] ToByteArray => StringaToByteArray(Stringa);

        #region Info del Contenuto
        /// <summary>
        /// Funzione per il get del numero delle parole in una stringa
        /// </summary>
        /// <param name="stringa">The stringa.</param>
        /// <returns>System.Int32.</returns>
        public static int getNumeroParole(string stringa)
        {
            int output = 0;
            if (!string.IsNullOrEmpty(stringa))
                output= stringa.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries).Length;
            return output;
        }
        public static int getNumeroCaratteri(string Stringa)
        {
            int output = 0;
            // Null or empty gives 0.
            if (!string.IsNullOrEmpty(Stringa))
                output = Stringa.Length;
            return output;
        }
        /// <summary>
        /// La lunghezza
        /// </summary>
        /// <value>The lunghezza.</value>
        public int Lunghezza => getNumeroCaratteri(Stringa);
        /// <summary>
        /// I parole
        /// </summary>
        /// <value>The parole.</value>
        public int Parole => getNumeroParole(Stringa);
        #endregion
        #region Metodi
        /// <summary>
        /// Azioni relative all'aggiunta di una stringa all'interno di questa scriba
        /// </summary>
        /// <param name="Stringa">La stringa da aggiungere.</param>
        /// <param name="capo">if set to <c>true</c> [a capo].</param>
        public void Aggiungi(string Stringa, bool capo = false)
        {
            if (string.IsNullOrEmpty(Stringa))
                Stringa = "";
            Scrittore.Append(Stringa);
            // The line break is Environment.NewLine, added after the text.
            if (capo)
                Scrittore.AppendLine();
        }
        public void Aggiungi(char carattere) => Aggiungi(carattere.ToString());
        /// <summary>
        /// Azioni relative alla rimozione della stringa dalla scriba
        /// </summary>
        /// <param name="Stringa"></param>
        public void Rimuovi(string Stringa)
        {
            if (string.IsNullOrEmpty(Stringa))
                return;
            // Every occurrence is removed in one ordinal pass. Example: "abcab" minus "ab" leaves
            // "c", and "aaa" minus "aa" leaves "a".
            this.Stringa = Scrittore.ToString().Replace(Stringa, "");
        }
        /// <summary>
        /// Rimuovis the specified index.
        /// </summary>
        /// <param name="indice">The index.</param>
        /// <param name="lunghezza">The length.</param>
        /// <exception cref="System.ArgumentOutOfRangeException">
        /// indice
        /// or
        /// lunghezza
        /// </exception>
        public void Rimuovi(int indice, int lunghezza)
        {
            if (indice < 0)
                throw new ArgumentOutOfRangeException("indice");
            // A negative lunghezza passes this check and is rejected by StringBuilder.Remove with
            // ArgumentOutOfRangeException.
            if (indice + lunghezza > Lunghezza)
                throw new ArgumentOutOfRangeException("lunghezza");
            Scrittore.Remove(indice, lunghezza);
        }
        /// <summary>
        /// Azioni relative allo spegnimento della scriba
        /// </summary>
        public void Pulisci() => Scrittore.Clear();
        /// <summary>
        /// Generates a new line every '\n' character, also deletes '\r' characters
        /// </summary>
        /// <param name="testo">Testo da trasformare in multilinea</param>
        /// <returns></returns>
        public static string[] MultiLinea(string testo)
        {
            // An empty string also throws. Every "\r" is dropped first, so only "\n" splits lines.
            if (string.IsNullOrEmpty(testo))
                throw new ArgumentNullException("testo");
            return testo.Replace("\r", "").Split('\n');
        }
        public static string MultiLinea(string[] testo)
        {
            if (testo == null)
                throw new ArgumentNullException("testo");
            StringBuilder Scrivano = new StringBuilder();
            foreach (string Stringa in testo)
                Scrivano.AppendLine(Stringa);
            // Drops the line break added after the last line. Example: {"a","b"} gives "a",
            // NewLine, "b". An empty array gives "".
            return Scrivano.ToString().Substring(0, Math.Max(0, Scrivano.Length - Environment.NewLine.Length));
        }
        public static string SingolaRiga(string testo)
        {
            if (testo == null)
                throw new ArgumentNullException("testo");
            // A lone "\n" survives when Environment.NewLine is "\r\n".
            return testo.Replace("\r\n", string.Empty).Replace(Environment.NewLine, string.Empty);
        }
        /// <summary>
        /// Trasforma una stringa in un Array di byte
        /// </summary>
        /// <param name="stringa">La stringa da utilizzare per generare l' array</param>
        /// <returns></returns>
        /// <exception cref="ArgumentNullException">$param {nameof Stringa}</exception>
        public static byte[] StringaToByteArray(string stringa)
        {
            // Reads two hex characters per byte. Example: "0aff" gives 0x0A and 0xFF. An odd
            // length makes Substring throw, and non-hex characters make Convert.ToByte throw
            // FormatException.
            if (string.IsNullOrEmpty(stringa))
                throw new ArgumentNullException("Stringa");
            int lunghezza = stringa.Length;
            byte[] bytes = new byte[lunghezza / 2];
            for (int i = 0; i < lunghezza; i += 2)
                bytes[i / 2] = Convert.ToByte(stringa.Substring(i, 2), 16);
            return bytes;
        }
        #endregion
        #region System.Object
        /// <summary>
        /// Returns a <see cref="System.String"/> that represents this instance.
        /// </summary>
        /// <returns>
        /// A <see cref="System.String"/> that represents this instance.
        /// </returns>
        /// 
        public override string ToString() => Scrittore.ToString();
        /// <summary>
        /// Serves as a hash function for a particular type.
        /// </summary>
        /// <returns>
        /// A hash code for the current <see cref="T:System.Object"/>.
        /// </returns>
        public override int GetHashCode() => Stringa.GetHashCode();
        /// <summary>
        /// Determines whether the specified <see cref="T:System.Object"/>, is equal to this instance.
        /// </summary>
        /// <param name="scriba">The <see cref="T:System.Object"/> to compare with this instance.</param>
        /// <returns>
        ///   <c>true</c> if the specified <see cref="T:System.Object"/> is equal to this instance; otherwise, <c>false</c>.
        /// </returns>
        public override bool Equals(object scriba)
        {
            // Any object is compared through its ToString, so a string or StringBuilder with the
            // same text is equal. Null counts as empty, so an empty Scriba equals null.
            if (scriba == null)
                scriba = string.Empty;
            return Stringa == scriba.ToString();
        }
        #endregion
        #region Operatori
        /// <summary>
        /// Implements the opposite triggerer for passing a string to the scriba
        /// </summary>
        /// <param name="scriba">The left value.</param>
        /// <param name="Stringa">The string.</param>
        /// <returns></returns>
        public static Scriba operator +(Scriba scriba, string Stringa)
        {
            // The left operand is changed and returned, so in a = b + "x", a and b are the same
            // object.
            scriba.Aggiungi(Stringa);
            return scriba;
        }
        public static Scriba operator +(Scriba scriba, StringBuilder Stringa) => scriba + Stringa.ToString();
        public static Scriba operator +(Scriba scriba, Scriba Stringa) => scriba + Stringa.ToString();
        /// <summary>
        /// Implements the opposiste for of + for the scriba.
        /// </summary>
        /// <param name="scriba">The scriba.</param>
        /// <param name="Stringa">The string.</param>
        /// <returns></returns>
        public static Scriba operator -(Scriba scriba, string Stringa)
        {
            // Like +, this changes and returns the left operand.
            scriba.Rimuovi(Stringa);
            return scriba;
        }
        /// <summary>
        /// Por el Operador -
        /// </summary>
        /// <param name="scriba">The scriba.</param>
        /// <param name="Stringa">The stringa.</param>
        /// <returns></returns>
        public static Scriba operator -(Scriba scriba, StringBuilder Stringa) =>
            scriba - Stringa.ToString();
        /// <summary>
        /// Por el Operador -
        /// </summary>
        /// <param name="scriba">The scriba.</param>
        /// <param name="Stringa">The stringa.</param>
        /// <returns></returns>
        public static Scriba operator -(Scriba scriba, Scriba Stringa) =>
            scriba - Stringa.ToString();
        /// <summary>
        /// Implements the -
        /// </summary>
        /// <param name="scriba">The nelle quali la string verrà trasformata.</param>
        /// <returns></returns>
        public static Scriba operator -(Scriba scriba) => !scriba;
        /// <summary>
        /// Implements the unary ! operator eliminazione di tutti i caratteri per poi trasformarla in salamella.
        /// </summary>
        /// <param name="scriba">The nelle quali eliminare i caratteri e trasformarla in salsamella.</param>
        /// <returns></returns>
        public static Scriba operator !(Scriba scriba)
        {
            scriba.Pulisci();
            var Stringa = scriba.Stringa;
            foreach (char carattere in Stringa)
                scriba.Aggiungi(carattere.ToString());
            return scriba;
        }
        /// <summary>
        /// Implements the Uguale operator.
        /// </summary>
        /// <param name="scriba1">First scriba.</param>
        /// <param name="scriba2">Second scriba.</param>
        /// <returns></returns>
        public static bool operator ==(Scriba scriba1, Scriba scriba2) =>
            scriba1.Equals(scriba2);
        /// <summary>
        /// Implements the Uguale operator for Scriba and string.
        /// </summary>
        /// <param name="scriba">Value of the scriba.</param>
        /// <param name="Stringa">Value of the string.</param>
        /// <returns></returns>
        public static bool operator ==(Scriba scriba, string Stringa) =>
            scriba.Equals(Stringa);
        /// <summary>
        /// Implements the Uguale operator for Scriba and StringBuilder.
        /// </summary>
        /// <param name="scriba">Value of the scriba.</param>
        /// <param name="Stringa">Value of the stringbuilder.</param>
        /// <returns></returns>
        public static bool operator ==(Scriba scriba, StringBuilder Stringa) =>
            scriba.Equals(Stringa);
        /// <summary>
        /// Implements the Diseguale operator.
        /// </summary>
        /// <param name="scriba1">First scriba.</param>
        /// <param name="scriba2">Second scriba.</param>
        /// <returns></returns>
        public static bool operator !=(Scriba scriba1, Scriba scriba2) =>
            !scriba1.Equals(scriba2);
        /// <summary>
        /// Implements the Diseguale operator for Scriba and string.
        /// </summary>
        /// <param name="scriba">Value of the scriba.</param>
        /// <param name="Stringa">Value of the string.</param>
        /// <returns></returns>
        public static bool operator !=(Scriba scriba, string Stringa) =>
            !scriba.Equals(Stringa);
        /// <summary>
        /// Implements the Diseguale operator for Scriba and StringBuilder.
        /// </summary>
        /// <param name="scriba">Value of the scriba.</param>
        /// <param name="Stringa">Value of the stringbuilder.</param>
        /// <returns></returns>
        public static bool operator !=(Scriba scriba, StringBuilder Stringa) =>
            !scriba.Equals(Stringa);
        #endregion

    }
}
