/*
 * An About dialog that fills its two labels from the application's product name and version when
 * built, and closes when OK is clicked.
 */
using System;
using System.Windows.Forms;

namespace Device_Configurator
{
    public partial class frmInfo : Form
    {
        public frmInfo()
        {
            InitializeComponent();

            lblNome.Text = Application.ProductName;
            lblVersione.Text = "Version " + Application.ProductVersion;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
