/*
 * Builds the English words and short phrases that the exception classes join into their messages.
 * Single words are constants, while word families sit in string arrays whose index picks the form,
 * such as sBe[1] for "Is" or sFail[1] for "Failed". The methods chain together: Is and Can call
 * Etichette.Apostrofo for contractions, IsThis starts from Is, CanBe starts from Can, and
 * OneParameter hands its text to OneOfThis. No state is kept, and every call rebuilds its result
 * from the tables.
 */
namespace Zalmevo
{
    /// <summary>
    /// <para>Classe con tutte le possibili stringhe che potrebbero comparire nelle eccezioni.</para>
    /// </summary>
    internal class ErroriStringhe
    {
        #region Parole

        internal const string sBecause = "Because";
        internal const string sCompatible = "Compatible";
        internal const string sConvertible = "Convertible";
        internal const string sDifferent = "Different";
        internal const string sDuplicate = "Duplicate";
        internal const string sEmpty = "Empty";
        internal const string sFatal = "Fatal";
        internal const string sFormat = "Format";
        internal const string sFrom = "From";
        internal const string sHe = "He";
        internal const string sIn = "In";
        internal const string sInsufficient = "Insufficient";
        internal const string sLast = "Last";
        internal const string sLeast = "Least";
        internal const string sMore = "More";
        internal const string sNegative = "Negative";
        internal const string sNothing = "Nothing";
        internal const string sOf = "Of";
        internal const string sProbably = "Probably";
        internal const string sThat = "That";
        internal const string sThe = "The";
        internal const string sThen = "Then";
        internal const string sThere = "There";
        internal const string sThis = "This";
        internal const string sTo = "To";
        internal const string sValid = "Valid";
        internal const string sWith = "With";
        internal const string sElements = "elements";
        internal const string sPhishing = "phishing attempt";
        internal const string sExist = "already exist";

        #endregion
        #region Array varia

        /// <summary>
        /// Each expression-bodied array property returns a new array on every read, so a caller
        /// that changes an element changes only its own copy. Callers elsewhere depend on the index
        /// order, so reordering or inserting forms changes the messages they build.
        /// </summary>
        internal static string[] sA => new string[] { "A", "An", "At" };
        internal static string[] sBe => new string[] { "Be", "Is", "Are", "Am", "Was", "Were" };
        internal static string[] sCan => new string[] { "Can", "Could" };
        internal static string[] sChange => new string[] { "Change", "Changed", "Changing" };
        internal static string[] sDetect => new string[] { "Detect", "Detected", "Detecting" };
        public static string[] sDo => new string[] { "Do", "Did", "Doing", "Does", "Done" };
        public static string[] sError => new string[] { "Error", "Errors" };
        internal static string[] sFail => new string[] { "Fail", "Failed", "Failing" };
        internal static string[] sFind => new string[] { "Find", "Found", "Finding" };
        internal static string[] sHave => new string[] { "Have", "Has", "Had", "Having" };
        internal static string[] sInside => new string[] { "Inside", "Ouside" };
        /// <summary>
        /// Letters for contractions, lowered before use: index 0 gives the possessive "'s", index 1
        /// the "t" of "Can't" and "Isn't", and index 2 the "n" appended to "Is".
        /// </summary>
        internal static char[] sLettera => new char[] { 'S', 'T', 'N' };
        internal static string[] sLogico => new string[] { "And", "Or" };
        internal static string[] sMake => new string[] { "Make", "Made", "Making" };
        public static string[] sOperation => new string[] { "Operation", "Operations" };
        internal static string[] sParameter => new string[] { "Parameter", "Parameters" };
        internal static string[] sNo => new string[] { "No", "Not" };
        internal static string[] sOne => new string[] { "One", "Ones" };
        internal static string[] sRemove => new string[] { "Remove", "Removed", "Removing" };
        internal static string[] sSet => new string[] { "Set", "Setting", "Setted" };
        internal static string[] sValue => new string[] { "Value", "Values" };
        internal static string[] sWarning => new string[] { "Warning", "Warnings" };

        #endregion
        #region Preset stringa

        /// <summary>
        /// Evaluates to "Fatal error". Although it is public, it can only be reached inside the
        /// assembly, because the containing class is internal.
        /// </summary>
        public static string sFatalError => ErroriStringhe.sFatal + " " + sError[0].ToLower();

        #endregion
        #region Metodi

        /// <summary>
        /// <para>Restituisce una stringa come 'CAN' o 'CANT' per indicare 
        /// l'azione di poter fare qualcosa.</para>
        /// </summary>
        internal static string Can(bool positivo)
        {
            // True gives "Can". False calls Apostrofo("Can", "t") and yields "Can't", keeping the
            // capital C.
            if (positivo)
            {
                return sCan[0];
            }
            else
            {
                return Etichette.Apostrofo(
                    sCan[0],
                    sLettera[1].ToString().ToLower());
            }
        }

        /// <summary>
        /// <para>Restituisce una stringa per confermare o negare 
        /// un'azione possibile.</para>
        /// </summary>
        internal static string Is(bool positivo, string stringa = "")
        {
            System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder();

            if (positivo)
            {
                stringBuilder.Append(sBe[1]);
            }
            else
            {
                // The negative form is "Is" plus "n", then an apostrophe and "t", giving "Isn't".
                stringBuilder.Append(
                    Etichette.Apostrofo(
                        sBe[1] + sLettera[2].ToString().ToLower(),
                        sLettera[1].ToString().ToLower()));
            }

            // With stringa "Valid" the result becomes "Is a valid" or "Isn't a valid". The added
            // word is always lowered, and null or empty adds nothing.
            if (!string.IsNullOrEmpty(stringa))
            {
                stringBuilder.Append(' ' + sA[0].ToLower() + " " + stringa.ToLower());
            }

            return stringBuilder.ToString();
        }

        /// <summary>
        /// <para>Restituisce una stringa per confermare o negare 
        /// un'azione possibile.</para>
        /// </summary>
        internal static string IsThis(bool positivo, string stringa = "")
        {
            // Starts from Is without its stringa, so no article is inserted: IsThis(false, "Set")
            // gives "Isn't set".
            System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder(
                ErroriStringhe.Is(positivo));

            if (!string.IsNullOrEmpty(stringa))
            {
                stringBuilder.Append(' ' + stringa.ToLower());
            }

            return stringBuilder.ToString();
        }

        /// <summary>
        /// <para>Restituisce una stringa per confermare o negare 
        /// la possibilità che un punto di vista assuma determinate caratteristiche.</para>
        /// </summary>
        internal static string CanBe(bool positivo, string stringa = "")
        {
            System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder(
                ErroriStringhe.Can(positivo));
            // "be" is always appended, so CanBe(false, "Empty") gives "Can't be empty" and
            // CanBe(true) gives "Can be".
            stringBuilder.Append(' ' + sBe[0].ToLower());

            if (!string.IsNullOrEmpty(stringa))
            {
                stringBuilder.Append(' ' + stringa.ToLower());
            }

            return stringBuilder.ToString();
        }

        /// <summary>
        /// <para>Restituisce una stringa che indica posizione nello spazio del cosa specificato.</para>
        /// </summary>
        internal static string At(string cosa = "")
        {
            // At("Least") gives "At Least". Unlike Is, IsThis and CanBe, this method keeps cosa in
            // its own case, and null or empty gives just "At".
            System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder(sA[2]);
            if (!string.IsNullOrEmpty(cosa)) { stringBuilder.Append(" " + cosa); }
            return stringBuilder.ToString();
        }

        /// <summary>
        /// <para>Restituisce la stringa 'ONE OF THIS' 
        /// che indica un elemento del totale di una raccolta</para>
        /// </summary>
        internal static string OneOfThis(string cosa = "")
        {
            // OneOfThis("x") gives "One of x", with cosa appended unchanged.
            System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder(
                sOne[0] + " " + sOf.ToLower());
            if (!string.IsNullOrEmpty(cosa)) { stringBuilder.Append(" " + cosa); }
            return stringBuilder.ToString();
        }

        /// <summary>
        /// <para>Restituisce una stringa conenente l'elenco completo dei parametri (se presenti)
        /// del metodo dal quale viene invocata.</para>
        /// </summary>
        internal static string OneParameter(string[] parametri)
        {
            // The prefix reads "One this parameters".
            System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder(
                sOne[0] + " " + sThis.ToLower() + " " + sParameter[1].ToLower());
            // A null or empty array leaves only the prefix, with no brackets. For {"a","b"} the
            // loop appends "(a,b)": a comma follows every element except the last, with no space.
            if (parametri != null && parametri.Length > 0)
            {
                stringBuilder.Append(Etichette.cParentesi[0].ToString());
                for (int i = 0, e = parametri.Length; i < e; i++)
                {
                    stringBuilder.Append(parametri[i]);
                    if (i < parametri.Length - 1)
                    {
                        stringBuilder.Append(Etichette.cVirgole[0].ToString());
                    }
                }
                stringBuilder.Append(Etichette.cParentesi[1].ToString());
            }
            // The whole text passes through OneOfThis, so {"a","b"} ends as "One of One this
            // parameters(a,b)".
            return OneOfThis(stringBuilder.ToString());
        }

        #endregion
    }
}
