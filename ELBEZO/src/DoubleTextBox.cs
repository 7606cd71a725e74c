/*
 * A text box for one double that stores its text with a dot as decimal separator in every culture.
 * OnKeyPress filters keystrokes and turns the culture's separator, a comma or a dot into that dot.
 * DoubleValue converts between this text and a double: it swaps the dot for the culture's
 * separator before parsing, turns a comma back into a dot when formatting, and gives 0.0 for text
 * that does not parse.
 */
using System;
using System.Globalization;
using System.Windows.Forms;

namespace ELBEZO
{
    class DoubleTextBox : HighlightedTextBox
    {
        /// <summary>
        /// The only separator kept in Text. Typed separators become this character, and parsing
        /// swaps it for the culture's own, so the stored text reads the same under any culture.
        /// </summary>
        char m_defaultDecimalSeparator = '.';

        public DoubleTextBox()
        {
            this.PreviewKeyDown += new PreviewKeyDownEventHandler(tbNumericTextBox_PreviewKeyDown);
            this.TextChanged += new EventHandler(tbNumericTextBox_TextChanged);
            this.KeyPress += new KeyPressEventHandler(tbNumericTextBox_KeyPress);
            this.Text = "0.0000";
        }

        private void tbNumericTextBox_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
        }

        private void tbNumericTextBox_TextChanged(object sender, EventArgs e)
        {
        }

        private void tbNumericTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
        }

        /// <summary>
        /// Keeps only digits, either separator, the culture's negative sign, backspace and the
        /// characters of Ctrl+A, C, V and X, so select all and the clipboard work. Other editing
        /// keys don't raise KeyPress, so they still work.
        /// </summary>
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);

            NumberFormatInfo numberFormatInfo = CultureInfo.CurrentCulture.NumberFormat;
            string decimalSeparator = numberFormatInfo.NumberDecimalSeparator;
            string groupSeparator = numberFormatInfo.NumberGroupSeparator;
            string negativeSign = numberFormatInfo.NegativeSign;

            string keyInput = e.KeyChar.ToString();

            if (Char.IsDigit(e.KeyChar))
            {
                // Digits are OK
            }
            else if (keyInput.Equals(decimalSeparator) || keyInput.Equals(",") || keyInput.Equals("."))
            {
                // Assigning KeyChar changes the character the box inserts, so under a comma
                // culture typing ',' still enters '.'.
                e.KeyChar = m_defaultDecimalSeparator;
            }
            else if (keyInput.Equals(negativeSign) || "\b\u0001\u0003\u0016\u0018".IndexOf(e.KeyChar) >= 0)
            {
                // allow minus, backspace and Ctrl+A, C, V, X
            }
            else
            {
                // Consume this invalid key.
                e.Handled = true;
            }
        }

        public Double DoubleValue
        {
            get
            {
                return SafeParseTextBoxToDouble();
            }
            set
            {
                SafeSetTextBoxToDouble(value);
            }
        }

        private double SafeParseTextBoxToDouble()
        {
            string currentDecimalSeparator = System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
            string defaultDecimalSeparator = m_defaultDecimalSeparator.ToString();
            // Example: under a culture whose separator is a comma, "2.5" becomes "2,5" and parses
            // as 2.5. Under a dot culture the text is unchanged.
            string fixedText = Text.Replace(defaultDecimalSeparator, currentDecimalSeparator);

            double result = 0.0;

            // TryParse uses the current culture. Empty text, a lone minus sign or any other
            // rejected text gives 0.0 instead of an exception.
            if (!double.TryParse(fixedText, out result))
                return 0.0;

            return result;
        }

        private void SafeSetTextBoxToDouble(double value)
        {
            string fixedText = value.ToString();
            // ToString formats with the current culture, so a comma separator is turned back into
            // the stored dot, e.g. "2,5" becomes "2.5".
            fixedText = fixedText.Replace(",", ".");
            Text = fixedText;
        }
    }
}
