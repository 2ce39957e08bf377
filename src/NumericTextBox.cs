/*
 * A TextBox that filters typed characters so that only digits, backspace and, when AllowSpace is
 * set, spaces are accepted, while every other key is marked handled and dropped. IntValue and
 * DecimalValue parse the current Text on each read.
 */
using System;
using System.Windows.Forms;

namespace Device_Configurator
{
    public class NumericTextBox : TextBox

    {
        private bool allowSpace = false;
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            // The base call raises KeyPress for subscribers before this filter decides whether to
            // swallow the key.
            base.OnKeyPress(e);
            if (Char.IsDigit(e.KeyChar))
            {
                // Digits are OK
                return;
            }
            else if (e.KeyChar == 8)
            {
                // Backspace key is OK
                return;
            }
            else if ((allowSpace) && (e.KeyChar == ' '))
            {
                return;
            }
            else
            {
                // Swallow this invalid key
                e.Handled = true;
            }
        }

        public int IntValue
        {
            get
            {
                // Parsing happens on every read, so empty text or an overflowing value such as
                // "99999999999" throws.
                return int.Parse(this.Text);
            }
        }

        public decimal DecimalValue
        {
            get
            {
                return decimal.Parse(this.Text);
            }
        }

        public bool AllowSpace
        {
            get { return allowSpace; }
            set { allowSpace = value; }
        }
    }
}
