using System.IO;
using System.Windows.Forms;
using Xunit;
using Zalmevo.Contacaratteri;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Zalmevo.Tests
{
    /// <summary>The window as Program.Main builds it: Settaggio.Inizializza, then frmMain shown.</summary>
    public class Finestra
    {
        private static readonly string programma = Percorsi.Percorso.Programma.ToString();

        private static frmMain Apri()
        {
            Settaggio.Inizializza();
            var f = new frmMain();
            f.Show();
            Application.DoEvents();
            return f;
        }

        private static string Testo(Form f, string nome) => f.Controls[nome].Text;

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
    }
}
