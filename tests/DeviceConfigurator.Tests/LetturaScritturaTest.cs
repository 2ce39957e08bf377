/*
 * Each test opens Form1 on port 21 while a Sensori object serves there. Sensori is given a
 * space-separated list of MAC:number parts and records what it receives in Output. Read must fill
 * in the MAC, the type and the list of device numbers, and enable the parameters. Write must first
 * require an input type. It renumbers the parts of a unit and then sends the input parameters, and
 * it must fail if any part stays silent. A one-input unit keeps separate numbers for its input and
 * output parts. A double double-click reveals the converter and the test time.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Xunit;

namespace Device_Configurator.Tests
{
    /// <summary>Read Settings and Write Settings through Form1, against the sensors stand-in.</summary>
    public class LetturaScritturaTest
    {
        /// <summary>
        /// All tests share this port, so the Sensori and the form must agree on it.
        /// </summary>
        const int Porta = 21;

        [Fact]
        public void ReadMostraIlPrimoCanaleEIlSuoNumero()
        {
            using (new ConfSalvato())
            using (new Sensori(Porta, Sensori.Satellite8In))
            {
                var Form = Aiuto.ApriForm1(Porta, 300);
                Assert.Empty(Aiuto.Clicca(Form, "btnReadNumDev_Click"));

                Assert.Equal("31542B3C4D5E", Aiuto.Campo<HexTextBox>(Form, "txtMAC").Text);
                Assert.Equal("Satellite 8IN IN1", Aiuto.Campo<TextBox>(Form, "txtDeviceType").Text);
                var Numeri = Aiuto.Campo<ComboBox>(Form, "cbNumDev");
                // Device numbers 0 to 127 are offered, 128 entries, and the number read from the
                // first part, 10, is selected.
                Assert.Equal(128, Numeri.Items.Count);
                Assert.Equal("0", Numeri.Items[0]);
                Assert.Equal("127", Numeri.Items[127]);
                Assert.Equal("10", Numeri.SelectedItem);
                Assert.True(Aiuto.Campo<GroupBox>(Form, "gbParameters").Enabled);
                Form.Close();
            }
        }

        [Fact]
        public void ReadSenzaPortaOConDispositivoNonValido()
        {
            using (new ConfSalvato())
            {
                var Form = Aiuto.ApriForm1(Porta, 300);
                // With nothing listening on port 21, the port fails to open and then no device is
                // reported, in that order.
                Assert.Equal(new[] { "Impossible to open the Com port", "No Device Found!" }, Aiuto.Clicca(Form, "btnReadNumDev_Click"));
                Form.Close();

                using (new Sensori(Porta, "41424344454E:1"))
                {
                    // A device of a type that no unit has: the port opens, the reply is read, the type is refused.
                    Form = Aiuto.ApriForm1(Porta, 300);
                    Assert.Equal(new[] { "Invalid Device" }, Aiuto.Clicca(Form, "btnReadNumDev_Click"));
                    Form.Close();
                }
            }
        }

        [Fact]
        public void WriteDaINumeriEIParametriAiSensori()
        {
            using (new ConfSalvato())
            using (var Stub = new Sensori(Porta, Sensori.Satellite8In))
            {
                var Form = Aiuto.ApriForm1(Porta, 300);
                Aiuto.Clicca(Form, "btnReadNumDev_Click");
                // With no input type radio button checked, Write is refused with a prompt.
                Assert.Equal(new[] { "Select Input Type" }, Aiuto.Clicca(Form, "btnWriteSettings_Click"));

                Aiuto.Campo<ComboBox>(Form, "cbNumDev").SelectedItem = "20";
                Aiuto.Campo<RadioButton>(Form, "rbBilanc").Checked = true;
                Assert.Equal(new[] { "Write settings Done" }, Aiuto.Clicca(Form, "btnWriteSettings_Click"));

                List<string> Righe = Stub.Output;
                // Moving the first part from 10 to 20 shifts the second part by the same 10, from
                // 17 to 27.
                Assert.Contains("148 MAC 31542B3C4D5E: number 10 -> 20 written", Righe);
                Assert.Contains("148 MAC 38542B3C4D65: number 17 -> 27 written", Righe);
                // The parameters then go with command 2 to the new number 27, carrying
                // Integrazione 40 and TipoBilanciamento 3 for the type chosen with rbBilanc.
                Assert.Contains(Righe, r => r.StartsWith("2 to 27 ") && r.Contains("Integrazione 40 ") && r.Contains("TipoBilanciamento 3 "));

                Aiuto.Clicca(Form, "btnReadNumDev_Click");
                // A second Read confirms that the unit now answers with number 20.
                Assert.Equal("20", Aiuto.Campo<ComboBox>(Form, "cbNumDev").SelectedItem);
                Form.Close();
            }
        }

        [Fact]
        public void WriteConUnSensoreMutoDaErrore()
        {
            using (new ConfSalvato())
            using (new Sensori(Porta, Sensori.Satellite8In.Replace(" 38542B3C4D65:17", "")))
            {
                var Form = Aiuto.ApriForm1(Porta, 300);
                Aiuto.Clicca(Form, "btnReadNumDev_Click");
                Aiuto.Campo<RadioButton>(Form, "rbTypeOnOff").Checked = true;
                // One silent part is enough for the whole write to be reported as an error.
                Assert.Equal(new[] { "Write settings error" }, Aiuto.Clicca(Form, "btnWriteSettings_Click"));
                Form.Close();
            }
        }

        [Fact]
        public void Satellite1InConLaSuaUscita()
        {
            using (new ConfSalvato())
            using (var Stub = new Sensori(Porta, "31492B3C4D5E:5 314F2B3C4D5F:0xA0"))
            {
                var Form = Aiuto.ApriForm1(Porta, 300);
                Aiuto.Clicca(Form, "btnReadNumDev_Click");
                Assert.Equal("5", Aiuto.Campo<ComboBox>(Form, "cbNumDev").SelectedItem);
                var Uscite = Aiuto.Campo<ComboBox>(Form, "cbNumDevOut");
                // Output numbers have their own list, starting at 152.
                Assert.Equal("152", Uscite.Items[0]);
                Assert.Equal("160", Uscite.SelectedItem);
                Assert.True(Aiuto.Campo<GroupBox>(Form, "gbParameters").Enabled);

                Aiuto.Campo<ComboBox>(Form, "cbNumDev").SelectedItem = "6";
                Uscite.SelectedItem = "183";
                Aiuto.Campo<RadioButton>(Form, "rbTypeOnOff").Checked = true;
                Assert.Equal(new[] { "Write settings Done" }, Aiuto.Clicca(Form, "btnWriteSettings_Click"));
                // The input and output parts are renumbered on their own, 5 to 6 and 160 to 183,
                // not by a shared offset.
                Assert.Contains("148 MAC 31492B3C4D5E: number 5 -> 6 written", Stub.Output);
                Assert.Contains("148 MAC 314F2B3C4D5F: number 160 -> 183 written", Stub.Output);

                // The output part now holds the top of its range, 0xB7.
                Assert.Empty(Aiuto.Clicca(Form, "btnReadNumDev_Click"));
                Assert.Equal("183", Uscite.SelectedItem);
                Form.Close();
            }
        }

        [Fact]
        public void DoppioDoppioClicMostraConvertitoreEDataOra()
        {
            using (new ConfSalvato())
            using (new Sensori(Porta, Sensori.Satellite8In))
            {
                var Form = Aiuto.ApriForm1(Porta, 300);
                // One double-click is not enough; the MAC converter button appears only after the
                // second.
                Aiuto.Clicca(Form, "Form1_DoubleClick");
                Assert.False(Aiuto.Campo<Button>(Form, "btnConvertMAC").Visible);
                Aiuto.Clicca(Form, "Form1_DoubleClick");
                Assert.True(Aiuto.Campo<Button>(Form, "btnConvertMAC").Visible);

                Aiuto.Clicca(Form, "btnReadNumDev_Click");
                // The test time shown is what the MAC's low four bytes, 2B3C4D5E, convert to,
                // matching ProtocolsTest.
                Assert.Equal(new System.DateTime(2022, 12, 26, 12, 17, 34).ToString(), Aiuto.Campo<Label>(Form, "lblDataOraCollaudo").Text);
                Form.Close();
            }
        }
    }
}
