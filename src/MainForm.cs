/*
 * Applies a Caesar shift to text typed into a Windows form. Both buttons call Verschieben and
 * differ only in the sign of the shift. Verschieben reads the shift, normalizes the message and
 * moves each letter A to Z, then writes the result to the read-only output box.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Caesar
{
    public class MainForm : Form
    {
        private TextBox textBoxVerschiebung;
        private TextBox textBoxErgebnis;
        private TextBox textBoxNachricht;
        private Button entschluesselnButton;
        private Button verschluesselnButton;
        private Label ergebnisLabel;
        private Label anzahlLabel;
        private Label nachrichtLabel;
        private System.ComponentModel.IContainer components = null;

        public MainForm()
        {
            InitializeComponent();
        }

        private void VerschluesselnButtonClick(object sender, EventArgs e)
        {
            Verschieben(1);
        }

        private void EntschluesselnButtonClick(object sender, EventArgs e)
        {
            Verschieben(-1);
        }

        // richtung is 1 to encrypt and -1 to decrypt.
        private void Verschieben(int richtung)
        {
            string message = textBoxNachricht.Text;
            int anzahl;
            // Empty or non-integer input shows a message and leaves the previous result untouched.
            if (!int.TryParse(textBoxVerschiebung.Text, out anzahl))
            {
                MessageBox.Show("Anzahl Stellen muss eine ganze Zahl sein.", "Caesar");
                return;
            }
            // Reduced first, so every int works as a shift and the loop never overflows.
            anzahl = anzahl % 26 * richtung;
            string cryptMessage = "";
            // Uppercasing comes before the replacements, so lowercase ä, ö and ü are expanded too.
            message = message.ToUpper();
            message = message.Replace("Ä", "AE");
            message = message.Replace("Ö", "OE");
            message = message.Replace("Ü", "UE");
            message = message.Replace("ß", "SS");
            // Spaces are dropped, so decrypting the output cannot restore them.
            message = message.Replace(" ", "");
            checked
            {
                for (int i = 0; i < message.Length; i++)
                {
                    int zeichen = message[i];
                    // Only A to Z are shifted; any other character, digits and line breaks too, passes through.
                    if (zeichen < 65 || zeichen > 90)
                    {
                        cryptMessage = cryptMessage + message[i];
                        continue;
                    }
                    zeichen -= 65;
                    zeichen += anzahl;
                    // C# remainder keeps the sign of the dividend, so a negative value is lifted
                    // back into 0 to 25: A shifted by -3 gives -3, then 23, which is X.
                    zeichen = ((zeichen % 26) + 26) % 26;
                    zeichen += 65;
                    cryptMessage = cryptMessage + (char)zeichen;
                }
            }
            textBoxErgebnis.Text = cryptMessage;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls and wires both buttons' Click events; the constructor calls it
        /// first, since every field is null until then.
        /// </summary>
        private void InitializeComponent()
        {
            this.nachrichtLabel = new System.Windows.Forms.Label();
            this.anzahlLabel = new System.Windows.Forms.Label();
            this.ergebnisLabel = new System.Windows.Forms.Label();
            this.verschluesselnButton = new System.Windows.Forms.Button();
            this.entschluesselnButton = new System.Windows.Forms.Button();
            this.textBoxNachricht = new System.Windows.Forms.TextBox();
            this.textBoxVerschiebung = new System.Windows.Forms.TextBox();
            this.textBoxErgebnis = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // nachrichtLabel
            this.nachrichtLabel.Location = new System.Drawing.Point(16, 19);
            this.nachrichtLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.nachrichtLabel.Name = "nachrichtLabel";
            this.nachrichtLabel.Size = new System.Drawing.Size(159, 32);
            this.nachrichtLabel.TabIndex = 0;
            this.nachrichtLabel.Text = "Nachricht";
            // anzahlLabel
            this.anzahlLabel.Location = new System.Drawing.Point(16, 154);
            this.anzahlLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.anzahlLabel.Name = "anzahlLabel";
            this.anzahlLabel.Size = new System.Drawing.Size(106, 26);
            this.anzahlLabel.TabIndex = 1;
            this.anzahlLabel.Text = "Anzahl Stellen";
            // ergebnisLabel
            this.ergebnisLabel.Location = new System.Drawing.Point(16, 251);
            this.ergebnisLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.ergebnisLabel.Name = "ergebnisLabel";
            this.ergebnisLabel.Size = new System.Drawing.Size(152, 46);
            this.ergebnisLabel.TabIndex = 2;
            this.ergebnisLabel.Text = "Verschlüsselte Nachricht";
            // verschluesselnButton
            this.verschluesselnButton.Location = new System.Drawing.Point(16, 191);
            this.verschluesselnButton.Margin = new System.Windows.Forms.Padding(4);
            this.verschluesselnButton.Name = "verschluesselnButton";
            this.verschluesselnButton.Size = new System.Drawing.Size(150, 39);
            this.verschluesselnButton.TabIndex = 3;
            this.verschluesselnButton.Text = "Verschlüsseln";
            this.verschluesselnButton.UseVisualStyleBackColor = true;
            this.verschluesselnButton.Click += new System.EventHandler(this.VerschluesselnButtonClick);
            // entschluesselnButton
            this.entschluesselnButton.Location = new System.Drawing.Point(195, 191);
            this.entschluesselnButton.Margin = new System.Windows.Forms.Padding(4);
            this.entschluesselnButton.Name = "entschluesselnButton";
            this.entschluesselnButton.Size = new System.Drawing.Size(183, 39);
            this.entschluesselnButton.TabIndex = 4;
            this.entschluesselnButton.Text = "Entschlüsseln";
            this.entschluesselnButton.UseVisualStyleBackColor = true;
            this.entschluesselnButton.Click += new System.EventHandler(this.EntschluesselnButtonClick);
            // textBoxNachricht
            this.textBoxNachricht.Location = new System.Drawing.Point(138, 19);
            this.textBoxNachricht.Margin = new System.Windows.Forms.Padding(4);
            this.textBoxNachricht.Multiline = true;
            this.textBoxNachricht.Name = "textBoxNachricht";
            this.textBoxNachricht.Size = new System.Drawing.Size(530, 127);
            this.textBoxNachricht.TabIndex = 5;
            // textBoxVerschiebung
            this.textBoxVerschiebung.Location = new System.Drawing.Point(138, 154);
            this.textBoxVerschiebung.Margin = new System.Windows.Forms.Padding(4);
            this.textBoxVerschiebung.Name = "textBoxVerschiebung";
            this.textBoxVerschiebung.Size = new System.Drawing.Size(54, 24);
            this.textBoxVerschiebung.TabIndex = 6;
            // textBoxErgebnis
            this.textBoxErgebnis.Location = new System.Drawing.Point(138, 251);
            this.textBoxErgebnis.Margin = new System.Windows.Forms.Padding(4);
            this.textBoxErgebnis.Multiline = true;
            this.textBoxErgebnis.Name = "textBoxErgebnis";
            this.textBoxErgebnis.ReadOnly = true;
            this.textBoxErgebnis.Size = new System.Drawing.Size(530, 154);
            this.textBoxErgebnis.TabIndex = 7;
            // MainForm
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(677, 423);
            this.Controls.Add(this.textBoxErgebnis);
            this.Controls.Add(this.textBoxVerschiebung);
            this.Controls.Add(this.textBoxNachricht);
            this.Controls.Add(this.entschluesselnButton);
            this.Controls.Add(this.verschluesselnButton);
            this.Controls.Add(this.ergebnisLabel);
            this.Controls.Add(this.anzahlLabel);
            this.Controls.Add(this.nachrichtLabel);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "MainForm";
            this.Text = "Caesar";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
