using System;
using System.IO;
using Xunit;
using Zalmevo.Autori;
using Zalmevo.Files;
using Zalmevo.Percorsi;
using Zalmevo.Variabili;

namespace Zalmevo.Tests
{
    public class Varie
    {
        [Fact]
        public void Testo()
        {
            var s = new Scriba("ciao");
            s.Aggiungi(" mondo");
            s += "!";
            Assert.True(s == "ciao mondo!");
            s -= "!";
            Assert.Equal(10, s.Lunghezza);
            Assert.Equal(2, s.Parole);
            s.Rimuovi("ciao ");
            Assert.True(s == new Scriba("mondo"));
            Assert.Contains(new Scriba("mondo"), new System.Collections.Generic.HashSet<Scriba> { s });
            Assert.True(s != "ciao");
            s.Rimuovi(0, 2);
            Assert.Equal("ndo", s.Stringa);
            s.Aggiungi("x", true);
            Assert.Equal("ndox" + Environment.NewLine, s.ToString());

            Assert.Equal(new[] { "a", "b", "c" }, Scriba.MultiLinea("a\r\nb\nc"));
            Assert.Equal("a\nb", Scriba.MultiLinea(new[] { "a", "b" }));
            Assert.Equal("", Scriba.MultiLinea(new string[0]));
            Assert.Equal(new byte[] { 0x0a, 0xff }, Scriba.StringaToByteArray("0aFF"));
            Assert.Equal(0, Scriba.getNumeroParole(null));
            Assert.Throws<ArgumentNullException>(() => Scriba.MultiLinea(""));
        }

        [Fact]
        public void TestoRimuoviFinoInFondo()
        {
            var s = new Scriba("abcdef");
            s.Rimuovi(4, 2);
            Assert.Equal("abcd", s.Stringa);
            Assert.Throws<ArgumentOutOfRangeException>(() => s.Rimuovi(3, 2));
            Assert.Throws<ArgumentOutOfRangeException>(() => s.Rimuovi(-1, 1));
        }

        [Fact]
        public void ListaConChiavi()
        {
            var l = new Lista<string, int>();
            l.Add("a", 1);
            l.Add("b", 2);
            l.Add(3);
            Assert.Equal(new[] { 2, 3 }, l["b"]);
            Assert.Equal(1, l.IndexOf("b"));
            Assert.Equal(2, l.IndexOf(3));
            Assert.Equal(new[] { "b" }, l.getChiavi(3));
            l.Insert(0, 0, "z");
            Assert.Equal(new[] { "z", "a", "b", "b" }, l.Chiavi);
            l["b"] = new[] { 20 };
            Assert.Equal(new[] { 20, 3 }, l["b"]);
            Assert.True(l.Remove(20));
            Assert.False(l.Remove(99));
            l.RemoveAt(0);
            l.RemoveAt(10);
            var copia = new int[3];
            l.CopyTo(copia, 1);
            Assert.Equal(new[] { 0, 1, 3 }, copia);
            Assert.Equal("a:1" + Environment.NewLine + "b:3", l.ToString());

            var m = new Lista<string, int>();
            m.Add("a", 1);
            m.Add("b", 3);
            Assert.True(l.Equals(m));
            m.Insert(1, 2);
            Assert.False(l.Equals(m));
            Assert.Throws<ArgumentNullException>(() => m.Add(null, 4));
            var n = new Lista<int, string> { "uno" };
            Assert.Equal(new[] { 0 }, n.Chiavi);

            Assert.True(Lista.IsNullOrEmpty(new string[] { null, "" }));
            Assert.True(((string[])null).IsNullOrEmpty());
            Assert.False(new[] { "", "x" }.IsNullOrEmpty());
        }

        [Fact]
        public void CreditiAutori()
        {
            try
            {
                Crediti.Aggiungi(" Anna ");
                Crediti.Aggiungi("anna");
                Crediti.Aggiungi("Bruno");
                Assert.Equal(new[] { "Zalmevo", "Anna", "Bruno" }, Crediti.Autori);
                Assert.Throws<Crediti.RemoveZalmevoException>(() => Crediti.Rimuovi("zalmevo"));
                Assert.Throws<Crediti.RemoveZalmevoException>(() => Crediti.Rimuovi(0));
                Assert.Throws<ArgumentOutOfRangeException>(() => Crediti.Rimuovi(3));
                Crediti.Rimuovi(2);
                Crediti.CreaFile();
                Assert.Equal(Percorso.Programma + "Crediti.txt", Crediti.Percorso.ToString());
                Assert.Equal(new[] { "Creato da: Zalmevo", "Anna" }, File.ReadAllLines(Crediti.Percorso.ToString()));
                Crediti.Rimuovi("ANNA");
                Crediti.Autori = new[] { "", "Carla" };
                Assert.Equal(new[] { "Zalmevo", "Carla" }, Crediti.Autori);
            }
            finally
            {
                Crediti.Autori = new string[0];
                Crediti.CreaFile();
            }
            Assert.Equal(new[] { "Zalmevo" }, Crediti.Autori);
        }

        [Fact]
        public void Messaggi()
        {
            Assert.Equal("This Isn't a valid Disco value.", new InvalidException("Disco").Message);
            Assert.StartsWith("p isn't a valid Int32.", new InvalidException(typeof(int), "p").Message);
            Assert.Equal("Copy failed because disk full.", new ActionFailedException("Copy", "disk full").Message);
            Assert.Equal("A value is different from B value.", new DifferentValuesException("A", "B").Message);
            Assert.Equal("This Can't be empty.", new EmptyException().Message);
            Assert.Equal("This array Can't be empty.", new EmptyArrayException().Message);
            Assert.Equal("There are more a then that b.", new MoreThisThatException("a", "b").Message);
            Assert.Equal("This can't be negative", new NegativeException().Message);
            Assert.Equal("No internet connection Detected.", new NoInternetException().Message);
            Assert.Equal("File not found", new NotFoundException("File").Message);
            Assert.Equal("There is nothing to set", new NullToSetException().Message);
            Assert.Equal("This not set.", new NotSetException().Message);
            Assert.Equal("Because Zalmevo made this library, he can't be removed.", new Crediti.RemoveZalmevoException().Message);

            Assert.StartsWith("Directory already exist in this path.", new DirectoryAlreadyExistException("p").Message);
            Assert.StartsWith("File already exist in this path.", new FileAlreadyExistException("p").Message);
            Assert.StartsWith("This directory have 3 directories.", new DirectoryHaveDirectoriesException(3, "p").Message);
            Assert.StartsWith("This directory Have 2 files.", new DirectoryHaveFilesException(2, "p").Message);
            Assert.Equal("This directory Have 4 elements.", new DirectoryHaveElementsException(4).Message);
            Assert.Equal("This Isn't a valid Path value.", new InvalidPathException().Message);
            Assert.StartsWith("Path not found", new PathNotFoundException("p").Message);
            Assert.Equal("Probably This is a phishing attempt.", new PhishingAttemptException().Message);
            Assert.StartsWith("Probably u is a phishing attempt.", new PhishingAttemptException("u").Message);
        }

        /// <summary>Messages that missed a word or a space, or said the opposite.</summary>
        [Fact]
        public void MessaggiCompleti()
        {
            Assert.Equal("X had Fatal error.", new FatalError("X").Message);
            Assert.Equal("At Least one of one this parameters(a,b) isn't a setted.", new NotSetException(new[] { "a", "b" }).Message);
            Assert.StartsWith("x are not inside lista.", new NotInsideException("Lista", "x").Message);
        }

        [Fact]
        public void GetNull()
        {
            Assert.Equal('\0', Generale.getNull(typeof(char)));
            Assert.Equal(0, Generale.getNull(typeof(long)));
            Assert.Equal(DateTime.MinValue, Generale.getNull(typeof(DateTime)));
            Assert.Equal(Guid.Empty, Generale.getNull(typeof(Guid)));
            Assert.Equal(System.Drawing.Color.Empty, Generale.getNull(typeof(System.Drawing.Color)));
            Assert.Null(Generale.getNull(typeof(string)));
            Assert.Null(Generale.getNull(null));
        }
    }
}
