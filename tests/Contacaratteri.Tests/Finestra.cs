using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Zalmevo.Files;
using Zalmevo.Percorsi;
using Xunit;
using Zalmevo.Contacaratteri;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Zalmevo.Tests
{
    /// <summary>The window as Program.Main builds it: Settaggio.Inizializza, then frmMain shown.</summary>
    public class Finestra
    {
        private static readonly string programma = Percorso.Programma.ToString();

        private static frmMain Apri()
        {
            Settaggio.Inizializza();
            var f = new frmMain();
            f.Show();
            Application.DoEvents();
            return f;
        }

        private static string Testo(Form f, string nome) => f.Controls[nome].Text;

        private static void Premi(Form f, string nome) => ((Button)f.Controls[nome]).PerformClick();

        private static ToolStripItemCollection Lingue(Form f) =>
            ((ToolStripMenuItem)((ToolStripMenuItem)f.MainMenuStrip.Items["menuFile"]).DropDownItems["menuFileTraduzioni"]).DropDownItems;

        /// <summary>A folder whose name holds a dot, as a home folder named like john.doe.</summary>
        private static string Cartella()
        {
            string c = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName(), "john.doe") + Path.DirectorySeparatorChar;
            Directory.CreateDirectory(c);
            return c;
        }

        [Fact]
        public void Start()
        {
            using (var f = Apri())
            {
                Assert.Equal("Contacaratteri", f.Text);
                Assert.Equal("0 parole", Testo(f, "lblParole"));
                Assert.Equal("0 caratteri", Testo(f, "lblCaratteri"));
                Assert.Equal("Carica", Testo(f, "btnSalva"));
                Assert.Equal("Comprimi", Testo(f, "btnComprimi"));
            }
            Assert.Equal("Creato da: Zalmevo", File.ReadAllText(programma + "Crediti.txt").TrimEnd());
            Assert.Equal(new[] { "Contacaratteri", "Caratteri", "Parole", "Salva", "Carica",
                "Segnalare l'errore al produttore del programma." },
                File.ReadAllLines(programma + "Traduzioni/Italiano.txt"));
        }

        [Fact]
        public void Count()
        {
            using (var f = Apri())
            {
                f.Controls["txt"].Text = "ciao mondo bello";
                Assert.Equal("3 parole", Testo(f, "lblParole"));
                Assert.Equal("16 caratteri", Testo(f, "lblCaratteri"));
                Assert.Equal("Salva", Testo(f, "btnSalva"));
                f.Controls["txt"].Text = "";
                Assert.Equal("0 parole", Testo(f, "lblParole"));
                Assert.Equal("0 caratteri", Testo(f, "lblCaratteri"));
                Assert.Equal("Carica", Testo(f, "btnSalva"));
            }
        }

        [Fact]
        public void Comprimi()
        {
            using (var f = Apri())
            {
                f.Controls["txt"].Text = "uno" + Environment.NewLine + "due\r\ntre";
                Premi(f, "btnComprimi");
                Assert.Equal("unoduetre", Testo(f, "txt"));
            }
        }

        /// <summary>What Premi runs once the save dialog gives a name.</summary>
        [Fact]
        public void Salva()
        {
            string nome = Cartella() + "testo.txt";
            using (var f = Apri())
            {
                f.Controls["txt"].Text = "ciao mondo";
                Assert.Equal("Salva", Testo(f, "btnSalva"));
                Assert.Equal("TXT files | *.txt", ((FileDialog)f.GetType().GetField("saveFile",
                    System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(f)).Filter);
                myFile salvato = myFile.Crea(nome, Testo(f, "txt"), false);
                Assert.Equal("ciao mondo", salvato.ContenutoTesto);
            }
            Assert.Equal("ciao mondo", File.ReadAllText(nome));
        }

        /// <summary>What Premi runs once the open dialog gives a name; SalvaErrore writes through myFile the same way.</summary>
        [Fact]
        public void Carica()
        {
            string nome = Cartella() + "testo.txt";
            File.WriteAllText(nome, "uno due");
            using (var f = Apri())
            {
                Assert.Equal("Carica", Testo(f, "btnSalva"));
                Assert.True(Percorso.isPercorso(nome, out Percorso p));
                Assert.True(myFile.Esiste(p, out myFile file));
                f.Controls["txt"].Text = file.ContenutoTesto;
                Assert.Equal("uno due", Testo(f, "txt"));
                Assert.Equal("2 parole", Testo(f, "lblParole"));
                Assert.Equal("Salva", Testo(f, "btnSalva"));
                file.Scrivi("tre");
            }
            Assert.Equal("tre", File.ReadAllText(nome));
        }

        [Fact]
        public void Traduzioni()
        {
            string inglese = programma + "Traduzioni/Inglese.txt";
            File.WriteAllLines(inglese, new[] { "Character counter", "Characters", "Words", "Save", "Load", "Report it." });
            try
            {
                using (var f = Apri())
                {
                    var lingue = Lingue(f).Cast<ToolStripItem>().Select(i => i.Text).ToArray();
                    Assert.Contains("Italiano", lingue);
                    Assert.Contains("Inglese", lingue);
                    f.Controls["txt"].Text = "one two three";
                    Lingue(f).Cast<ToolStripItem>().First(i => i.Text == "Inglese").PerformClick();
                    Assert.Equal("Character counter", f.Text);
                    Assert.Equal("3 words", Testo(f, "lblParole"));
                    Assert.Equal("13 characters", Testo(f, "lblCaratteri"));
                    Assert.Equal("Save", Testo(f, "btnSalva"));
                    f.Controls["txt"].Text = "";
                    Assert.Equal("Load", Testo(f, "btnSalva"));
                }
            }
            finally
            {
                Stringhe.Carica();
                File.Delete(inglese);
            }
            Assert.Equal("Carica", Stringhe.sCarica);
        }

        /// <summary>A translation with too few lines is completed from the current strings.</summary>
        [Fact]
        public void TraduzioneCorta()
        {
            string corta = programma + "Traduzioni/Corta.txt";
            File.WriteAllLines(corta, new[] { "Conta", "Lettere" });
            try
            {
                Settaggio.Inizializza();
                Stringhe.Carica("Corta");
                Assert.Equal("Conta", Stringhe.sContacaratteri);
                Assert.Equal("Parole", Stringhe.sParole);
                Assert.Equal(new[] { "Conta", "Lettere", "Parole", "Salva", "Carica",
                    "Segnalare l'errore al produttore del programma." }, File.ReadAllLines(corta));
            }
            finally
            {
                Stringhe.Carica();
                File.Delete(corta);
            }
        }

        [Fact]
        public void SalvaErrore()
        {
            var errore = new InvalidOperationException("prova di errore");
            SettaggioBase.SalvaErrore(errore, true);
            Assert.Equal(errore.ToString(), File.ReadAllText(programma + "Errore.txt"));
            SettaggioBase.SalvaErrore(errore, false);
            Assert.Equal("prova di errore", File.ReadAllText(programma + "Errore.txt"));
        }
    }
}
