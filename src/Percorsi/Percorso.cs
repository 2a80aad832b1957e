using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Zalmevo.Variabili;

namespace Zalmevo.Percorsi {
    /// <summary>
    /// Rapresenta un percorso di sistema sia interno che rete
    /// </summary>
    public class Percorso {

        /// <summary>
        /// Rappresenta il carattere di separazione del percorso ("/ o \")
        /// </summary>
        public char Separatore { get => cSeparatore; set {
                if (value == Etichette.cSlash[0] || value == Etichette.cSlash[1]) {
                    cSeparatore = value;

                } else throw new InvalidException("Separatore");
            } }

        protected char cSeparatore;

        private string sFile;
        private string sEstensione;

        /// <summary>
        /// Restituisce o assegna il percorso per una cartella dove si trova il file desiderato
        /// </summary>
        public string[] Cartelle {
            get => sCartelle; set {
                // A null or empty array gives an empty folder list. Empty names are skipped, and a
                // name with a forbidden character throws InvalidException.
                if (value.IsNullOrEmpty()) {
                    value = new string[0];
                }
                List<string> val = new List<string>();
                foreach (string s in value) {
                    if (!String.IsNullOrEmpty(s)) {
                        if (ContieneNonValidi(s)) {
                            throw new InvalidException("Directory");
                        }
                        val.Add(s);
                    }
                }
                sCartelle = val.ToArray();
            }
        }


        /// <summary>
        /// Restituisce o assegna il file al percorso desiderato. Se il valore è nullo o vuoto, il percorso si riferirà a una cartella
        /// </summary>
        public string File { get => sFile; set {
                // Empty text is stored as null, so a path with no file name always reports null,
                // never "".
                if (String.IsNullOrEmpty(value)) {
                    value = null;
                }
                sFile = value;
            } }

        /// <summary>
        /// Restituisce o assegna l'estensione del file al percorso. NON impostare "." all'inizio. Se NULLA il percorso si riferirà a una dieectory e NON a un file
        /// </summary>
        public string Estensione { get => sEstensione; set {
                if (String.IsNullOrEmpty(value)) {
                    value = null;
                }
                sEstensione = value;
            } }

        /// <summary>
        /// Restituisce o assegna la lettera del disco nella quale si trova il file o la cartella
        /// </summary>
        public char Disco { get => cDisco; set {
                // Any letter is accepted, not only A-Z. Non-Latin letters also pass Char.IsLetter.
                if(!Char.IsLetter(value)) {
                    throw new InvalidException("Disco");
                }
                cDisco = value;
            } }

        /// <summary>
        /// Caratteri NON validi all'interno di un percorso, cartella o file
        /// </summary>
        internal static char[] vCaratteriProibiti {
            get {
                // A new array is built on every read, so callers can't change the shared set of
                // forbidden characters.
                return new char[] { Etichette.cPunti[1], Etichette.cPunti[3], Etichette.cSlash[0], Etichette.cSlash[1], Etichette.cSlash[2], Etichette.cApici[1], Etichette.cUguaglianza[1], Etichette.cUguaglianza[2],  Etichette.cPunteggiaturaExtra[0]};

            }

        }

        protected char cDisco = sDiscoWindows;

        /// <summary>
        /// Restituisce il dirctory della cartella dove è collocato l'applicativo in esecuzione
        /// </summary>
        public static Percorso Programma { get => new Percorso(AppDomain.CurrentDomain.BaseDirectory); }

        /// <summary>
        /// Restituisce i percorsi delle cartelle standard dove vengono installati i programmi sul sistema locale
        /// </summary>
        public static Percorso[] Programmi { get; } = new Percorso[] { new Percorso(sDiscoWindows, new string[] { "Program Files" }), new Percorso(sDiscoWindows, new string[] { "Program Files (x86)" }) };

        /// <summary>
        /// Il disco di sistema, in 99.9% dei casi C
        /// </summary>
        public const char sDiscoWindows = 'C';


        private string[] sCartelle = new string[0];

        /// <summary>
        /// Inizializza un nuovo percorso con l'indirizzo specificato
        /// </summary>
        /// <param name="separatore">Il separatore da utilizzare</param>
        public Percorso(char separatore = Etichette.cVuoto) {
            if (separatore == Etichette.cVuoto) {
                separatore = Etichette.cSlash[0];
            }
            // A letter, digit or whitespace can't separate path segments, so it falls back to
            // cSlash[0]. The Separatore setter throws on any other character that is neither
            // cSlash[0] nor cSlash[1].
            if (Char.IsWhiteSpace(separatore) || Char.IsLetterOrDigit(separatore)) {
                separatore = Etichette.cSlash[0];
            }
            Separatore = separatore;
        }

        /// <summary>
        /// Inizializza un nuovo percorso con l'indirizzo specificato
        /// </summary>
        /// <param name="cartelle">Le cartelle nelle quali si trova il file</param>
        /// <param name="nomefile">Il nome del file</param>
        /// <param name="estensione">L'estensione del file</param>
        /// <param name="separatore">Il separatore da utilizzare</param>
        protected Percorso(string[] cartelle = null, string nomefile = "", string estensione = "", char separatore = '\\') : this(separatore) {
            Cartelle = cartelle;
            File = nomefile;
            Estensione = estensione;
        }

        /// <summary>
        /// Inizializza un nuovo percorso con l'indirizzo specificato
        /// </summary>
        /// <param name="disco">Il disco nel quale risiede il file la lettera A-Z (Usualmente C || D)</param>
        /// <param name="cartelle">Le cartelle nelle quali si trova il file</param>
        /// <param name="nomefile">Il nome del file</param>
        /// <param name="estensione">L'estensione del file</param>
        /// <param name="separatore">Il separatore da utilizzare</param>
        public Percorso(char disco, string[] cartelle = null, string nomefile = "", string estensione = "", char separatore = '\\') : this(cartelle, nomefile, estensione, separatore) { Disco = disco; }

        /// <summary>
        /// Inizializza un nuovo percorso con l'indirizzo specificato.
        /// </summary>
        /// <param name="percorso">Il testo contenente il percorso.</param>
        public Percorso(string percorso) {
            // The text is parsed into a temporary object and only its local fields are copied.
            // Network fields are lost when the text is a network path.
            if (isPercorso(percorso, out Percorso letto)) {
                Disco = letto.Disco;
                Cartelle = letto.Cartelle;
                File = letto.File;
                Estensione = letto.Estensione;
                Separatore = letto.Separatore;
            } else throw new InvalidException("sPath", "percorso");
        }

        /// <summary>
        /// Vero se il testo indicato contiene caratteri proibiti
        /// </summary>
        static private bool ContieneNonValidi(string nome) {
            foreach (char c in vCaratteriProibiti) {
                if (nome.Contains(c.ToString())) {
                    return true;
                }
            }
            return false;
        }


        /// <summary>
        /// Restituisce una valore che indica se la stringa inserita corrisponde a un percorso valido
        /// </summary>
        /// <param name="Stringa">La stringa da valutare</param>
        static public bool isPercorso(string Stringa) {
            return isPercorso(Stringa, out _);

        }


        /// <summary>
        /// Restituisce una valore che indica se la stringa inserita corrisponde a un percorso valido
        /// </summary>
        /// <param name="Stringa">La stringa da valutare</param>
        /// <param name="percorso">Se il test è positivo il percorso corrispondente</param>
        static public bool isPercorso(string Stringa, out Percorso percorso) {
            // percorso is set to null first, so every false return leaves the out value null. The
            // early returns below depend on this.
            percorso = null;
            if (String.IsNullOrEmpty(Stringa)) {
                return false;
            } else {


                char separatore = Etichette.cVuoto;


                if (Stringa.Contains(Etichette.cSlash[0]) || Stringa.Contains(Etichette.cSlash[1])) {
                    // A text that holds both kinds of separator is rejected as ambiguous. A text
                    // with neither keeps separatore at (char)0 and can only pass through the drive
                    // or protocol branch.
                    if (Stringa.Contains(Etichette.cSlash[0]) && Stringa.Contains(Etichette.cSlash[1])) {
                        //inserimento poco chiaro
                        return false;
                    } else if (Stringa.Contains(Etichette.cSlash[0])) {
                        separatore = Etichette.cSlash[0];
                    } else if (Stringa.Contains(Etichette.cSlash[1])) {
                        separatore = Etichette.cSlash[1];
                    }
                }


                // A text made of the separator alone is the root. Disco is set to 'C' only for
                // cSlash[0]; for the other separator the constructor already left Disco at 'C'.
                if (Stringa == separatore.ToString()) {
                    percorso = new Percorso(separatore);
                    if(separatore == Etichette.cSlash[0]) {
                        percorso.Disco = sDiscoWindows;
                    }
                    return true;
                } else {
                    // A text that does not start with the separator must carry a cPunti[1] mark:
                    // in second position it is read as a drive letter, otherwise the part before
                    // it must be a valid URI scheme name, which makes the result a PercorsoRete.
                    if (Stringa[0] != separatore) {
                        if (Stringa.Contains(Etichette.cPunti[1])) {
                            // Stringa[1] is read here only after Contains found a cPunti[1], so
                            // the text has at least two characters at this point.
                            if (Stringa[1] == Etichette.cPunti[1]) {
                                percorso = new Percorso(separatore);
                                percorso.Disco = Stringa[0];
                                // After the drive letter and its mark are dropped, the rest is
                                // handled like a local path that starts at the separator.
                                Stringa = Stringa.Substring(2);
                            } else if (Uri.CheckSchemeName(Stringa.Split(Etichette.cPunti[1])[0])) {
                                percorso = new PercorsoRete(separatore);
                                ((PercorsoRete)percorso).Protocollo = Stringa.Split(Etichette.cPunti[1])[0];
                                // The protocol and its mark are dropped; the remaining text is
                                // expected to begin with two separators, which the network branch
                                // below skips with Substring(2).
                                Stringa = Stringa.Substring(Stringa.IndexOf(Etichette.cPunti[1]) + 1);
                            } else {
                                return false;
                            }
                        } else {
                            return false;
                        }
                    } else {
                        // Two leading separators mean a network host follows; one leading
                        // separator means a local path on the default drive.
                        if (Stringa[1] == separatore) {
                            percorso = new PercorsoRete(separatore);
                        } else {
                            percorso = new Percorso(separatore);
                        }
                    }

                    if (percorso is PercorsoRete) {
                        PercorsoRete rete = (PercorsoRete)percorso;
                        // Skips the two leading separators, so the host part starts at index 0.
                        Stringa = Stringa.Substring(2);

                        // Only the text before the first separator can hold credentials, host and
                        // port.
                        string sHost = Stringa.Split(separatore)[0];
                        if (sHost.Contains(Etichette.cPunteggiaturaExtra[1])) {
                            // Only the first two pieces around cPunteggiaturaExtra[1] are used:
                            // the user data before it and the host after it.
                            string[] vCredenzialiHost = sHost.Split(Etichette.cPunteggiaturaExtra[1]);
                            string[] vCredenziali = vCredenzialiHost[0].Split(Etichette.cPunti[0]);
                            // A user name that is itself a URL rejects the whole text, so a host
                            // can't be hidden in the credentials.
                            if (Url.isUrl(vCredenziali[0])) {
                                percorso = null;
                                return false;
                            }
                            rete.Utente = vCredenziali[0];
                            if (vCredenziali.Length > 1) {
                                rete.Password =  vCredenziali[1];
                            }
                            sHost = vCredenzialiHost[1];
                        }
                        // A cPunti[1] left in the host part must be followed by a whole number, or
                        // the text is rejected. For "host" followed by the mark and "8080", Porta
                        // becomes 8080 and sHost keeps only "host".
                        if (sHost.Contains(Etichette.cPunti[1])) {
                            if (int.TryParse(sHost.Split(Etichette.cPunti[1])[1], out int porta)) {
                                rete.Porta = porta;
                                sHost = sHost.Split(Etichette.cPunti[1])[0];
                            }else {
                                percorso = null;
                                return false;
                            }
                        }else {
                            // With no explicit port, a known protocol takes its port from
                            // PorteStandard. An unknown protocol, or no protocol, leaves Porta at
                            // 0.
                            if (!String.IsNullOrEmpty(rete.Protocollo)) {
                                foreach (KeyValuePair<string, int> p in PercorsoRete.PorteStandard) {
                                    if (rete.Protocollo == p.Key) {
                                        rete.Porta = p.Value;
                                        percorso = rete;
                                        break;
                                    }
                                }
                            }
                        }
                        
                        // The host is stored in normalized form: "localhost" in lower case, or the
                        // text produced by Url or IP. Any other host rejects the path.
                        if (sHost.ToLower() == Etichette.sLocalHost.ToLower()) {
                            rete.Indirizzo = sHost.ToLower();
                        } else {
                            if (Url.isUrl(sHost, out Url url)) {
                                rete.Indirizzo = url.ToString();
                            } else if (IP.IsIP(sHost, out IP ipIndirizzo)) {

                                rete.Indirizzo = ipIndirizzo.ToString();
                            } else {
                                percorso = null;
                                return false;
                            }
                        }

                        // A network path with no separator after the host has no folders, file,
                        // query or fragment, so parsing stops here.
                        if (!Stringa.Contains(separatore)) {
                            return true;

                        } else {
                            // The rest keeps its leading separator, so the local-path code below
                            // sees the same shape in both branches.
                            Stringa = Stringa.Substring(Stringa.IndexOf(separatore));
                        }

                    }

                    // A single remaining character is the root separator alone, and nothing left
                    // after a drive mark is that drive's root, so the path points to the root folder.
                    if (Stringa.Length <= 1) {
                        return true;
                    } else {
                        Stringa = Stringa.Substring(1);

                        string[] vParti = new string[3];//0 percorso --- 1 parametri --- 2 fragments

                        // Only a network path has a query or fragment; a local path keeps the whole text.
                        vParti[0] = percorso is PercorsoRete ? Stringa.Split(Etichette.cPunti[3])[0] : Stringa;
                        // A cPunteggiaturaExtra[4] counts as a fragment start only in the last
                        // segment; in earlier segments it stays part of the folder names.
                        if (percorso is PercorsoRete && vParti[0].Split(separatore).Last().Contains(Etichette.cPunteggiaturaExtra[4])) {
                            vParti[0] = vParti[0].Substring(0, vParti[0].LastIndexOf(Etichette.cPunteggiaturaExtra[4]));
                        }

                        // Removing the leading vParti[0] leaves only the query and fragment tail.
                        Stringa = Stringa.Substring(vParti[0].Length);

                        // The query is the text after the first cPunti[3], cut short at a fragment
                        // mark if one follows.
                        if (Stringa.Contains(Etichette.cPunti[3])) {
                            vParti[1] = Stringa.Split(Etichette.cPunti[3])[1];
                            vParti[1] = vParti[1].Split(Etichette.cPunteggiaturaExtra[4])[0];

                            Stringa = Stringa.Remove(Stringa.IndexOf(Etichette.cPunti[3]) + 1, vParti[1].Length);

                        }
                        // Split(...)[1] takes only the text between the first and second fragment
                        // marks.
                        if (Stringa.Contains(Etichette.cPunteggiaturaExtra[4])) {
                            vParti[2] = Stringa.Split(Etichette.cPunteggiaturaExtra[4])[1];

                            Stringa = Stringa.Remove(Stringa.IndexOf(Etichette.cPunteggiaturaExtra[4]) + 1, vParti[2].Length);

                        }

                        if (!String.IsNullOrEmpty(vParti[0])) {
                            string[] vSegmenti = vParti[0].Split(separatore);
                            int iSegmenti = vSegmenti.Length;
                            // Split always returns at least one element, so this check never
                            // fails; the same holds for the checks on sPar and sFrag.
                            if (iSegmenti < 1) {
                                percorso = null;
                                return false;
                            }
                            List<string> lstDir = new List<string>();
                            for (int i = 0; i < iSegmenti; i++) {
                                if (!String.IsNullOrEmpty(vSegmenti[i])) {
                                    if (ContieneNonValidi( vSegmenti[i])) {
                                        percorso = null;
                                        return false;
                                    }
                                    // Only the last segment with a cPunti[0] becomes file name and
                                    // extension, split at the last mark. For "archivio.tar.gz",
                                    // File is "archivio.tar" and Estensione is "gz". Earlier
                                    // segments with cPunti[0] stay folders.
                                    if (vSegmenti[i].Contains(Etichette.cPunti[0])) {
                                        if (i == iSegmenti - 1) {
                                            percorso.File = vSegmenti[i].Substring(0, vSegmenti[i].LastIndexOf(Etichette.cPunti[0]));
                                            percorso.Estensione = vSegmenti[i].Substring(vSegmenti[i].LastIndexOf(Etichette.cPunti[0]) + 1);
                                            continue;
                                        }
                                    }
                                    lstDir.Add(vSegmenti[i]);
                                }
                            }

                            // Cartelle is set only when at least one folder was found, so a path
                            // holding only a file keeps the empty default array.
                            if (lstDir.Count > 0) {
                                percorso.Cartelle = lstDir.ToArray();
                            }
                        }

                        if (!String.IsNullOrEmpty(vParti[1])) {
                            string[] sPar = vParti[1].Split(Etichette.cPunteggiaturaExtra[5]);
                            if (sPar.Length < 1) {
                                percorso = null;
                                return false;
                            }
                            List<string[]> lstPar = new List<string[]>();


                            foreach (string s in sPar) {
                                if (!String.IsNullOrEmpty(s)) {
                                    // Pairs without cUguaglianza[0] are dropped. Only the first
                                    // two pieces are kept, so in "a=b=c" the value is "b".
                                    if (s.Contains(Etichette.cUguaglianza[0])) {
                                        lstPar.Add(new string[] { s.Split(Etichette.cUguaglianza[0])[0], s.Split(Etichette.cUguaglianza[0])[1] });
                                    }
                                }
                            }
                            ((PercorsoRete)percorso).Query = lstPar.ToArray();

                        }
                        if (!String.IsNullOrEmpty(vParti[2])) {
                            // A fragment with no cPunteggiaturaExtra[5] is kept whole as one
                            // single-item pair. With the mark it is read as key/value pairs like
                            // the query.
                            if (vParti[2].Contains(Etichette.cPunteggiaturaExtra[5])) {
                                string[] sFrag = vParti[2].Split(Etichette.cPunteggiaturaExtra[5]);
                                if (sFrag.Length < 1) {
                                    percorso = null;
                                    return false;
                                }
                                List<string[]> lstFrag = new List<string[]>();
                                foreach (string s in sFrag) {
                                    if (!String.IsNullOrEmpty(s)) {
                                        if (s.Contains(Etichette.cUguaglianza[0])) {
                                            lstFrag.Add(new string[] { s.Split(Etichette.cUguaglianza[0])[0], s.Split(Etichette.cUguaglianza[0])[1] });
                                        }
                                    }
                                }
                                ((PercorsoRete)percorso).Fragments = lstFrag.ToArray();
                            } else {
                                ((PercorsoRete)percorso).Fragments = new string[][] { new string[] { vParti[2] } };
                            }
                        }
                        return true;
                    }
                }
            }

        }


        /// <summary>
        /// Restituisce un valore che indica se il percorso di rete rappresenta un percorso interno al sistema corrente
        /// </summary>
        /// <param name="percorso">Il percorso da testare</param>
        static public bool isInterno(PercorsoRete percorso, IP terminale) {
            // A null terminale means the local machine. The host is matched by exact,
            // case-sensitive text against terminale.ToString().
            if(terminale == null) {
                terminale = IP.LocalHost;
            }
            if (percorso != null) {
                if (percorso.Indirizzo == terminale.ToString()) {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Restituisce un valore che indica se il percorso di rete rappresenta un percorso interno al sistema corrente
        /// </summary>
        /// <param name="percorso">Il percorso da testare</param>
        static public bool isInterno(string percorso, string terminale = "") {
            if (!String.IsNullOrEmpty(percorso)) {
                if (isPercorso(percorso, out Percorso path)) {
                    if (path is PercorsoRete) {
                        if (String.IsNullOrEmpty(terminale)) {
                            terminale = IP.LocalHost.ToString();
                        }
                        if (Url.isUrl(terminale, out Url URLterminale)) {

                            return isInterno((PercorsoRete)path, URLterminale);

                        } else if (IP.IsIP(terminale, out IP IPterminale)) {
                            return isInterno((PercorsoRete)path, IPterminale);
                        }

                    }
                    // Non-network paths, and network paths whose terminale is neither a URL nor an
                    // IP, fall back to the check that looks at the protocol and at localhost.
                    return isInterno(path, out path);
                }
            }

            return false;
        }


        /// <summary>
        /// Restituisce un valore che indica se il percorso di rete rappresenta un percorso interno al sistema corrente
        /// </summary>
        /// <param name="percorso">Il percorso da testare</param>
        static public bool isInterno(PercorsoRete percorso, Url terminale) {
            if (terminale == null) {
                terminale = new Url(Etichette.sLocalHost);
            }
            if (percorso != null) {
                // The host is compared with the URL text, ignoring case. A null Indirizzo throws
                // NullReferenceException.
                if (percorso.Indirizzo.ToLower() == terminale.ToString().ToLower()) {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Restituisce un valore che indica se il percorso di rete rappresenta un percorso interno del comutar corrente
        /// </summary>
        /// <param name="percorso">Il percorso da testare</param>
        /// <param name="uscita">Se il risultato è vero, il percorso locale</param>
        static public bool isInterno(Percorso percorso, out Percorso uscita) {
            if (percorso != null) {
                if (percorso is PercorsoRete) {
                    PercorsoRete rete = ((PercorsoRete)percorso);
                    // A PercorsoRete with the file scheme is treated as local whatever its host
                    // is. The copy is a plain Percorso, so host, port, query and fragments are
                    // dropped.
                    if (rete.Protocollo == Uri.UriSchemeFile) {
                        uscita = new Percorso(percorso.Disco, percorso.Cartelle, percorso.File, percorso.Estensione, percorso.Separatore);
                        return true;
                    }else if(rete.Indirizzo.ToLower() == Etichette.sLocalHost.ToLower() || rete.Indirizzo == IP.LocalHost.ToString()){
                        uscita = new Percorso(percorso.Disco, percorso.Cartelle, percorso.File, percorso.Estensione, percorso.Separatore);
                        return true;
                    } else {
                        uscita = null;
                        return false;
                    }
                }else {
                    // A plain Percorso is already local and is returned as the same instance, not
                    // a copy.
                    uscita = percorso;
                    return true;
                }
            }
            uscita = null;
            return false;
        }

        public override bool Equals(object indirizzo) {
            if (indirizzo != null) {
                // A value whose ToString parses as a path is compared in its parsed form, so text
                // and Percorso objects can be compared with each other.
                if (isPercorso(indirizzo.ToString(), out Percorso letto)) {
                    indirizzo = letto;
                }
                // GetType() must be exactly Percorso, so a PercorsoRete never equals a plain
                // Percorso through this method. Folder, file and extension names are compared by
                // case-sensitive ordinal equality.
                if (indirizzo.GetType()==typeof(Percorso)) {
                    if (this.Disco == ((Percorso)indirizzo).Disco) {
                        int iT = this.Cartelle.Length;
                        if (iT == ((Percorso)indirizzo).Cartelle.Length) {
                            for (int i = 0; i < iT; i++) {
                                if (this.Cartelle[i] != ((Percorso)indirizzo).Cartelle[i]) {
                                    return false;
                                }
                            }

                            if (this.File == ((Percorso)indirizzo).File) {
                                if (this.Estensione == ((Percorso)indirizzo).Estensione) {
                                    return true;
                                }
                            }
                        }
                    }
                }
            }
            return false;
        }

        public override int GetHashCode() {
            // The hash comes from the values that Equals compares, so equal paths hash alike.
            return (Disco + String.Join(Etichette.cSlash[0].ToString(), Cartelle) + Etichette.cSlash[0] + File + Etichette.cPunti[0] + Estensione).GetHashCode();
        }

        public override string ToString() {
            StringBuilder bSTR = new StringBuilder();

            // A '/' path on a system whose own separator is '/' has no drive to print.
            if (Char.IsLetter(Disco) && !(cSeparatore == Etichette.cSlash[1] && cSeparatore == System.IO.Path.DirectorySeparatorChar)) {
                bSTR.Append(Disco.ToString() + Etichette.cPunti[1]);
            }

            int c = Cartelle.Length;
            if (c > 0) {
                // When the first folder is an IP, the drive prefix is cleared and replaced by an
                // extra separator, which gives a double-separator form for network shares.
                if (IP.IsIP(Cartelle[0])) {
                    bSTR.Clear();
                    bSTR.Append(cSeparatore);
                }
            }
            bSTR.Append(cSeparatore);


            if (c > 0) {

                foreach (string s in Cartelle) {
                    bSTR.Append(s + cSeparatore);
                }
            }
            if (!String.IsNullOrEmpty(File)) {
                bSTR.Append(File);
            }
            if (!String.IsNullOrEmpty(Estensione)) {
                bSTR.Append(Etichette.cPunti[0] + Estensione);
            }
            return bSTR.ToString();
        }
    }

    


    /// <summary>
    /// Rappresenta un percorso di un file o cartella non interno ma di rete
    /// </summary>
    public class PercorsoRete : Percorso {
        /// <summary>
        /// The new private static Disco hides the inherited member only inside this class. Code
        /// that calls Disco through a Percorso reference still reads cDisco.
        /// </summary>
        static private new char Disco { get => Etichette.cVuoto; }

        /// <summary>
        /// Restituisce o assegna l'indirizzo di riferimento
        /// </summary>
        public string Indirizzo { get; set; }

        private int iPorta;

        /// <summary>
        /// Restituisce o assegna la porta di accesso al servizio
        /// </summary>
        public int Porta { get => iPorta; set {
                // A negative port is refused without a protocol or with the file scheme. For a
                // known protocol the standard port is stored instead.
                if(value < 0) {
                    if (String.IsNullOrEmpty(Protocollo)) {
                        throw new InvalidException("Porta");
                    }
                    if (Protocollo == Uri.UriSchemeFile) {
                        throw new InvalidException("Porta");
                    }
                    foreach (KeyValuePair<string, int> p in PorteStandard) {
                        if (p.Key == Protocollo) {
                            value = p.Value;
                        }
                    }
                }
                iPorta = value;
            } }
        /// <summary>
        /// Restituisce o imposta il protocollo di rete utilizzato per il percorso di recente connessione
        /// </summary>
        public string Protocollo { get; set; }


        /// <summary>
        /// Restituisce o imposta il Query del percorso
        /// </summary>
        public string[][] Query { get => lstQuery.ToArray(); set {
                if (value.IsNullOrEmpty()) {
                    lstQuery.Clear();
                }else {
                    List<string[]> lst = new List<string[]>();
                    foreach (string[] s in value) {
                        if (!s.IsNullOrEmpty()) {
                            // Spaces are removed from both key and value. Every non-empty pair
                            // needs at least two elements, or s[1] throws.
                            lst.Add(new string[] { s[0].Replace(" ", ""), s[1].Replace(" ", "") });
                        }
                    }

                    // If no pair survives the filter, the previous list stays in place instead of
                    // being cleared.
                    if(lst.Count > 0) {
                        lstQuery = lst;
                    }
                }
            } }


        private List<string[]> lstQuery { get; set; } = new List<string[]>();

        /// <summary>
        /// Restituisce o serve per impostare il percorso fragments
        /// </summary>
        public string[][] Fragments {
            get => lstFragments.ToArray();
            set {
                if (value.IsNullOrEmpty()) {
                    lstFragments.Clear();
                } else {
                    List<string[]> lst = new List<string[]>();
                    foreach (string[] s in value) {
                        if (!s.IsNullOrEmpty()) {
                            lst.Add(s.Take(2).Select(x => x.Replace(" ", "")).ToArray());
                        }
                    }

                    // As in Query, spaces are removed and the old list is kept when nothing is
                    // valid; a one-piece fragment stays one piece.
                    if (lst.Count > 0) {
                        lstFragments = lst;
                    }
                }
            }
        }
        private List<string[]> lstFragments { get; set; } = new List<string[]>();


        /// <summary>
        /// Restituisce l'URI del percorso
        /// </summary>
        public Uri Uri { get {
                StringBuilder bSTR = new StringBuilder();
                if (!String.IsNullOrEmpty(Protocollo)) {
                    // Scheme, cPunti[1] and two separator characters begin the text.
                    bSTR.Append(Protocollo.ToLower() + Etichette.cPunti[1] + Separatore + Separatore);
                }
                if(!String.IsNullOrEmpty(Utente)) {
                    bSTR.Append(Utente);
                    if (!String.IsNullOrEmpty(Password)) {
                        bSTR.Append(Etichette.cPunti[1] + Password);
                    }
                    bSTR.Append(Etichette.cPunteggiaturaExtra[1]);
                }
                // Substring(2) drops the two leading separators that ToString puts before the
                // host.
                bSTR.Append(ToString().Substring(2));
                if (Query != null) {
                    if (Query.Length!=0) {
                        bSTR.Append(Etichette.cPunti[3]);
                        int l = Query.Length;
                        for (int i= 0; i<l; i++) {
                            bSTR.Append(Query[i][0] + Etichette.cUguaglianza[0] + Query[i][1]);
                            if(i<l-1) {
                                bSTR.Append(Etichette.cPunteggiaturaExtra[5]);
                            }
                        }

                    }
                }
                if (Fragments!= null) {
                    if (Fragments.Length!=0) {
                        bSTR.Append(Etichette.cPunteggiaturaExtra[4]);
                        // A fragment made of one single-element pair is written as plain text.
                        // Every other shape is written as key/value pairs joined by
                        // cPunteggiaturaExtra[5].
                        if (Fragments.Length == 1 && Fragments[0].Length == 1) {
                            bSTR.Append(Fragments[0][0]);
                        } else {
                            int l = Fragments.Length;
                            for (int i = 0; i < l; i++) {
                                bSTR.Append(Fragments[i][0] + Etichette.cUguaglianza[0] + Fragments[i][1]);
                                if (i < l - 1) {
                                    bSTR.Append(Etichette.cPunteggiaturaExtra[5]);
                                }
                            }
                        }
                    }
                }
                // The Uri constructor throws UriFormatException when the built text is not a valid
                // absolute URI, for example when the protocol is empty.
                return new Uri(bSTR.ToString());
            } }

        /// <summary>
        /// Restituisce l'utente di riferimento se questi sono ncessari
        /// </summary>
        public string Utente { get; set; }
        /// <summary>
        /// Restituisce la password di riferimento (se necessaria)
        /// </summary>
        public string Password { get; set; }


        /// <summary>
        /// Inizializza un nuovo percorso di rete
        /// </summary>
        /// <param name="separatore">Il separatore da utilizzare</param>
        public PercorsoRete(char separatore = '/') : base(separatore) {
        }

        /// <summary>
        /// Inizializza un nuovo percorso di rete
        /// </summary>
        /// <param name="cartelle">Le cartelle del percorso/file</param>
        /// <param name="query">I parametri di ricerca ai siti web</param>
        /// <param name="fragments">Le sotto-pagine ai siti web</param>
        /// <param name="nomefile">Il nome del file (URL\nomefile.ext)</param>
        /// <param name="estensione">L'estensione del file corrente (URL/nomefile.Estensione)</param>
        /// <param name="protocollo">Il protocollo di rete da utilizzare</param>
        /// <param name="porta"> La porta di rete da utilizzare</param>
        /// <param name="separatore">Il separatore del percorso corrente</param>
        /// <param name="utente"> L'username da utilizzare per effettuare il login (server)</param>
        /// <param name="password">Password dell'utente corrente</param>
        private PercorsoRete(string[] cartelle = null, string nomefile = "", string estensione = "", string protocollo = null, int porta = (-1), string[][] query = null, string[][] fragments = null, char separatore = '/', string utente = null, string password = null) : base(sDiscoWindows, cartelle, nomefile, estensione, separatore) {
            if (Url.isUrl(utente)) {
                throw new PhishingAttemptException("utente");
            }
            // An invalid or null scheme is replaced by the file scheme. It is lower-cased below,
            // so a null protocol can't reach that point.
            if (!Uri.CheckSchemeName(protocollo)) {
                protocollo = Uri.UriSchemeFile;
            }
            // Only a negative port takes a default here: 80, 443, 21, 25 or 70 depending on the
            // scheme. An unknown scheme with no port throws.
            if(porta < 0) {
                if(protocollo == Uri.UriSchemeHttp) {
                    porta = 80;
                }else if (protocollo == Uri.UriSchemeHttps) {
                    porta = 443;
                } else if (protocollo == Uri.UriSchemeFtp) {
                    porta = 21;
                } else if (protocollo == Uri.UriSchemeMailto) {
                    porta = 25;
                } else if (protocollo == Uri.UriSchemeGopher) {
                    porta = 70;
                } else if (protocollo != Uri.UriSchemeFile){
                    throw new InvalidException("Porta", "porta");
                }
            }

            
            this.Protocollo = protocollo.ToLower();
            this.Porta = porta;
            this.Query = query;
            this.Fragments = fragments;
            if (!String.IsNullOrEmpty(utente)) {
                this.Utente = utente;
                if (!String.IsNullOrEmpty(password)) {
                    this.Password = password;
                }
            }
        }

        /// <summary>
        /// Inizializza un nuovo uri
        /// </summary>
        /// <param name="uri">Uri di riferimento</param>
        /// <param name="separatore">Il separatore presente sul percorso</param>
        public PercorsoRete(Uri uri, char separatore = '/') : base(separatore) {

            if(uri== null) {
                throw new ArgumentNullException("uri");
            }
            // Credentials that look like a URL are rejected before any field is set. UserInfo is
            // checked again below after splitting.
            if (Url.isUrl(uri.UserInfo)) {
                throw new PhishingAttemptException("uri");
            }
            this.Protocollo = uri.Scheme;
            this.Indirizzo = uri.Host;
            // A file Uri has no port (-1), which the Porta setter refuses for that scheme.
            if (!uri.IsFile) {
                this.Porta = uri.Port;
            }
            string[] vFile = new string[2];
            List<string> cartelle = new List<string>();
            string[] vSegmenti = uri.Segments;
            int l = vSegmenti.Length;
            for (int i = 0; i<l; i++) {

                // The last segment becomes file name and extension only for file URIs. For other
                // schemes it stays a folder.
                if (i == l - 1) {
                    if (uri.IsFile) {

                        // Split at the last cPunti[0], so in "a.b.c" "a.b" becomes File and "c"
                        // becomes Estensione.
                        int iPunto = uri.Segments[i].LastIndexOf(Etichette.cPunti[0]);
                        vFile = iPunto < 0 ? new[] { uri.Segments[i] } : new[] { uri.Segments[i].Substring(0, iPunto), uri.Segments[i].Substring(iPunto + 1) };
                        break;
                    }
                }
                // Uri.Segments keep their trailing slash, so the separator is removed before the
                // segment is stored as a folder.
                vSegmenti[i] = vSegmenti[i].Replace(Separatore.ToString(), "");

                if (!String.IsNullOrEmpty(vSegmenti[i])) {
                    if (vSegmenti[i] != Separatore.ToString()) {
                        cartelle.Add(vSegmenti[i]);
                    }
                }
            }
            Cartelle = cartelle.ToArray();

            if (!String.IsNullOrEmpty(vFile[0])) {
                File = vFile[0];
            }
            if (vFile.Length > 1) {
                if (!String.IsNullOrEmpty(vFile[1])) {
                    Estensione = vFile[1];
                }
            }
            if (!String.IsNullOrEmpty(uri.Query)) {
                string sQuery = uri.Query.Substring(1);
                List<string[]> par = new List<string[]>();
                foreach (string s in sQuery.Split(Etichette.cPunteggiaturaExtra[5])) {
                    string[] split = s.Split(Etichette.cUguaglianza[0]);
                    // As in isPercorso, pieces without a cUguaglianza[0] are dropped.
                    if (split.Length > 1) {
                        par.Add(new string[] { split[0], split[1] });
                    }
                }
                this.Query = par.ToArray();
            }

            if (!String.IsNullOrEmpty(uri.Fragment)) {

                string sFrammento = uri.Fragment.Substring(1);
                if (sFrammento.Contains(Etichette.cPunteggiaturaExtra[5])) {
                    List<string[]> lstFrag = new List<string[]>();
                    foreach (string s in sFrammento.Split(Etichette.cPunteggiaturaExtra[5])) {
                        string[] sSplit = s.Split(Etichette.cUguaglianza[0]);
                        // As in isPercorso, pieces without a cUguaglianza[0] are dropped.
                        if (sSplit.Length > 1) {
                            lstFrag.Add(new string[] { sSplit[0], sSplit[1] });
                        }
                    }
                    Fragments = lstFrag.ToArray();
                }else {
                    Fragments = new string[][] { new string[] { sFrammento } };
                }
            }
            if (!String.IsNullOrEmpty(uri.UserInfo)) {

                string[] vCredenziali = uri.UserInfo.Split(Etichette.cPunti[1]);
                if (Url.isUrl(vCredenziali[0])) {
                    throw new PhishingAttemptException("uri");
                }
                this.Utente = vCredenziali[0];
                if(vCredenziali.Length > 1) {
                    // The password is everything after the first cPunti[1], so a password that
                    // contains that mark stays whole.
                    this.Password = uri.UserInfo.Substring(uri.UserInfo.IndexOf(Etichette.cPunti[1].ToString()) + 1);
                }
            }
        }

        /// <summary>
        /// Inizializza un nuovo percorso di rete
        /// </summary>
        /// <param name="ip">Indirizzo IP che rappresenta il server di destinazione</param>
        /// <param name="cartelle">Le cartelle del percorso/file</param>
        /// <param name="query">I parametri di ricerca ai siti web</param>
        /// <param name="fragments">Le sotto-pagine ai siti web</param>
        /// <param name="nomefile">Il nome del file (URL\nomefile.ext)</param>
        /// <param name="estensione">L'estensione del file corrente (URL/nomefile.Estensione)</param>
        /// <param name="protocollo">Il protocollo di rete da utilizzare</param>
        /// <param name="porta"> La porta di rete da utilizzare</param>
        /// <param name="separatore">Il separatore del percorso corrente</param>
        /// <param name="utente"> L'username da utilizzare per effettuare il login (server)</param>
        /// <param name="password">Password dell'utente corrente</param>
        public PercorsoRete(IP ip, string[] cartelle = null, string nomefile = "", string estensione = "", string protocollo = null, int porta = 80, string[][] query = null, string[][] fragments = null, char separatore = '/', string utente = null, string password = null) : this(cartelle, nomefile, estensione, protocollo, porta, query, fragments, separatore, utente, password) {
                        // A null IP gives the host "Localhost" with a capital letter, while the
                        // Url overload stores it in lower case. isInterno compares these strings
                        // in different ways.
                        if (ip == null) {
                Indirizzo = Etichette.sLocalHost;
            } else Indirizzo = ip.ToString();
        }
        /// <summary>
        /// Inizializza un nuovo percorso di rete
        /// </summary>
        /// <param name="url"> L'URL corrente</param>
        /// <param name="cartelle">Le cartelle del percorso/file</param>
        /// <param name="query">I parametri di ricerca ai siti web</param>
        /// <param name="fragments">Le sotto-pagine ai siti web</param>
        /// <param name="nomefile">Il nome del file (URL\nomefile.ext)</param>
        /// <param name="estensione">L'estensione del file corrente (URL/nomefile.Estensione)</param>
        /// <param name="protocollo">Il protocollo di rete da utilizzare</param>
        /// <param name="porta"> La porta di rete da utilizzare</param>
        /// <param name="separatore">Il separatore del percorso corrente</param>
        /// <param name="utente"> L'username da utilizzare per effettuare il login (server)</param>
        /// <param name="password">Password dell'utente corrente</param>
        public PercorsoRete(Url url, string[] cartelle = null, string nomefile = "", string estensione = "", string protocollo = null, int porta = 80, string[][] query = null, string[][] fragments = null, char separatore = '/', string utente = null, string password = null) : this(cartelle, nomefile, estensione, protocollo, porta, query, fragments, separatore, utente, password) {

            if (url == null) {
                Indirizzo = Etichette.sLocalHost.ToLower();
            } else Indirizzo = url.ToString();

        }

        /// <summary>
        /// Inizializza un nuovo percorso
        /// </summary>
        /// <param name="percorso">La stringa contenente il percorso di rete</param>
        public PercorsoRete(string percorso) : base(Etichette.cSlash[1]) {

            if (String.IsNullOrEmpty(percorso)) {
                throw new ArgumentNullException("percorso");
            }
            // Only text that parses as a network path is accepted. A local path makes the
            // constructor throw even though it passed isPercorso. Utente and Password are not
            // copied.
            if (isPercorso(percorso, out Percorso letto)) {
                if (letto is PercorsoRete) {
                    PercorsoRete rete = (PercorsoRete)letto;
                    Indirizzo = rete.Indirizzo;
                    Protocollo = rete.Protocollo;
                    Porta = rete.Porta;
                    Query = rete.Query;
                    Fragments = rete.Fragments;
                    Cartelle = rete.Cartelle;
                    File = rete.File;
                    Estensione = rete.Estensione;
                    Separatore = rete.Separatore;
                    return;
                }
            }
            throw new InvalidException("sPath", "percorso");

        }
        public static Dictionary<string, int> PorteStandard  { get; } = new Dictionary<string, int>() {
            {Uri.UriSchemeHttp, 80 }, {Uri.UriSchemeHttps,443 },{Uri.UriSchemeFtp,21 },{ Uri.UriSchemeMailto,25 },{ Uri.UriSchemeGopher,70} };

        public override bool Equals(object indirizzo) {

            if(indirizzo != null) {
                // Only strings are parsed here. The checks that follow run in order, and the first
                // type that matches decides the result.
                if(indirizzo is string) {
                    if (isPercorso(indirizzo.ToString(), out Percorso letto)) {
                        indirizzo = letto;
                    }
                }
                if(indirizzo is IP) {
                    if (IP.IsIP(this.Indirizzo, out IP ipIndirizzo)) {
                        return ipIndirizzo.Equals((IP)indirizzo);
                    }
                }
                if (indirizzo is Url) {
                    if (Url.isUrl(this.Indirizzo, out Url urlIndirizzo)) {
                        return urlIndirizzo.Equals((Url)indirizzo);
                    }
                }
                if (indirizzo is Uri) {
                    return this.Uri.ToString() == ((Uri)indirizzo).ToString();
                }
                // A plain Percorso: base.ToString() is compared with the other object's
                // ToString(). A PercorsoRete goes on to the branch below.
                if (indirizzo is Percorso && !(indirizzo is PercorsoRete)) {
                    return base.ToString() == ((Percorso)indirizzo).ToString();
                }
                if(indirizzo is PercorsoRete) {
                    return this.Uri.ToString() == ((PercorsoRete)indirizzo).Uri.ToString();
                }
            }
            return false;
        }

        public override string ToString() {
            // The text is built as separator, separator, host, then a port mark unless the scheme
            // is file, then the local part from base.ToString() after its first separator.
            StringBuilder bSTR = new StringBuilder(cSeparatore.ToString() + cSeparatore.ToString() + Indirizzo.ToString());
            if (!String.IsNullOrEmpty(Protocollo)) {
                if(Protocollo.ToLower() != Uri.UriSchemeFile) {
                    bSTR.Append(Etichette.cPunti[1].ToString() + Porta.ToString());
                }
            }
            bSTR.Append(Separatore.ToString());
            // base.ToString() starts with the drive and a cPunti[1] mark, because the base
            // constructor sets Disco to 'C'. Only the text after its first separator is appended.
            if(base.ToString()!=Separatore.ToString()) {
                bSTR.Append(base.ToString().Substring(base.ToString().IndexOf(Separatore.ToString())+1));
            }
            return bSTR.ToString();
        }

        public override int GetHashCode() {
            return base.GetHashCode();
        }
    }

}
