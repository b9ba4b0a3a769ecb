using System.Windows.Forms;
using Xunit;

namespace Caesar.Tests
{
    // Drives the real window as a user does: type into the boxes, press a button, read the result box.
    public class MainFormTests
    {
        private static string Druecken(string button, string nachricht, string anzahl)
        {
            using (var form = new MainForm())
            {
                form.Show();
                form.Controls["textBoxNachricht"].Text = nachricht;
                form.Controls["textBoxVerschiebung"].Text = anzahl;
                ((Button)form.Controls[button]).PerformClick();
                return form.Controls["textBoxErgebnis"].Text;
            }
        }

        [Fact]
        public void VerschluesselnZeigtDieVerschobeneNachricht()
        {
            Assert.Equal("KDOORZHOW", Druecken("verschluesselnButton", "Hallo Welt", "3"));
        }

        [Theory]
        [InlineData("Äpfel über Maß", "1", "BFQGFMVFCFSNBTT")] // uppercase, umlauts and ß expanded, spaces dropped
        [InlineData("abc", "-3", "XYZ")] // negative shifts wrap
        public void VerschluesselnRegeln(string nachricht, string anzahl, string ergebnis)
        {
            Assert.Equal(ergebnis, Druecken("verschluesselnButton", nachricht, anzahl));
        }
    }
}
