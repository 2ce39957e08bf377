/*
 * A dialog that decodes a typed MAC into a device type and a test date and time. All the work is
 * done in the Convert click, which uses Global to parse the MAC and look up its type, and
 * Protocols to convert the date.
 */
using System;
using System.Windows.Forms;

namespace Device_Configurator
{
    public partial class frmMACConv : Form
    {
        public frmMACConv()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Shows the device type and the test date and time that a 12-digit MAC carries.
        /// </summary>
        private void btnConvert_Click(object sender, EventArgs e)
        {
            // Both results are cleared first, so a refused MAC leaves them empty instead of
            // showing the previous answer.
            txtDeviceType.Text = "";
            txtDataOraCollaudo.Text = "";

            ulong MAC = Global.GetMACFromString(txtMAC.Text);
            if (MAC == 0)
            {
                MessageBox.Show("Invalid MAC", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            int Indice = Global.GetTipoSensoriIndex(MAC);
            if (Indice == -1)
                txtDeviceType.Text = "Unknown device type";
            else
                txtDeviceType.Text = Global.TipoSensori[Indice].Etichetta;
            // Only the low 32 bits go into the date: 31542B3C4D5E gives 0x2B3C4D5E, the same value
            // ProtocolsTest converts.
            txtDataOraCollaudo.Text = Protocols.ConvertDateTime4byte((uint)MAC).ToString();
        }
    }
}
