/*
 * Wraps directories and files of the local file system in two classes, Cartella for a directory
 * and myFile for a file, each holding a DirectoryInfo or FileInfo and building a Percorso from it
 * on demand. Their constructors accept a string, a Percorso or an Info object, and they throw
 * unless the path parses and the entry exists on disk. Cartella lists, creates, copies, moves,
 * merges and deletes directory trees, and it hands each file inside them to myFile. myFile reads,
 * writes, copies and moves single files. The remaining classes are ArgumentException subtypes
 * whose messages are assembled from Etichette and ErroriStringhe strings.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using System.Security.AccessControl;
using Zalmevo.Percorsi;
using Zalmevo.Variabili;

namespace Zalmevo.Files
{
    /// <summary>
    /// Few results are cached. Figlie, Files and the Numero counts enumerate the directory again on
    /// every access, so NumeroElementi lists both the subdirectories and the files afresh each time
    /// it is read.
    /// </summary>
    public class Cartella
    {
        /// <summary>
        /// This is the only instance state. Sposta and Unisci replace it, so every later property
        /// follows the directory to its new location.
        /// </summary>
        internal DirectoryInfo Informazioni { get; private set; } 
        public string Nome => Informazioni.Name;
        /// <summary>
        /// Forces exactly one trailing separator before parsing, so "...\a" and "...\a\" both give
        /// "...\a\". The bool from isPercorso is ignored, and the property returns whatever temp
        /// holds.
        /// </summary>
        public Percorso Percorso { get { Percorso.isPercorso(Informazioni.FullName.TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar, out Percorso temp); return temp; } }
        public DirectorySecurity Sicurezza { get => Directory.GetAccessControl(Percorso.ToString()); }
        public bool Esiste { get => Directory.Exists(Percorso.ToString()); }
        /// <summary>
        /// True when this directory's Name equals its root's Name. Padre checks it so that it
        /// returns null at the root instead of reading Parent.
        /// </summary>
        public bool isRoot { get => Informazioni.Root.Name == Nome; }
        public static Cartella Applicazione { get => new Cartella(AppDomain.CurrentDomain.BaseDirectory); }
        public Cartella Root { get => new Cartella(Informazioni.Root.FullName); }
        public Cartella Padre { get { if (isRoot) return null; return new Cartella(Informazioni.Parent.FullName); } }
        /// <summary>
        /// Each immediate subdirectory is wrapped through Cartella(DirectoryInfo), which checks
        /// again that the subdirectory exists.
        /// </summary>
        public Cartella[] Figlie
        {
            get
            {
                List<Cartella> lst = new List<Cartella>();
                foreach (DirectoryInfo i in Informazioni.GetDirectories())
                    lst.Add(new Cartella(i));
                return lst.ToArray();
            }
        }
        /// <summary>
        /// Builds the whole Figlie array just to count it.
        /// </summary>
        public int NumeroCartelle => Figlie.Length;
        public myFile[] Files
        {
            get
            {
                List<myFile> lst = new List<myFile>();
                foreach (FileInfo i in Informazioni.GetFiles())
                    lst.Add(new myFile(i));
                return lst.ToArray();
            }
        }
        public int NumeroFiles => this.Files.Length;
        /// <summary>
        /// Counts only immediate entries, not descendants. Cancella and Pulisci treat a value of
        /// zero as an empty directory.
        /// </summary>
        public int NumeroElementi => NumeroFiles + NumeroCartelle;

        /// <summary>
        /// Both null and "" throw ArgumentNullException. Existence is checked on the parsed
        /// percorsoL, and Informazioni is built from that text rather than from the raw input.
        /// </summary>
        public Cartella(string percorso)
        {
            if (percorso == null || percorso == string.Empty)
                throw new ArgumentNullException(nameof(percorso));
            if (!Percorso.isPercorso(percorso, out Percorso percorsoL))
                throw new InvalidPathException(nameof(percorso));
            if (!Directory.Exists(percorsoL.ToString()))
                throw new DirectoryNotFoundException();
            Informazioni = new DirectoryInfo(percorsoL.ToString());
        }

        /// <summary>
        /// percorso.ToString() runs before any check, so a null Percorso fails there and never
        /// reaches the null test.
        /// </summary>
        public Cartella(Percorso percorso) : this(percorso.ToString())
        {

        }

        /// <summary>
        /// Keeps the given DirectoryInfo object itself, after the same parse and existence checks
        /// as the string constructor.
        /// </summary>
        public Cartella(DirectoryInfo cartella)
        {
            if (cartella == null)
                throw new ArgumentNullException(nameof(cartella));
            if (!Percorso.isPercorso(cartella.FullName, out Percorso percorso))
                throw new InvalidPathException(nameof(cartella));
            if (!Directory.Exists(percorso.ToString()))
                throw new DirectoryNotFoundException();
            Informazioni = cartella;
        }

        /// <summary>
        /// Keeps everything up to and including the last occurrence of Etichette.cSlash[0] or
        /// cSlash[1], so a trailing file name is dropped. A string with neither character becomes
        /// "", because LastIndexOfAny returns -1.
        /// </summary>
        public static string getPercorsoCartella(string percorso)
        {
            if (string.IsNullOrEmpty(percorso))
                throw new ArgumentNullException(nameof(percorso));
            if (!Percorso.isPercorso(percorso))
                throw new InvalidException(nameof(percorso), nameof(percorso));
            percorso = percorso.Substring(0, percorso.LastIndexOfAny(new[] { Etichette.cSlash[0], Etichette.cSlash[1] }) + 1);
            return percorso;
        }

        public static Cartella Crea(string percorso, bool interno = true)
        {
            if (percorso == null || percorso == string.Empty)
                throw new ArgumentNullException(nameof(percorso));
            // When interno is true, the path must pass Percorso.isInterno with an empty second
            // argument, otherwise PathNotFoundException is thrown. Passing false skips this test.
            if (interno)
            {
                if (!Percorso.isInterno(percorso, ""))
                    throw new PathNotFoundException(nameof(percorso));
            }
            // The path is cut to its directory part, so text after the last separator is ignored
            // and only directories are ever created.
            percorso = getPercorsoCartella(percorso);
            if (!Directory.Exists(percorso))
            {
                // When the directory is missing, Crea first recurses on a shorter prefix of the
                // path. Directory.CreateDirectory then creates this level and any parents that are
                // still missing.
                if (percorso.Contains(Etichette.cSlash[0]))
                {
                    string p = percorso.Substring(0, percorso.LastIndexOf(Etichette.cSlash[0]) - 1);
                    Crea(p, interno);
                }
                Directory.CreateDirectory(percorso);
            }

            return new Cartella(percorso);
        }

        public static Cartella Crea(Percorso percorso, bool interno = true) => Crea(percorso.ToString(), interno);

        /// <summary>
        /// The trailing separator matters: Crea cuts after the last separator, so without it the
        /// new name would be discarded as though it were a file name.
        /// </summary>
        public Cartella AggiungiFiglia(string nome)
        {
            if (string.IsNullOrEmpty(nome))
                throw new ArgumentNullException(nameof(nome));
            return Crea(Percorso.ToString() + nome + Percorso.Separatore);
        }

        /// <summary>
        /// The extension is joined to the name through getNomeLogico. nuovo defaults to false here,
        /// so an existing file of that name is overwritten, whereas myFile.Crea defaults to
        /// refusing it.
        /// </summary>
        public myFile AggiungiFile(string nome, string estensione, string contenuto, bool nuovo = false)
        {
            if (string.IsNullOrEmpty(nome))
                throw new ArgumentNullException(nameof(nome));
            if (!string.IsNullOrEmpty(estensione))
                nome = myFile.getNomeLogico(nome, estensione);
            return myFile.Crea(Percorso.ToString() + nome, contenuto, nuovo);
        }

        /// <summary>
        /// Same steps as the string overload. myFile.Crea turns a null or empty array into a single
        /// empty line.
        /// </summary>
        public myFile AggiungiFile(string nome, string estensione, string[] contenuto, bool nuovo = false)
        {
            if (string.IsNullOrEmpty(nome))
                throw new ArgumentNullException(nameof(nome));
            if (!string.IsNullOrEmpty(estensione))
                nome = myFile.getNomeLogico(nome, estensione);
            return myFile.Crea(Percorso.ToString() + nome, contenuto, nuovo);
        }

        /// <summary>
        /// Same steps as the string overload. myFile.Crea turns null or empty content into a single
        /// zero byte.
        /// </summary>
        public myFile AggiungiFile(string nome, string estensione, byte[] contenuto, bool nuovo = false)
        {
            if (string.IsNullOrEmpty(nome))
                throw new ArgumentNullException(nameof(nome));
            if (!string.IsNullOrEmpty(estensione))
                nome = myFile.getNomeLogico(nome, estensione);
            return myFile.Crea(Percorso.ToString() + nome, contenuto, nuovo);
        }

        public Cartella Copia(string percorso)
        {
            if (!Percorso.isPercorso(percorso, out Percorso p))
                throw new InvalidPathException(nameof(percorso));
            return Copia(p);
        }

        /// <summary>
        /// The destination must not exist yet. Crea makes it, using the default interno of true.
        /// Each subdirectory is then copied recursively to destination + child name + separator,
        /// and each file to destination + its NomeLogico, so the whole tree is reproduced depth
        /// first.
        /// </summary>
        public Cartella Copia(Percorso percorso)
        {
            if (percorso == null)
                throw new ArgumentNullException(nameof(percorso));
            if (Directory.Exists(percorso.ToString()))
                throw new DirectoryAlreadyExistException(nameof(percorso));
            Cartella destinazione = Crea(percorso);
            foreach (Cartella i in Figlie)
                i.Copia(destinazione.Percorso + i.Nome + destinazione.Percorso.Separatore);
            foreach (myFile i in Files)
                i.Copia(destinazione.Percorso + i.NomeLogico);
            return destinazione;
        }

        /// <summary>
        /// Refuses an existing destination. After Directory.Move, Informazioni points at the new
        /// path so that later calls act on the moved directory.
        /// </summary>
        public void Sposta(string percorso)
        {
            if (!Percorso.isPercorso(percorso))
                throw new InvalidPathException(nameof(percorso));
            if (Directory.Exists(percorso))
                throw new DirectoryAlreadyExistException(nameof(percorso));
            Directory.Move(Percorso.ToString(), percorso);
            Informazioni = new DirectoryInfo(percorso);
        }

        public void Sposta(Percorso percorso) => Sposta(percorso.ToString());

        /// <summary>
        /// Copies each subdirectory and file of cartella into this directory, deletes cartella
        /// recursively, then refreshes Informazioni. Cartella.Copia and myFile.Copia throw when a
        /// target already exists, so a name clash stops the merge before the source is deleted,
        /// although entries copied before the clash stay in place.
        /// </summary>
        public void Unisci(DirectoryInfo cartella)
        {
            if (cartella == null)
                throw new ArgumentNullException(nameof(cartella));
            DirectoryInfo[] dirs = cartella.GetDirectories();
            FileInfo[] files = cartella.GetFiles();
            foreach (DirectoryInfo i in dirs)
                new Cartella(i.FullName).Copia(Percorso.ToString() + Percorso.Separatore + i.Name);
            foreach (FileInfo i in files)
                new myFile(i.FullName).Copia(Percorso.ToString() + Percorso.Separatore + i.Name);
            cartella.Delete(true);
            // A fresh DirectoryInfo for the same FullName discards the state the old object had
            // cached.
            Informazioni = new DirectoryInfo(Informazioni.FullName);
        }

        public void Unisci(Cartella cartella)
        {
            if (cartella == null)
                throw new ArgumentNullException(nameof(cartella));
            Unisci(cartella.Informazioni);
        }

        /// <summary>
        /// The directory is emptied first because Directory.Delete(string) without the recursive
        /// flag throws IOException on a non-empty directory.
        /// </summary>
        public void Cancella()
        {
            if (NumeroElementi > 0)
                Pulisci();
            Directory.Delete(Percorso.ToString());
        }

        /// <summary>
        /// Deletes files first, then subdirectories through Cancella. Cancella calls Pulisci on
        /// them in turn, so the tree is removed bottom-up while this directory itself stays.
        /// </summary>
        public void Pulisci()
        {
            if (NumeroElementi > 0)
            {
                foreach (myFile i in this.Files)
                    i.Cancella();
                foreach (Cartella i in Figlie)
                    i.Cancella();
            }
        }

        /// <summary>
        /// The out value is set to null before the null check, so it is null whenever this method
        /// throws or returns false.
        /// </summary>
        public static bool Esistente(Percorso percorso, out Cartella cartella)
        {
            cartella = null;
            if (percorso == null)
                throw new ArgumentNullException(nameof(percorso));
            if (Directory.Exists(percorso.ToString()))
            {
                cartella = new Cartella(percorso);
                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// Unlike the Percorso overload's false result, a string that does not parse throws
        /// InvalidPathException.
        /// </summary>
        public static bool Esistente(string percorso, out Cartella cartella)
        {
            if (string.IsNullOrEmpty(percorso))
                throw new ArgumentNullException(nameof(percorso));
            if (!Percorso.isPercorso(percorso, out Percorso p))
                throw new InvalidPathException(nameof(percorso));
            return Esistente(p, out cartella);
        }

        /// <summary>
        /// Output has the name, cPunti[1] and the path on one line. If there are subdirectories, a
        /// new line follows with sDirectory[1] + cPunti[1] and their names, and the same follows
        /// for files using NomeLogico. An empty section is omitted. With children "a" and "b", the
        /// list reads "a" + cSlash[2] + "b", because the separator is added only while i &lt; f -
        /// 1.
        /// </summary>
        public string Stampa()
        {
            StringBuilder sb = new StringBuilder(this.Nome + Etichette.cPunti[1].ToString() + Percorso?.ToString());
            {
                Cartella[] elementi = Figlie;
                int f = elementi.Length;
                if (f > 0)
                {
                    sb.AppendLine();
                    sb.Append(Etichette.sDirectory[1] + Etichette.cPunti[1].ToString());
                    for (int i = 0; i < f; i++)
                    {
                        sb.Append(elementi[i].Nome);
                        if (i < f - 1)
                            sb.Append(Etichette.cSlash[2]);
                    }
                }
            }
            {
                myFile[] elementi = Files;
                int f = elementi.Length;
                if (f > 0)
                {
                    sb.AppendLine();
                    sb.Append(Etichette.sFile[1] + Etichette.cPunti[1].ToString());
                    for (int i = 0; i < f; i++)
                    {
                        sb.Append(elementi[i].NomeLogico);
                        if (i < f - 1)
                            sb.Append(Etichette.cSlash[2]);
                    }
                }
            }
            return sb.ToString();
        }
        public override string ToString() => Nome;

        /// <summary>
        /// Only an object of exactly type Cartella can be equal, and equality is decided by
        /// Percorso. GetHashCode uses the same Percorso, so equal instances hash alike.
        /// </summary>
        public override bool Equals(object cartella)
        {
            if (cartella != null)
                if (cartella.GetType() == typeof(Cartella))
                    if (this.Percorso.Equals(((Cartella)cartella).Percorso))
                        return true;
            return false;
        }

        public override int GetHashCode() => Percorso.GetHashCode();
    }

    #region Rollare
    /// <summary>
    /// L'eccezione che avviene quando che si prova a creare una cartella in un punto dove essa gia existe
    /// </summary>
    public class DirectoryAlreadyExistException : ArgumentException
    {
        public DirectoryAlreadyExistException(string paramName) : base(Etichette.sDirectory[0] + " " + ErroriStringhe.sExist + " " + ErroriStringhe.sIn.ToLower() + " " + ErroriStringhe.sThis.ToLower() + " " + Etichette.sPath[0].ToLower() + Etichette.cPunti[0].ToString(), paramName)
        {
            
        }
    }

    /// <summary>
    /// L'eccezione che avviene quando si controlla una cartella che ha figlie
    /// </summary>
    public class DirectoryHaveDirectoriesException: ArgumentException
    {
        /// <summary>
        /// Builds the message from the count passed in. The DirectoryInfo and Cartella overloads
        /// count subdirectories at construction time.
        /// </summary>
        public DirectoryHaveDirectoriesException(int numero, string paramName) : base("This " + Etichette.sDirectory[0].ToLower() + " " + ErroriStringhe.sHave[0].ToLower() + " " + numero + " " + Etichette.sDirectory[1].ToLower() + Etichette.cPunti[0].ToString(), paramName)
        {

        }
        public DirectoryHaveDirectoriesException(DirectoryInfo cartella, string paramName) : this(cartella.GetDirectories().Length, paramName)
        {

        }
        public DirectoryHaveDirectoriesException(Cartella cartella, string paramName) : this(cartella.NumeroCartelle, paramName)
        {

        }
    }

    /// <summary>
    /// L'eccezione che avviene quando si controlla una cartella che abbia files
    /// </summary>
    public class DirectoryHaveFilesException: ArgumentException
    {
        public DirectoryHaveFilesException(int numero, string paramName) : base("This " + Etichette.sDirectory[0].ToLower() + " " + ErroriStringhe.sHave[0] + " " + numero + " " + Etichette.sFile[1].ToLower() + Etichette.cPunti[0].ToString(), paramName)
        {

        }
        public DirectoryHaveFilesException(DirectoryInfo cartella, string paramName) : this(cartella.GetFiles().Length, paramName)
        {
        }
        public DirectoryHaveFilesException(Cartella cartella, string paramName) : this(cartella.NumeroFiles, paramName)
        {

        }
    }
    

    /// <summary>
    /// L'eccezione che avviene quando si proba a cancellare una cartella che abbia figlie/files
    /// </summary>
    public class DirectoryHaveElementsException: ArgumentException
    {
        /// <summary>
        /// The two int overloads build the same message and differ only in whether paramName is
        /// set.
        /// </summary>
        public DirectoryHaveElementsException(int numero): base("This " + Etichette.sDirectory[0].ToLower() + " " + ErroriStringhe.sHave[0] + " " + numero + " " + ErroriStringhe.sElements + Etichette.cPunti[0].ToString())
        {

        }
        public DirectoryHaveElementsException(Cartella cartella) : this(cartella.NumeroElementi)
        {
        }
        public DirectoryHaveElementsException(int numero, string paramName) : base("This " + Etichette.sDirectory[0].ToLower() + " " + ErroriStringhe.sHave[0] + " " + numero + " " + ErroriStringhe.sElements + Etichette.cPunti[0].ToString(), paramName)
        {

        }
        public DirectoryHaveElementsException(Cartella cartella, string paramName) : this(cartella.NumeroElementi, paramName)
        {
        }
    }

    /// <summary>
    /// L'exception che avviene quando il file è gia esistente in questo punto
    /// </summary>
    public class FileAlreadyExistException : ArgumentException
    {
        public FileAlreadyExistException(string paramName) : base(Etichette.sFile[0] + " " + ErroriStringhe.sExist + " " + ErroriStringhe.sIn.ToLower() + " " + ErroriStringhe.sThis.ToLower() + " " + Etichette.sPath[0].ToLower() + Etichette.cPunti[0].ToString(), paramName)
        {

        }
    }

    /// <summary>
    /// Holds one FileInfo. Content, path and the containing Cartella are derived from the disk on
    /// each access. Cancella sets Informazioni to null, so members that read it cannot be used
    /// afterwards.
    /// </summary>
    public class myFile
    {
        private FileInfo Informazioni;

        public FileAttributes Attributi { get => Informazioni.Attributes; }
        /// <summary>
        /// ContenutoTesto, ContenutoMultilinea and ContenutoBinario each read the whole file on
        /// every access.
        /// </summary>
        public string ContenutoTesto { get => File.ReadAllText(Percorso.ToString()); }
        public string[] ContenutoMultilinea { get => File.ReadAllLines(Percorso.ToString()); }
        public byte[] ContenutoBinario { get => File.ReadAllBytes(Percorso.ToString()); }
        public long Dimensioni { get => Informazioni.Length; }
        public bool Esistente { get => File.Exists(Percorso.ToString()); }
        /// <summary>
        /// Removes the leading dot. A file with no extension has an empty one.
        /// </summary>
        public string Estensione { get => Informazioni.Extension.TrimStart(Etichette.cPunti[0]); }
        /// <summary>
        /// Cuts at the last dot, so "a.b.txt" gives "a.b". A name with no dot stays whole.
        /// </summary>
        public string Nome { get => Path.GetFileNameWithoutExtension(Informazioni.Name); }
        /// <summary>
        /// Joins Nome and Estensione again. A file without an extension gives Nome alone.
        /// </summary>
        public string NomeLogico { get => getNomeLogico(Nome, Estensione); }
        /// <summary>
        /// The getter wraps the UTC time in a new Orario. Both setters reject null and store
        /// value.Data after ToUniversalTime.
        /// </summary>
        public Orario UltimoAccesso { get => new Orario(Informazioni.LastAccessTimeUtc); set { if (value == null) throw new ArgumentNullException(); Informazioni.LastAccessTimeUtc = value.Data.ToUniversalTime(); } }
        public Orario UltimaModifica { get => new Orario(Informazioni.LastWriteTimeUtc); set { if (value == null) throw new ArgumentNullException(); Informazioni.LastWriteTimeUtc = value.Data.ToUniversalTime(); } }
        /// <summary>
        /// A new Cartella for the containing directory is built each time, and it throws if that
        /// directory is gone.
        /// </summary>
        public Cartella Cartella { get => new Cartella(Informazioni.Directory.FullName); }
        /// <summary>
        /// Starts from the folder's Percorso and sets File and Estensione on it. When the full name
        /// parses and isInterno(…, "") is false, the folder list is taken from the parsed full name
        /// instead.
        /// </summary>
        public Percorso Percorso
        {
            get
            {
                Percorso p = this.Cartella.Percorso;
                p.File = Nome;
                p.Estensione = Estensione;
                if (Percorso.isPercorso(Informazioni.FullName, out Percorso temp))
                    if (!Percorso.isInterno(Informazioni.FullName, ""))
                        p.Cartelle = temp.Cartelle;
                return p;
            }
        }

        /// <summary>
        /// The file must already exist, so this wraps an existing file and never creates one.
        /// </summary>
        public myFile(string percorso)
        {
            if (string.IsNullOrEmpty(percorso))
                throw new ArgumentNullException(nameof(percorso));
            if (!Percorso.isPercorso(percorso, out Percorso percorsoL))
                throw new InvalidPathException(nameof(percorso));
            // Percorso reads a name without extension as a folder, so its trailing separator is dropped.
            string sFile = percorsoL.ToString().TrimEnd(percorsoL.Separatore);
            if (!File.Exists(sFile))
                throw new FileNotFoundException();
            Informazioni = new FileInfo(sFile);
        }

        public myFile(Percorsi.Percorso percorso) : this(percorso.ToString())
        {
        }

        /// <summary>
        /// Keeps the given FileInfo itself, after checking that the file exists.
        /// </summary>
        public myFile(FileInfo file)
        {
            if (file == null)
                throw new ArgumentNullException(nameof(file));
            if (!File.Exists(file.FullName))
                throw new FileNotFoundException();
            Informazioni = file;
        }


        /// <summary>
        /// Controlla una stringa percorso e che il questo path sia per un file
        /// </summary>
        /// <param name="percorso">Percorso in stringa</param>
        private static void ControlloStringaPercorso(string percorso, bool nuovo = true)
        {
            if (string.IsNullOrEmpty(percorso))
                throw new ArgumentNullException(nameof(percorso));
            if (!Percorso.isPercorso(percorso))
                throw new InvalidPathException(nameof(percorso));
            // With nuovo false an existing file passes, which lets Crea overwrite it. Scrivi and
            // Pulisci rely on this to rewrite their own file.
            if (nuovo)
                if (File.Exists(percorso))
                    throw new FileAlreadyExistException(nameof(percorso));
        }

        /// <summary>
        /// Crea replaces the whole file anyway, so pulisci changes the result only when contenuto
        /// is empty. For example, ("", true) leaves a 0-byte file, while ("", false) leaves the
        /// file untouched.
        /// </summary>
        public void Scrivi(string contenuto, bool pulisci = false)
        {
            if (pulisci)
                Pulisci();
            if (!string.IsNullOrEmpty(contenuto))
                Crea(Percorso, contenuto, false);
        }
        /// <summary>
        /// Same scheme as the string overload, with an IsNullOrEmpty extension on the array.
        /// WriteAllLines ends every line with a line terminator.
        /// </summary>
        public void Scrivi(string[] contenuto, bool pulisci = false)
        {
            if (pulisci)
                Pulisci();
            if (!contenuto.IsNullOrEmpty())
                Crea(Percorso, contenuto, false);
        }
        public void Scrivi(byte[] contenuto, bool pulisci = false)
        {
            if (pulisci)
                Pulisci();
            if (!contenuto.IsNullOrEmpty())
                Crea(Percorso, contenuto, false);
        }

        /// <summary>
        /// Appends the text exactly as given, with no newline added. Null or empty text does
        /// nothing.
        /// </summary>
        public void Aggiungi(string contenuto)
        {
            if(!string.IsNullOrEmpty(contenuto))
                File.AppendAllText(Percorso.ToString(), contenuto);
        }

        /// <summary>
        /// Returns early for null or empty arrays. AppendAllLines writes each element followed by a
        /// line terminator.
        /// </summary>
        public void Aggiungi(string[] contenuto)
        {

            if (contenuto == null)
                return;
            if (contenuto.Length < 1)
                return;
            File.AppendAllLines(Percorso.ToString(), contenuto);
            
        }

        /// <summary>
        /// With the default nuovo of true, an existing file makes this throw
        /// FileAlreadyExistException. Null content becomes "". The returned myFile re-checks that
        /// the path parses and exists.
        /// </summary>
        public static myFile Crea(string percorso, string contenuto, bool nuovo = true)
        {
            ControlloStringaPercorso(percorso, nuovo);
            if (contenuto == null)
                contenuto = "";
            File.WriteAllText(percorso, contenuto);
            return new myFile(percorso);
        }
        
        public static myFile Crea(Percorso percorso, string contenuto = "", bool nuovo = true)
        {
            if (percorso == null)
                throw new ArgumentNullException(nameof(percorso));
            return Crea(percorso.ToString(), contenuto, nuovo);
        }

        /// <summary>
        /// A null or zero-length array becomes { "" }, so the file ends up with one line terminator
        /// and is not empty.
        /// </summary>
        public static myFile Crea(string percorso, string[] contenuto, bool nuovo = true)
        {
            ControlloStringaPercorso(percorso, nuovo);
            if (contenuto == null)
                contenuto = new string[] { "" };
            if (contenuto.Length < 1)
                contenuto = new string[] { "" };
            File.WriteAllLines(percorso, contenuto);
            return new myFile(percorso);
        }

        public static myFile Crea(Percorso percorso, string[] contenuto, bool nuovo = true)
        {
            if (percorso == null)
                throw new ArgumentNullException(nameof(percorso));
            return Crea(percorso.ToString(), contenuto, nuovo);
        }

        /// <summary>
        /// Null or empty content becomes new byte[1], so the created file is 1 byte long and holds
        /// a zero, not 0 bytes.
        /// </summary>
        public static myFile Crea(string percorso, byte[] contenuto, bool nuovo = true)
        {
            ControlloStringaPercorso(percorso, nuovo);
            if (contenuto == null)
                contenuto = new byte[1];
            if (contenuto.Length < 1)
                contenuto = new byte[1];
            File.WriteAllBytes(percorso, contenuto);
            return new myFile(percorso);
        }

        public static myFile Crea(Percorso percorso, byte[] contenuto, bool nuovo = true)
        {
            if (percorso == null)
                throw new ArgumentNullException(nameof(percorso));
            return Crea(percorso.ToString(), contenuto, nuovo);
        }

        /// <summary>
        /// The destination must be free. The returned instance refers to the copy, and this
        /// instance still points at the source.
        /// </summary>
        public myFile Copia(string percorso)
        {
            if (string.IsNullOrEmpty(percorso))
                throw new ArgumentNullException(nameof(percorso));
            if (!Percorsi.Percorso.isPercorso(percorso))
                throw new InvalidPathException("percorso");
            if (File.Exists(percorso))
                throw new FileAlreadyExistException("percorso");
            File.Copy(Percorso.ToString(), percorso);
            return new myFile(percorso);
        }

        public myFile Copia(Percorso percorso) => Copia(percorso.ToString());


        /// <summary>
        /// After File.Move, Informazioni is replaced so this instance follows the file to its new
        /// path.
        /// </summary>
        public void Sposta(string percorso)
        {
            if (string.IsNullOrEmpty(percorso))
                throw new ArgumentNullException(nameof(percorso));
            if (!Percorso.isPercorso(percorso))
                throw new InvalidPathException(nameof(percorso));
            if (File.Exists(percorso))
                throw new FileAlreadyExistException(nameof(percorso));
            File.Move(Percorso.ToString(), percorso);
            Informazioni = new FileInfo(percorso);
        }

        public void Sposta(Percorso percorso) => Sposta(percorso.ToString());

        public void Cancella()
        {
            File.Delete(Percorso.ToString());
            Informazioni = null;
        }

        /// <summary>
        /// Rewrites the same path with "" and nuovo false, leaving a 0-byte file.
        /// </summary>
        public void Pulisci() => Crea(Percorso, string.Empty, false);

        /// <summary>
        /// For estensione "txt" and tipofile "Testo", the text starts with "TXT testo ". It
        /// continues with sFile[1] in lower case, cSlash[2], and getNomeLogico of
        /// cPunteggiaturaExtra[0] with "txt".
        /// </summary>
        public static string StringaRicerca(string estensione, string tipofile = "")
        {
            StringBuilder sb = new StringBuilder(estensione.ToUpper() + " ");
            if (!string.IsNullOrEmpty(tipofile))
                sb.Append(tipofile.ToLower() + " ");
            sb.Append(Etichette.sFile[1].ToLower() + " " + Etichette.cSlash[2] + " " + getNomeLogico(Etichette.cPunteggiaturaExtra[0].ToString(), estensione.ToLower()));
            return sb.ToString();
        }

        /// <summary>
        /// Null or empty nome throws. An empty extension returns nome unchanged, otherwise the
        /// result is nome + cPunti[0] + estensione. There is no check for an extension that already
        /// begins with cPunti[0].
        /// </summary>
        public static string getNomeLogico(string nome, string estensione)
        {
            if (nome == null || nome == string.Empty)
                throw new ArgumentNullException(nameof(nome));
            StringBuilder sb = new StringBuilder(nome);
            if (!string.IsNullOrEmpty(estensione))
                sb.Append(Etichette.cPunti[0].ToString() + estensione);
            return sb.ToString();
        }

        public static bool Esiste(Percorso percorso)
        {
            return Esiste(percorso, out _);
        }

        public static bool Esiste(Percorso percorso, out myFile file) => Esiste(percorso.ToString(), out file);

        public static bool Esiste(string percorso)
        {
            return Esiste(percorso, out _);
        }

        /// <summary>
        /// Empty or unparsable input throws rather than returning false. Existence is tested on the
        /// parsed path's text, and file stays null when the result is false.
        /// </summary>
        public static bool Esiste(string percorso, out myFile file)
        {
            file = null;
            if (string.IsNullOrEmpty(percorso))
                throw new ArgumentNullException(nameof(percorso));
            if (!Percorso.isPercorso(percorso, out Percorso path))
                throw new InvalidPathException(nameof(percorso));
            if (File.Exists(path.ToString()))
            {
                file = new myFile(path);
                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// Compares the paths and the contents by value.
        /// </summary>
        public override bool Equals(object file)
        {
            // Besides the summary's checks, Attributi and the containing Cartella must also match.
            // The tests run in sequence, so both files are read whole only after their paths
            // compare equal.
            if (file != null)
                if (file.GetType() == typeof(myFile))
                {
                    myFile a = (myFile)file;
                    if (this.Percorso.Equals(a.Percorso))
                        if (this.ContenutoBinario.SequenceEqual(a.ContenutoBinario))
                            if (this.Attributi == a.Attributi)
                                if (this.Cartella.Equals(a.Cartella))
                                    return true;
                }
            return false;
        }

        /// <summary>
        /// Uses only Percorso, which Equals also requires to match, so equal files hash alike.
        /// </summary>
        public override int GetHashCode() => Percorso.GetHashCode();

        /// <summary>
        /// Prints NomeLogico + cPunti[1] on the first line, followed by the entire text content of
        /// the file.
        /// </summary>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine(NomeLogico + Etichette.cPunti[1].ToString());
            sb.Append(ContenutoTesto);
            return sb.ToString();
        }
    }

    #endregion
}
