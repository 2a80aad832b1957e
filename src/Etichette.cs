/*
 * Holds the shared vocabulary of labels, separators and punctuation that the rest of the library
 * indexes into when composing text. Plain words are constants, while nouns with plural forms and
 * character sets are arrays read by position. For example, cPunti[0] is the full stop that ends
 * most exception messages and cApici[0] is the apostrophe. Apostrofo, Server and Uguale assemble
 * small fragments from these tables, and ErroriStringhe and the empty-collection exceptions use
 * Apostrofo to form contractions and possessives.
 */
namespace Zalmevo
{
    public class Etichette
    {
        #region Parole
        internal const string sZalmevo = "Zalmevo";
        /// <summary>
        /// Carriage return plus line feed, used to break a message box text onto a second line.
        /// </summary>
        public const string sACapo = "\r\n";
        public const char cSpazio = ' ';
        public const char cTab = '\t';
        /// <summary>
        /// The character with code 0, which Generale.getNull returns for char.
        /// </summary>
        public const char cVuoto = (char)0;
        public const string sVuoto = "";
        public const string DLL = "dll";
        public const string DOM = "DOM";
        public const string EXE = "exe";
        public const string TXT = "txt";
        public const string sCsharp = "C#";
        public const string sNullo = "Nullo";
        internal const char cD = 'D';
        public const string sData = "Data";
        internal const string sGeneric = "Generic";
        public const string sID = "ID";
        public const string sInternet = "Internet";
        internal const string sLocal = "Local";
        public const string sLocalHost = "Localhost";
        internal const string sMAC = "MAC";
        internal const string sRoot = "Root";
        #endregion
        #region Array variabili
        /// <summary>
        /// Each =&gt; array is created fresh on every read and read by index, with the singular at
        /// 0 and the plural at 1. sDatabase adds the abbreviation at 2, and sIP holds the two
        /// versioned forms at 1 and 2.
        /// </summary>
        public static string[] sAdress => new string[] { "Adress", "Adresses" };
        public static string[] sArray => new string[] { "Array", "Arrays" };
        public static string[] sBackup => new string[] { "Backup", "Backups" };
        public static string[] sClient => new string[] { "Client", "Clients" };
        internal static string[] sClose => new string[] { "Close", "Closes", "Closing", "Closed" };
        public static string[] sColumn => new string[] { "Column", "Columns" };
        public static string[] sComputer => new string[] { "Computer", "Computers" };
        public static string[] sConnetion => new string[] { "Connection", "Connections" };
        public static string[] sDatabase => new string[] { "Database", "Databases", "DB" };
        public static string[] sDefault => new string[] { "Default", "Defaults" };
        public static string[] sDice => new string[] { "Dice", "Dices" };
        public static string[] sDirectory => new string[] { "Directory", "Directories" };
        public static string[] sDisk => new string[] { "Disk", "Disks" };
        public static string[] sDictonary => new string[] { "Dictonary", "Dictionaries" };
        public static string[] sEndpoint => new string[] { "Endpoint", "Endpoints" };
        public static string[] sFace => new string[] { "Face", "Faces" };
        public static string[] sFile => new string[] { "File", "Files" };
        public static string[] sEMail => new string[] { "E-mail", "E-mails" };
        internal static string[] sIP => new string[] { "IP", "IPv4", "IPv6" };
        public static string[] sLibrary => new string[] { "Library", "Libraries" };
        internal static string[] sLimit => new string[] { "Limit", "Limits" };
        public static string[] sList => new string[] { "List", "Lists" };
        public static string[] sLogin => new string[] { "Login", "Logins" };
        public static string[] sLog => new string[] { "Log", "Logs" };
        public static string[] sKey => new string[] { "Key", "Keys" };
        public static string[] sMessage => new string[] { "Message", "Messages" };
        internal static string[] sName => new string[] { "Name", "Names" };
        public static string[] sNetwork => new string[] { "Network", "Networks" };
        internal static string[] sOpen => new string[] { "Open", "Opens", "Opening", "Opened" };
        public static string[] sPage => new string[] { "Page", "Pages" };
        public static string[] sPassword => new string[] { "Password", "Passwords" };
        public static string[] sPath => new string[] { "Path", "Paths" };
        public static string[] sProcess => new string[] { "Process", "Processes" };
        /// <summary>
        /// Unlike its neighbours, sQuery is initialised once and every read returns the same array
        /// instance. A change made to an element through one reference is therefore seen by all
        /// later readers.
        /// </summary>
        public static string[] sQuery { get; } = { "Query", "Queries" };
        public static string[] sRow => new string[] { "Row", "Rows" };
        public static string[] sSchema => new string[] { "Schema", "Schemas" };
        public static string[] sScript => new string[] { "Script", "Scripts" };
        public static string[] sSeme => new string[] { "Seed", "Seeds" };
        public static string[] sServer => new string[] { "Server", "Servers" };
        public static string[] sTable => new string[] { "Table", "Tables" };
        public static string[] sSheet => new string[] { "Sheet", "Sheets" };
        public static string[] sTime => new string[] { "Time", "Times" };
        public static string[] sType => new string[] { "Type", "Types" };
        public static string[] sUsername => new string[] { "Username", "Usernames" };
        public static string[] sValue => new string[] { "Value", "Values" };
        public static string[] sView => new string[] { "View", "Views" };
        public static string[] sWeb => new string[] { "Web", "Webs" };
        #endregion
        #region Array caratteri
        /// <summary>
        /// Callers rely on positions here too: cPunti[2] is '!', cUguaglianza[0] is '=',
        /// cParentesi[0] and [1] are the round brackets, and cVirgole[0] is the comma used by
        /// ErroriStringhe.OneParameter.
        /// </summary>
        public static char[] cPunti => new char[] { '.', ':', '!', '?' };
        public static char[] cVirgole => new char[] { ',', ';' };
        public static char[] cApici => new char[] { '\'', '"', '`' };
        public static char[] cSlash => new char[] { '\\', '/', '|' };
        public static char[] cTrattini => new char[] { '-', '_' };
        public static char[] cUguaglianza => new char[] { '=', '<', '>' };
        public static char[] cParentesi => new char[] { '(', ')', '[', ']', '{', '}', '«', '»' };
        public static char[] cValute => new char[] { '$', '€', '£' };
        public static char[] cPunteggiaturaExtra => new char[] { '*', '@', '+', '%', '#', '&', '§', 'ç', '^', '°' };
        #endregion
        #region Preset
        /// <summary>
        /// Gives "E-mail adress". The two presets below join with a hyphen and keep the capital,
        /// giving "IP-Adress" and "MAC-Adress".
        /// </summary>
        public static string EMailAdress =>
            sEMail[0] + " " + sAdress[0].ToLower();
        public static string IPAdress =>
            sIP[0] + cTrattini[0] + sAdress[0];
        public static string MACAdress =>
            sMAC + cTrattini[0] + sAdress[0];
        #endregion
        #region Metodi
        /// <summary>
        /// <para>Restituisce una stringa contente l'apostrofo.</para>
        /// </summary>
        public static string Apostrofo(string prima, string dopo)
        {
            // Null and empty arguments are both treated as empty, so the result is never null.
            // ("Can", "t") gives "Can't", ("", "s") gives "'s", and two nulls give a lone
            // apostrophe.
            if (string.IsNullOrEmpty(prima))
            { prima = string.Empty; }
            if (string.IsNullOrEmpty(dopo))
            { dopo = string.Empty; }

            return prima + cApici[0] + dopo;
        }
        /// <summary>
        /// Server("1") gives "Server 1", while null or empty cosa gives just "Server".
        /// </summary>
        public static string Server(string cosa)
        {
            System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder(sServer[0]);
            if (!string.IsNullOrEmpty(cosa))
            {
                stringBuilder.Append(' ' + cosa);
            }

            return stringBuilder.ToString();
        }
        /// <summary>
        /// <para>Restituisce una stringa che indica la possibilità di confrontazione.</para>
        /// </summary>
        public static string Uguale(bool? uguale = false)
        {
            System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder();

            // Matches on the nullable bool: true writes '=', false writes '!', and null matches
            // neither case and writes nothing.
            switch (uguale)
            {
                case true:
                    stringBuilder.Append(cUguaglianza[0]);
                    break;
                case false:
                    stringBuilder.Append(cPunti[2]);
                    break;
            }

            // A second '=' is always appended, so true gives "==", false (the default) gives "!=",
            // and null gives "=".
            return stringBuilder.Append(cUguaglianza[0]).ToString();
        }
        #endregion
    }
}
