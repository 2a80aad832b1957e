namespace Zalmevo.Contacaratteri
{
    partial class frmMain
    {
        /// <summary>
        /// Variabile di progettazione necessaria.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Pulire le risorse in uso.
        /// </summary>
        /// <param name="disposing">ha valore true se le risorse gestite devono essere eliminate, false in caso contrario.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Codice generato da Progettazione Windows Form

        /// <summary>
        /// Metodo necessario per il supporto della finestra di progettazione. Non modificare
        /// il contenuto del metodo con l'editor di codice.
        /// </summary>
        private void InitializeComponent()
        {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
			this.lblCaratteri = new System.Windows.Forms.Label();
			this.lblParole = new System.Windows.Forms.Label();
			this.txt = new System.Windows.Forms.TextBox();
			this.btnSalva = new System.Windows.Forms.Button();
			this.saveFile = new System.Windows.Forms.SaveFileDialog();
			this.openFile = new System.Windows.Forms.OpenFileDialog();
			this.menuMenu = new System.Windows.Forms.MenuStrip();
			this.menuFile = new System.Windows.Forms.ToolStripMenuItem();
			this.menuFileTraduzioni = new System.Windows.Forms.ToolStripMenuItem();
			this.btnComprimi = new System.Windows.Forms.Button();
			this.menuMenu.SuspendLayout();
			this.SuspendLayout();
			// 
			// lblCaratteri
			// 
			this.lblCaratteri.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lblCaratteri.Location = new System.Drawing.Point(400, 281);
			this.lblCaratteri.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.lblCaratteri.Name = "lblCaratteri";
			this.lblCaratteri.Size = new System.Drawing.Size(192, 16);
			this.lblCaratteri.TabIndex = 0;
			this.lblCaratteri.Text = "0 caratteri";
			this.lblCaratteri.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lblParole
			// 
			this.lblParole.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lblParole.Location = new System.Drawing.Point(6, 281);
			this.lblParole.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.lblParole.Name = "lblParole";
			this.lblParole.Size = new System.Drawing.Size(176, 16);
			this.lblParole.TabIndex = 1;
			this.lblParole.Text = "0 parole";
			// 
			// txt
			// 
			this.txt.BackColor = System.Drawing.SystemColors.Window;
			this.txt.ForeColor = System.Drawing.SystemColors.ControlText;
			this.txt.Location = new System.Drawing.Point(9, 26);
			this.txt.Margin = new System.Windows.Forms.Padding(2);
			this.txt.Multiline = true;
			this.txt.Name = "txt";
			this.txt.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.txt.Size = new System.Drawing.Size(583, 247);
			this.txt.TabIndex = 2;
			// 
			// btnSalva
			// 
			this.btnSalva.Location = new System.Drawing.Point(187, 278);
			this.btnSalva.Name = "btnSalva";
			this.btnSalva.Size = new System.Drawing.Size(92, 23);
			this.btnSalva.TabIndex = 3;
			this.btnSalva.Text = "Salva";
			this.btnSalva.UseVisualStyleBackColor = true;
			// 
			// openFile
			// 
			this.openFile.FileName = "openFileDialog1";
			// 
			// menuMenu
			// 
			this.menuMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuFile});
			this.menuMenu.Location = new System.Drawing.Point(0, 0);
			this.menuMenu.Name = "menuMenu";
			this.menuMenu.Size = new System.Drawing.Size(600, 24);
			this.menuMenu.TabIndex = 4;
			this.menuMenu.Text = "menuStrip1";
			// 
			// menuFile
			// 
			this.menuFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuFileTraduzioni});
			this.menuFile.Name = "menuFile";
			this.menuFile.Size = new System.Drawing.Size(37, 20);
			this.menuFile.Text = "File";
			// 
			// menuFileTraduzioni
			// 
			this.menuFileTraduzioni.Name = "menuFileTraduzioni";
			this.menuFileTraduzioni.Size = new System.Drawing.Size(128, 22);
			this.menuFileTraduzioni.Text = "Traduzioni";
			// 
			// btnComprimi
			// 
			this.btnComprimi.Location = new System.Drawing.Point(314, 278);
			this.btnComprimi.Name = "btnComprimi";
			this.btnComprimi.Size = new System.Drawing.Size(81, 23);
			this.btnComprimi.TabIndex = 5;
			this.btnComprimi.Text = "Comprimi";
			this.btnComprimi.UseVisualStyleBackColor = true;
			// 
			// frmMain
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.Window;
			this.ClientSize = new System.Drawing.Size(600, 306);
			this.Controls.Add(this.btnComprimi);
			this.Controls.Add(this.btnSalva);
			this.Controls.Add(this.txt);
			this.Controls.Add(this.lblParole);
			this.Controls.Add(this.lblCaratteri);
			this.Controls.Add(this.menuMenu);
			this.ForeColor = System.Drawing.SystemColors.ControlText;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MainMenuStrip = this.menuMenu;
			this.Margin = new System.Windows.Forms.Padding(2);
			this.MaximizeBox = false;
			this.Name = "frmMain";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Contacaratteri";
			this.menuMenu.ResumeLayout(false);
			this.menuMenu.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblCaratteri;
        private System.Windows.Forms.Label lblParole;
        private System.Windows.Forms.TextBox txt;
        private System.Windows.Forms.Button btnSalva;
        private System.Windows.Forms.SaveFileDialog saveFile;
        private System.Windows.Forms.OpenFileDialog openFile;
        private System.Windows.Forms.MenuStrip menuMenu;
        private System.Windows.Forms.ToolStripMenuItem menuFile;
        private System.Windows.Forms.ToolStripMenuItem menuFileTraduzioni;
        private System.Windows.Forms.Button btnComprimi;
    }
}
