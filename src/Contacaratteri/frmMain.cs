/*
 * Main window of the character counter. The constructor builds the controls and then attaches the
 * handlers. On Load it sets the title and counts, prepares the dialog filters and adds one menu
 * entry for each known language. Each edit of the text box recounts characters and words and
 * relabels the save button. That label also acts as the mode, deciding whether the button opens a
 * load or a save dialog. Choosing a language reloads the strings and refreshes the window.
 */
using Zalmevo.Files;
using Zalmevo.Percorsi;
using System;
using System.Windows.Forms;

namespace Zalmevo.Contacaratteri
{
    public partial class frmMain : Form, Componenti.iForm
    {
        #region COSTRUTTORI
        /// <summary>
        /// Costruzione del programma
        /// </summary>
        public frmMain()
        {
            InitializeComponent();
            // The handlers need the controls created by InitializeComponent, so these two calls
            // cannot be swapped.
            Eventi();
        }
        #endregion COSTRUTTORI

        #region EVENTI
        /// <summary>
        /// eventi del form principale
        /// </summary>
        public void Eventi()
        {
            Load += Carica;
            btnComprimi.Click += Premi;
            btnSalva.Click += Premi;
            txt.TextChanged += Aggiorna;
        }

        /// <summary>
        /// Aggiornamento iterno da eventi
        /// </summary>
        private void Aggiorna(object sender, EventArgs e)
        {
            if (sender is Control)
            {
                Aggiorna((Control)sender);
            }
        }
        /// <summary>
        /// Avvenimento da eventi
        /// </summary>
        public void Carica(object sender, EventArgs e)
        {
            if (sender is frmMain)
            {
                // NomiForm runs first, while the box is still empty, so the button label is set
                // from the empty box.
                NomiForm();
                ValoriDefault();
            }
        }
        /// <summary>
        /// Premi il botto qualsiasi
        /// </summary>
        /// <param name="sender"></param>
        private void Premi(object sender, EventArgs e)
        {
            // Buttons are Controls, but ToolStripMenuItem does not derive from Control, so
            // language entries fall through to the second branch.
            if (sender is Control)
            {
                Premi((Control)sender);
            }
            else if (sender is ToolStripMenuItem)
            {
                Premi((ToolStripMenuItem)sender);
            }
        }
        #endregion EVENTI

        #region CLASSI
        /// <summary>
        /// Aggiorna configurazione del codice interno
        /// </summary>
        private void Aggiorna(Control sender)
        {
            //controllo le variabili
            if (sender != null)
            {
                if (sender.Name == txt.Name)
                {
                    //aggiorno il valore
                    int n = Variabili.Scriba.getNumeroCaratteri(txt.Text);
                    // A count of 0 offers loading and any other count offers saving. Premi
                    // compares this label with the same strings to choose its action.
                    btnSalva.Text = n == 0 ? Stringhe.sCarica : Stringhe.sSalva;
                    // With the Italian defaults and 12 counted characters, this reads "12
                    // caratteri".
                    lblCaratteri.Text = n.ToString() + " " + Stringhe.sCaratteri.ToLower();
                    lblParole.Text = Variabili.Scriba.getNumeroParole(txt.Text).ToString() + " " + Stringhe.sParole.ToLower();
                }
                else
                {

                }
            }
        }
        /// <summary>
        /// Nomi delle form
        /// </summary>
        public void NomiForm()
        {
            // Called again after a language switch; the counts and the button follow the box.
            this.Text = Stringhe.sContacaratteri;
            // Premi compares btnSalva.Text with the current sSalva and sCarica. After a switch the
            // label must be rewritten here, or no branch would match.
            Aggiorna(txt);
        }
        /// <summary>
        /// Valori di default
        /// </summary>
        public void ValoriDefault()
        {
            txt.Clear();
            
            
            openFile.Filter = myFile.StringaRicerca(Etichette.TXT, "");
            saveFile.Filter = myFile.StringaRicerca(Etichette.TXT, "");


            //traduzioni
            foreach (string lingua in TraduzioniBase.dTraduzioni.Keys)
            {
                // The item text is the language key itself, which Premi later passes to
                // Stringhe.Carica.
                menuFileTraduzioni.DropDownItems.Add(new ToolStripMenuItem(lingua, null, Premi));
            }
        }
        /// <summary>
        /// Premi il botto qualsiasi
        /// </summary>
        /// <param name="sender"></param>
        private void Premi(Control sender)
        {
            //controllo le variabile
            if (sender != null)
            {
                if (sender.Name == btnComprimi.Name)
                {
                    // Assigning Text raises TextChanged, which recounts the result.
                    txt.Text = Variabili.Scriba.SingolaRiga(txt.Text);
                }
                else if (sender.Name == btnSalva.Name)
                {
                    FileDialog d = saveFile;
                    // The load label selects the open dialog, and any other label keeps the save
                    // dialog.
                    if (btnSalva.Text == Stringhe.sCarica)
                    {
                        d = openFile;
                    }
                    if (d.ShowDialog() == DialogResult.OK)
                    {
                        // The label is tested again after the dialog; in save mode the box text is
                        // written to the chosen file.
                        if (btnSalva.Text == Stringhe.sSalva)
                        {
                            myFile.Crea(d.FileName, txt.Text, false);
                        }
                        else
                        {
                            if (btnSalva.Text == Stringhe.sCarica)
                            {
                                Percorso p;
                                if (Percorso.isPercorso(d.FileName, out p))
                                {
                                    myFile f;
                                    // Only an existing file is read. Its text goes into the box
                                    // and TextChanged refreshes the counts, so the method returns
                                    // early.
                                    if (myFile.Esiste(p, out f))
                                    {
                                        txt.Text = f.ContenutoTesto;
                                        return;
                                    }
                                }
                            }
                            // Reached when no file was loaded, which leaves the box unchanged but
                            // recounted.
                            Aggiorna(txt);
                        }
                    }
                }
                else
                {

                }
            }
        }
        /// <summary>
        /// Premi il bottone qualsiasi
        /// </summary>
        private void Premi(ToolStripMenuItem sender)
        {
            if (sender != null)
            {
                foreach (ToolStripMenuItem Item in menuFileTraduzioni.DropDownItems)
                {
                    if (Item != null)
                    {
                        // Only a sender whose text matches an entry in the language menu reloads
                        // the strings.
                        if (sender.Text == Item.Text)
                        {
                            Stringhe.Carica(sender.Text);
                            NomiForm();
                            return;
                        }
                    }
                }
            }
        }
        #endregion CLASSI
    }
}
