using System;
using System.Windows.Forms;

namespace Device_Configurator
{
    /// <summary>
    /// NumericTextBox that also lets the hex letters A-F through, in either case.
    /// </summary>
    public class HexTextBox : NumericTextBox
    {
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);
            if (Uri.IsHexDigit(e.KeyChar))
            {
                e.Handled = false;
            }
        }
    }
}
