using System.IO;
using System.Linq;
using Xunit;
using Zalmevo.Files;
using Zalmevo.Percorsi;

namespace Zalmevo.Tests
{
    public class Files
    {
        private static string Temp()
        {
            string c = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName()) + "/";
            Directory.CreateDirectory(c);
            return c;
        }

        [Fact]
        public void File()
        {
            string d = Temp();
            myFile a = myFile.Crea(d + "a.txt", "uno");
            Assert.Equal("a", a.Nome);
            Assert.Equal("txt", a.Estensione);
            Assert.Equal(d + "a.txt", a.Percorso.ToString());
            a.Aggiungi("due");
            a.Aggiungi(new[] { "tre", "quattro" });
            Assert.Equal(new[] { "unoduetre", "quattro" }, a.ContenutoMultilinea);
            a.Scrivi("cinque");
            Assert.Equal("cinque", a.ContenutoTesto);

            myFile b = a.Copia(d + "b.txt");
            Assert.Equal("cinque", b.ContenutoTesto);
            Assert.True(new myFile(d + "a.txt").Equals(a));
            Assert.False(b.Equals(a));

            b.Sposta(d + "c.txt");
            Assert.False(myFile.Esiste(d + "b.txt"));
            Assert.True(myFile.Esiste(new Percorso(d + "c.txt"), out myFile c));
            Assert.Equal("cinque", c.ContenutoTesto);
            c.Pulisci();
            Assert.Equal("", c.ContenutoTesto);
            c.Cancella();
            Assert.False(System.IO.File.Exists(d + "c.txt"));
            Assert.Equal("TXT files | *.txt", myFile.StringaRicerca("txt"));
        }

        [Fact]
        public void FileErrori()
        {
            string d = Temp();
            myFile a = myFile.Crea(d + "a.txt", "uno");
            Assert.Throws<FileAlreadyExistException>(() => myFile.Crea(d + "a.txt", "due", true));
            Assert.Equal("due", myFile.Crea(d + "a.txt", "due", false).ContenutoTesto);
            Assert.Throws<FileAlreadyExistException>(() => a.Copia(d + "a.txt"));
            Assert.Throws<InvalidPathException>(() => myFile.Crea(d + "a\\b.txt", "x"));
            Assert.Throws<InvalidPathException>(() => myFile.Esiste("testo"));
            Assert.Throws<FileNotFoundException>(() => new myFile(d + "nessuno.txt"));
            Assert.False(myFile.Esiste(d + "nessuno.txt"));
        }

        [Fact]
        public void Cartelle()
        {
            string d = Temp();
            Cartella due = Cartella.Crea(d + "uno/due/");
            Assert.Equal("due", due.Nome);
            Assert.True(due.Esiste);
            Assert.Equal(d + "uno/due/", due.Percorso.ToString());
            due.AggiungiFile("f", "txt", "ciao");
            due.AggiungiFiglia("sotto");
            System.IO.File.WriteAllText(d + "uno/due/LEGGIMI", "senza estensione");
            Assert.Equal(3, due.NumeroElementi);
            Assert.Equal("uno", due.Padre.Nome);
            Assert.Equal("/", due.Root.Percorso.ToString());

            Cartella copia = due.Copia(d + "copia/");
            Assert.Equal("ciao", System.IO.File.ReadAllText(d + "copia/f.txt"));
            Assert.Equal("senza estensione", System.IO.File.ReadAllText(d + "copia/LEGGIMI"));
            Assert.True(Directory.Exists(d + "copia/sotto"));

            Cartella altra = Cartella.Crea(d + "altra/");
            altra.AggiungiFile("g", "txt", "mondo");
            altra.AggiungiFiglia("figlia");
            copia.Unisci(altra);
            Assert.False(Directory.Exists(d + "altra"));
            Assert.Equal("mondo", System.IO.File.ReadAllText(d + "copia/g.txt"));
            Assert.True(Directory.Exists(d + "copia/figlia"));
            Assert.Equal(new[] { "LEGGIMI", "f.txt", "g.txt" }, copia.Files.Select(f => f.NomeLogico).OrderBy(n => n, System.StringComparer.Ordinal));
            string[] stampa = copia.Stampa().Split('\n').Select(r => r.TrimEnd('\r')).ToArray();
            Assert.Equal("copia:" + d + "copia/", stampa[0]);
            Assert.Equal(new[] { "figlia", "sotto" }, stampa[1].Substring("Directories:".Length).Split('|').OrderBy(n => n));
            Assert.Equal(new[] { "LEGGIMI", "f.txt", "g.txt" }, stampa[2].Substring("Files:".Length).Split('|').OrderBy(n => n, System.StringComparer.Ordinal));

            copia.Sposta(d + "mossa");
            Assert.False(Directory.Exists(d + "copia"));
            Assert.Equal(5, copia.NumeroElementi);
            copia.Pulisci();
            Assert.Equal(0, copia.NumeroElementi);
            copia.Cancella();
            Assert.False(Directory.Exists(d + "mossa"));
        }

        [Fact]
        public void CartelleErrori()
        {
            string d = Temp();
            Cartella uno = Cartella.Crea(d + "uno/");
            Cartella.Crea(d + "due/");
            Assert.Throws<DirectoryAlreadyExistException>(() => uno.Copia(d + "due/"));
            Assert.Throws<DirectoryAlreadyExistException>(() => uno.Sposta(d + "due"));
            Assert.Throws<InvalidPathException>(() => new Cartella(d + "a\\b"));
            Assert.Throws<DirectoryNotFoundException>(() => new Cartella(d + "nessuna/"));
            Assert.Throws<PathNotFoundException>(() => Cartella.Crea("http://www.example.com/a/"));
            Assert.Equal(d + "uno/", Cartella.getPercorsoCartella(d + "uno/f.txt"));
        }

        [Fact]
        public void InternetConnesso()
        {
            bool connesso = Generale.InternetConnesso(out int connessione);
            Assert.Equal(connesso, connessione != 0);
        }
    }
}
