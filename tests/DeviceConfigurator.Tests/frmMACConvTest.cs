/*
 * Tests the MAC converter dialog through its Convert handler, and the key filter of HexTextBox.
 * The filter is reached by invoking its protected OnKeyPress through reflection. The converter
 * cases cover a known type, a label that must lead back to its own type value, a malformed MAC and
 * an unknown type.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace Device_Configurator.Tests
{
    public class frmMACConvTest
    {
        [Fact]
        public void ConvertDaTipoEDataOraDelMAC()
        {
            Global.Inizializza();
            var Form = new frmMACConv();
            Form.Show();
            var MAC = Aiuto.Campo<HexTextBox>(Form, "txtMAC");
            var Tipo = Aiuto.Campo<TextBox>(Form, "txtDeviceType");
            var DataOra = Aiuto.Campo<TextBox>(Form, "txtDataOraCollaudo");

            MAC.Text = "315400000000";
            Assert.Empty(Aiuto.Clicca(Form, "btnConvert_Click"));
            Assert.Equal("Satellite 8IN IN1", Tipo.Text);
            // Low 32 bits that are all zero give the same result as ConvertDateTime4byte(0).
            Assert.Equal(new DateTime(2000, 1, 1).ToString(), DataOra.Text);

            // The 1-input satellite's label leads back to its own input type, not to its output part.
            MAC.Text = "31492B3C4D5E";
            Aiuto.Clicca(Form, "btnConvert_Click");
            Assert.Equal(0x3149, Global.TipoSensori[Global.GetTipoSensoreIndex(Tipo.Text)].usValue);

            MAC.Text = "12345";
            // Five digits are refused, and both outputs stay cleared.
            Assert.Equal(new[] { "Invalid MAC" }, Aiuto.Clicca(Form, "btnConvert_Click"));
            Assert.Equal("", Tipo.Text);
            Assert.Equal("", DataOra.Text);

            MAC.Text = "FFFF00000000";
            Aiuto.Clicca(Form, "btnConvert_Click");
            Assert.Equal("Unknown device type", Tipo.Text);
            Form.Close();
        }

        [Fact]
        public void HexTextBoxLasciaPassareSoloCifreEsadecimali()
        {
            var Casella = new HexTextBox();
            MethodInfo Tasto = typeof(HexTextBox).GetMethod("OnKeyPress", BindingFlags.NonPublic | BindingFlags.Instance);
            // Digits, a to f in either case and backspace pass with Handled false; g, G, space and
            // minus are swallowed by a default HexTextBox.
            foreach (char c in "09afAF\b")
            {
                var e = new KeyPressEventArgs(c);
                Tasto.Invoke(Casella, new object[] { e });
                Assert.False(e.Handled);
            }
            foreach (char c in "gG -")
            {
                var e = new KeyPressEventArgs(c);
                Tasto.Invoke(Casella, new object[] { e });
                Assert.True(e.Handled);
            }
        }
    }
}
