/*
 * Tests the Caesar window end to end: they fill the message and shift boxes, click encrypt or
 * decrypt, and read the result box. The two-argument overload creates, shows and disposes a fresh
 * window for each case. The overload that takes a window lets one test click several times on the
 * same instance. The cases cover letter shifting, text normalization, wraparound, extreme shift
 * values, and an empty shift that leaves the previous result while another window titled Caesar
 * opens.
 */
using System.Windows.Forms;
using Xunit;

namespace Caesar.Tests
{
    // Drives the real window as a user does: type into the boxes, press a button, read the result box.
    public class MainFormTests
    {
        private static string Druecken(MainForm form, string button, string nachricht, string anzahl)
        {
            // Controls are looked up by name among the form's direct children, so renaming a box
            // or moving it into a container breaks this lookup.
            form.Controls["textBoxNachricht"].Text = nachricht;
            form.Controls["textBoxVerschiebung"].Text = anzahl;
            ((Button)form.Controls[button]).PerformClick();
            return form.Controls["textBoxErgebnis"].Text;
        }

        private static string Druecken(string button, string nachricht, string anzahl)
        {
            using (var form = new MainForm())
            {
                // PerformClick only raises Click when the button can be selected, which needs the
                // form to be shown.
                form.Show();
                return Druecken(form, button, nachricht, anzahl);
            }
        }

        [Fact]
        public void VerschluesselnZeigtDieVerschobeneNachricht()
        {
            Assert.Equal("KDOORZHOW", Druecken("verschluesselnButton", "Hallo Welt", "3"));
        }

        [Fact]
        public void EntschluesselnZeigtDieUrspruenglicheNachricht()
        {
            Assert.Equal("HALLOWELT", Druecken("entschluesselnButton", "KDOORZHOW", "3"));
        }

        [Theory]
        [InlineData("Äpfel über Maß", "1", "BFQGFMVFCFSNBTT")] // uppercase, umlauts and ß expanded, spaces dropped
        [InlineData("abc", "-3", "XYZ")] // negative shifts wrap
        [InlineData("Hallo Welt 12!", "3", "KDOORZHOW12!")] // only A to Z are shifted
        public void VerschluesselnRegeln(string nachricht, string anzahl, string ergebnis)
        {
            Assert.Equal(ergebnis, Druecken("verschluesselnButton", nachricht, anzahl));
        }

        [Theory]
        [InlineData("verschluesselnButton", "Xylophon", "2147483647", "UVILMELK")]
        [InlineData("entschluesselnButton", "UVILMELK", "2147483647", "XYLOPHON")]
        [InlineData("entschluesselnButton", "ZANQRJQP", "-2147483648", "XYLOPHON")]
        public void ExtremeVerschiebungWirdModulo26Genommen(string button, string nachricht, string anzahl, string ergebnis)
        {
            Assert.Equal(ergebnis, Druecken(button, nachricht, anzahl));
        }

        [Fact]
        public void LeereAnzahlZeigtEineMeldungUndLaesstDasErgebnis()
        {
            string meldung = null;
            using (var form = new MainForm())
            using (var timer = new Timer { Interval = 100 })
            {
                form.Show();
                Druecken(form, "verschluesselnButton", "Hallo", "3");
                // Ticks run on the open window's message loop, so the timer can record the title
                // of any window other than the main one and close it, which lets the blocked click
                // return.
                timer.Tick += (sender, e) =>
                {
                    foreach (Form offen in Application.OpenForms)
                    {
                        if (offen != form)
                        {
                            meldung = offen.Text;
                            offen.Close();
                            return;
                        }
                    }
                };
                timer.Start();
                // After the empty shift, the result box must still show KDOOR from the earlier
                // click.
                Assert.Equal("KDOOR", Druecken(form, "verschluesselnButton", "Hallo", ""));
            }
            Assert.Equal("Caesar", meldung);
        }
    }
}
