/*
 * Drives Form1 as a user would, mostly inside a ConfSalvato scope. At startup the form must list
 * COM0 to COM30 and show the saved port and timeout. Save must store new values for the next
 * Form1, Exit must dispose the form, and the device manager button must launch a program from the
 * stubs directory without a message. The About dialog must show the product name and version.
 * Aiuto.Campo reaches private controls by field name, and Aiuto.Clicca invokes handlers by method
 * name.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace Device_Configurator.Tests
{
    public class Form1Test
    {
        [Fact]
        public void AvvioMostraLeCOMEIParametriSalvati()
        {
            using (new ConfSalvato())
            {
                var Form = new Form1();
                Form.Show();
                var Com = Aiuto.Campo<ComboBox>(Form, "cbCOMNum");
                // 31 items, because the list runs from COM0 up to COM30 inclusive.
                Assert.Equal(31, Com.Items.Count);
                Assert.Equal("COM0", Com.Items[0]);
                Assert.Equal("COM30", Com.Items[30]);
                Assert.Equal("COM4", Com.SelectedItem);
                Assert.Equal("2000", Aiuto.Campo<NumericTextBox>(Form, "txtTimeout").Text);
                Assert.Equal("Device Configurator", Form.Text);
                Form.Close();
            }
        }

        [Fact]
        public void SaveEPoiLoLeggeIlProssimoAvvio()
        {
            using (new ConfSalvato())
            {
                var Form = new Form1();
                Form.Show();
                // Index 7 is COM7, since the list starts at COM0; a new Form1 must then read that
                // port back.
                Aiuto.Campo<ComboBox>(Form, "cbCOMNum").SelectedIndex = 7;
                Aiuto.Campo<NumericTextBox>(Form, "txtTimeout").Text = "1500";
                Assert.Equal(new[] { "Communication Parameters Saved" }, Aiuto.Clicca(Form, "btnSaveParameters_Click"));
                Form.Close();

                var Nuovo = new Form1();
                Nuovo.Show();
                Assert.Equal("COM7", Aiuto.Campo<ComboBox>(Nuovo, "cbCOMNum").SelectedItem);
                Assert.Equal("1500", Aiuto.Campo<NumericTextBox>(Nuovo, "txtTimeout").Text);
                Nuovo.Close();
            }
        }

        [Fact]
        public void ExitChiudeLaFinestra()
        {
            using (new ConfSalvato())
            {
                var Form = new Form1();
                Form.Show();
                Aiuto.Clicca(Form, "btnExit_Click");
                Assert.True(Form.IsDisposed);
            }
        }

        [Fact]
        public void WindowsDevicesAvviaIlGestoreDispositivi()
        {
            using (new ConfSalvato())
            {
                string Path0 = Environment.GetEnvironmentVariable("PATH");
                // The stubs directory is put first on PATH, joined with ':' as on Unix, so the
                // launched name resolves there first; the old PATH is restored in finally even if
                // the assertion fails.
                Environment.SetEnvironmentVariable("PATH", Path.Combine(Aiuto.Radice, "stubs") + ":" + Path0);
                try
                {
                    var Form = new Form1();
                    Form.Show();
                    // An empty Clicca result is expected, so the launch must raise no message.
                    Assert.Empty(Aiuto.Clicca(Form, "btnDeviceManager_Click"));
                    Form.Close();
                }
                finally
                {
                    Environment.SetEnvironmentVariable("PATH", Path0);
                }
            }
        }

        [Fact]
        public void HelpChmStaAccantoAlProgramma()
        {
            // No ConfSalvato here: this only checks that the help file sits in the same directory
            // as the built program.
            string Programma = AppDomain.CurrentDomain.BaseDirectory;
            Assert.True(File.Exists(Path.Combine(Programma, "Device Configurator.exe")));
            Assert.True(File.Exists(Path.Combine(Programma, "Help.chm")));
        }

        [Fact]
        public void InfoMostraNomeEVersione()
        {
            var Form = new frmInfo();
            Form.Show();
            Assert.Equal("Device Configurator", Aiuto.Campo<Label>(Form, "lblNome").Text);
            Assert.Equal("Version 1.0.0", Aiuto.Campo<Label>(Form, "lblVersione").Text);
            Aiuto.Clicca(Form, "btnOK_Click");
            Assert.True(Form.IsDisposed);
        }
    }
}
