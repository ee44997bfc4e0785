/*
 * Extends the Windows Forms TextBox so that typed characters are filtered by a chosen filter type
 * and forced to a chosen case, and so that on losing focus the whole text is checked again, passed
 * through an optional custom regular expression, and rounded to a chosen number of decimals.
 * KeyPress screens each character and LostFocus validates the finished text. Both read the same
 * settings fields, which are set through the designer properties. Each failed check raises Err
 * with a message and stops the later steps. Nothing in the class displays the error itself; a
 * handler can pass the message to ShowErrorBalloon.
 */
using System;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System.Windows.Forms;
using System.Drawing.Design;
using System.ComponentModel;
using System.Runtime.CompilerServices;

using System.Text.RegularExpressions;

namespace EnhancedTextBox
{
    /// <summary>
    /// Case applied to each typed character, and for the letter filters also to the whole text when
    /// focus is lost.
    /// </summary>
    public enum Cases
    {
        Mixed,
        UpperOnly,
        LowerOnly
    }

    /// <summary>
    /// None disables the whole KeyPress handler, so casing is not enforced while typing either.
    /// </summary>
    public enum FilterTypes
    {
        None,
        IntegerNumeric,
        DecimalNumeric,
        AlphabetsOnly,
        Alphanumeric
    }

    /// <summary>
    /// The number of digits after the decimal point; it is used only when FilterType is
    /// DecimalNumeric, and None leaves the text as typed.
    /// </summary>
    public enum Precisions
    {
        None,
        OneDecimal,
        TwoDecimal,
        ThreeDecimal,
        FourDecimal,
        FiveDecimal,
        SixDecimal
    }


    /// <summary>
    /// Makes the designer wire up Err when the control is double-clicked.
    /// </summary>
    [DefaultEvent("Err")]
 
    public class EnhancedTextBox:System.Windows.Forms.TextBox
    {
        /// <summary>
        /// The handler receives either the fixed text of a built-in filter,
        /// RegularExpressionErrorMessage, or a conversion exception's message.
        /// </summary>
        public delegate void ErrEventHandler(string str);

        private FilterTypes _filterType;
        private Cases _casing;
        private Precisions _precision;

        private string _regex;
        private string _regexErrMsg;

        private ErrEventHandler ErrEvent;

        /// <summary>
        /// A single balloon tooltip that every ShowErrorBalloon call reuses.
        /// </summary>
        private readonly ToolTip _errorBalloon = new ToolTip { IsBalloon = true, ToolTipIcon = ToolTipIcon.Error };

        /// <summary>
        /// The control subscribes its own handlers, so filtering needs no form code; with these
        /// defaults and no regex, both handlers do nothing.
        /// </summary>
        public EnhancedTextBox()
        {
            this.LostFocus += EnhancedTextBox_LostFocus;
            this.KeyPress += EnhancedTextBox_KeyPress;

            _filterType = FilterTypes.None;
            _casing = Cases.Mixed;
            _precision = Precisions.None;
        }

        [Category("Custom Properties")]
        [Description("Error event handler.")]
        public event ErrEventHandler Err
        {
            // Synchronized locks on the instance while a handler is added or removed.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { ErrEvent += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { ErrEvent -= value; }
        }
        [Description("Number of decimal places.")]
        [Category("Custom Properties")]
        public Precisions Precision
        {
            set
            {
                _precision = value;
            }
            get
            {
                return _precision;
            }
        }

        [Description("Specifies if the characters typed need to be converted to the specified case.")]
        [Category("Custom Properties")]
        public Cases EnforceCasing
        {
            set
            {
                _casing = value;
            }
            get
            {
                return _casing;
            }
        }

        [Category("Custom Properties")]
        [Description("Specifies the type of filter to apply.")]
        public FilterTypes FilterType
        {
            set
            {
                _filterType = value;
            }
            get
            {
                return _filterType;
            }
        }


        /// <summary>
        /// A null or empty value skips the custom check; the pattern is not anchored here, so a
        /// match anywhere in the text passes.
        /// </summary>
        [Description("Regular expression for custom validation.")]
        [Category("Custom Properties")]
        public string RegularExpression
        {
            set
            {
                _regex = value;
            }
            get
            {
                return _regex;
            }
        }

        /// <summary>
        /// If this is never set, Err is raised with null.
        /// </summary>
        [Description("Error message for regular expression validation.")]
        [Category("Custom Properties")]
        public string RegularExpressionErrorMessage
        {
            set
            {
                _regexErrMsg = value;
            }
            get
            {
                return _regexErrMsg;
            }
        }

        private void EnhancedTextBox_KeyPress(System.Object sender, System.Windows.Forms.KeyPressEventArgs e)
        {

            // Returning before the casing step means EnforceCasing has no effect on typing when no
            // filter is set.
            if (_filterType == FilterTypes.None)
            {
                return;
            }

            // Assigning KeyChar changes the character that the TextBox inserts.
            if (_casing == Cases.UpperOnly)
            {
                e.KeyChar = char.ToUpper(e.KeyChar);
            }
            else if (_casing == Cases.LowerOnly)
            {
                e.KeyChar = char.ToLower(e.KeyChar);
            }

            if (_filterType == FilterTypes.DecimalNumeric)
            {
                //decimal
                if (((TextBox)sender).Text == string.Empty & e.KeyChar == '.')
                {
                    e.Handled = true;
                    return;
                }

                // These checks test the whole current text and ignore the caret position, so a
                // single '-' may be typed anywhere as long as the text does not already contain
                // one.
                if (((TextBox)sender).Text.Contains(".") & e.KeyChar == '.')
                {
                    e.Handled = true;
                    return;
                }

                if (((TextBox)sender).Text.Contains("-") & e.KeyChar == '-')
                {
                    e.Handled = true;
                    return;
                }

                // Control characters such as Backspace pass, so editing keys keep working; text
                // that does not arrive as typed characters is checked again in LostFocus.
                if (!(char.IsDigit(e.KeyChar) | char.IsControl(e.KeyChar) | e.KeyChar == '-' | e.KeyChar == '.'))
                {
                    e.Handled = true;
                    return;
                }
            }
            else if (_filterType == FilterTypes.IntegerNumeric)
            {
                //integer
                if (!(char.IsDigit(e.KeyChar) | char.IsControl(e.KeyChar)))
                {
                    e.Handled = true;
                    return;
                }
            }
            else if (_filterType == FilterTypes.AlphabetsOnly)
            {
                //alphabets only
                if (!(char.IsLetter(e.KeyChar) | e.KeyChar == ' ' | char.IsControl(e.KeyChar)))
                {
                    e.Handled = true;
                    return;
                }
            }
            else if (_filterType == FilterTypes.Alphanumeric)
            {
                //alphabets and numbers only
                if (!(char.IsLetter(e.KeyChar) | char.IsDigit(e.KeyChar) | e.KeyChar == ' ' | char.IsControl(e.KeyChar)))
                {
                    e.Handled = true;
                    return;
                }
            }


        }

        /// <summary>
        /// Runs in order: filter check, case change, custom regex, then rounding; a failure raises
        /// Err and returns, leaving the text unchanged by the later steps.
        /// </summary>
        private void EnhancedTextBox_LostFocus(System.Object sender, System.EventArgs e)
        {
            Regex validator;

            TextBox txtbox = (TextBox)sender;


            //validate text
            switch (_filterType)
            {
                case FilterTypes.IntegerNumeric:
                    //integer
                    validator = new Regex("^-[0-9]+$|^[0-9]+$");

                    if (!validator.IsMatch(txtbox.Text))
                    {
                        ErrEvent?.Invoke("Integers expected");
                        return;
                    }

                    break;

                case FilterTypes.DecimalNumeric:
                    //decimal
                    if (!(Versioned.IsNumeric(txtbox.Text) | txtbox.Text == "-"))
                    {
                        ErrEvent?.Invoke("Numeric value expected");
                        return;
                    }

                    break;

                case FilterTypes.AlphabetsOnly:
                    //alphabets only
                    validator = new Regex("[^a-zA-Z ]");

                    if (validator.IsMatch(txtbox.Text))
                    {
                        ErrEvent?.Invoke("Alphabets expected");
                        return;
                    }
                    break;

                case FilterTypes.Alphanumeric:
                    //alphabets and numbers only
                    validator = new Regex("[^a-zA-Z0-9 ]");

                    if (validator.IsMatch(txtbox.Text))
                    {
                        ErrEvent?.Invoke("Alpha-numeric expected");
                        return;
                    }
                    break;
            }


            //transform case
            if (_filterType == FilterTypes.AlphabetsOnly | _filterType == FilterTypes.Alphanumeric)
            {
                switch (_casing)
                {
                    case Cases.LowerOnly:
                        txtbox.Text = Strings.LCase(txtbox.Text);
                        break;

                    case Cases.UpperOnly:
                        txtbox.Text = Strings.UCase(txtbox.Text);
                        break;
                }
            }


            //regex
            if (!string.IsNullOrEmpty(_regex))
            {
                // The regex is built on every focus loss; an invalid pattern makes the constructor
                // throw ArgumentException out of this handler.
                validator = new Regex(_regex);

                if (!validator.IsMatch(txtbox.Text))
                {
                    ErrEvent?.Invoke(_regexErrMsg);
                    return;
                }
            }

            {
                //transform precision
                if (_precision == Precisions.None | _filterType != FilterTypes.DecimalNumeric)
                {
                    return;
                }

                double num;

                try
                {
                    // A lone "-" passes the DecimalNumeric check but fails to convert here, so Err
                    // receives the exception's message.
                    num = Conversions.ToDouble(txtbox.Text);
                }
                catch (Exception ex)
                {
                    ErrEvent?.Invoke(ex.Message);
                    return;
                }

                //transform the value to the desired precision
                switch (_precision)
                {
                    case Precisions.OneDecimal:
                        //one decimal eg:000.0
                        txtbox.Text = num.ToString("#0.0");
                        break;

                    case Precisions.TwoDecimal:
                        //two decimal eg:000.00
                        txtbox.Text = num.ToString("#0.00");
                        break;

                    case Precisions.ThreeDecimal:
                        //three decimal eg:000.000
                        txtbox.Text = num.ToString("#0.000");
                        break;

                    case Precisions.FourDecimal:
                        //four decimal eg:000.0000
                        txtbox.Text = num.ToString("#0.0000");
                        break;

                    case Precisions.FiveDecimal:
                        //five decimal eg:000.00000
                        txtbox.Text = num.ToString("#0.00000");
                        break;

                    case Precisions.SixDecimal:
                        //six decimal eg:000.000000
                        txtbox.Text = num.ToString("#0.000000");
                        break;
                }

            }
        }


        public void ShowErrorBalloon(string str)
        {
            // The balloon is anchored to this control at its horizontal middle and bottom edge,
            // and disappears after 3000 ms.
            _errorBalloon.Show(str, this, Width / 2, Height, 3000);
        }
    }

}
