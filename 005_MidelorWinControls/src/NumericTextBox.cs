/*
 * Extends a text box so that its text is checked as a number each time it changes and when focus
 * leaves. Validation goes through CalculateExpression, which accepts text matching the integer or
 * decimal pattern or, when calculation is enabled, the result of evaluating the text as a math
 * expression. A null or empty result counts as an error. TestValue records hasError and then sets
 * colour, tooltip, message and focus through OnSuccess or OnError. TextAsDouble and TextAsInt
 * report a value only while no error is recorded.
 */
using System;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using System.ComponentModel;
using Midelor.Shared;

namespace Midelor.WinControls {
    public class NumericTextBox : TextBox {
        /// <summary>
        /// Decimal pattern with the sign pattern in {0}: either digits ending in '.' or ',' such as
        /// "3.", or optional digits, an optional mark and at least one digit such as ",5" or
        /// "12.5", each optionally followed by an exponent such as "e-3"; empty text matches
        /// neither branch.
        /// </summary>
        private static string regexD = @"^{0}(([0-9]+[\.\,])|([0-9]*[\.\,]?[0-9]+))([eE][+-]?[0-9]+)?$";
        /// <summary>
        /// The {0} placeholder takes the sign pattern. Digits may be followed by one '.'.
        /// </summary>
        private static string regexI = @"^{0}[0-9]+\.?$";
        /// <summary>
        /// Inserted for {0} when AllowNegative is true, making one leading minus optional;
        /// otherwise an empty string is inserted and no sign is accepted.
        /// </summary>
        private static string regexNeg = @"-?";

        private ToolTip tipError;

        private bool integerInput;
        private bool allowNegative;
        private bool showMessage;
        private bool showToolTip;
        private bool errorDisplay;
        private bool inputChecking;
        private bool enableCalc;

        /// <summary>
        /// Set on every validation pass in TestValue and read by TextAsDouble, TextAsInt and
        /// OnLeave.
        /// </summary>
        private bool hasError;

        [Description("Force integer input in the control (defaults to floating point numbers)")]
        public bool IntegerInput {
            get { return integerInput; }
            set { integerInput = value; }
        }

        [Description("Allows negative numbers")]
        public bool AllowNegative {
            get { return allowNegative; }
            set { allowNegative = value; }
        }

        [Description("If true a message is displayed when the input is not in the expected format")]
        public bool ShowMessage {
            get { return showMessage; }
            set { showMessage = value; }
        }

        [Description("If true a tool tip is displayed for the control indicating when there is an error")]
        public bool ShowToolTip {
            get { return showToolTip; }
            set { showToolTip = value; }
        }

        [Description("If true the text in the control will be turned red to indicate there is an error")]
        public bool ErrorTextDisplay {
            get { return errorDisplay; }
            set { errorDisplay = value; }
        }

        [Description("If true the text int the control will be parsed and executed as a math expression before value validation")]
        public bool EnableCalculation {
            get { return enableCalc; }
            set { enableCalc = value; }
        }

        [Browsable(false)]
        public bool InputChecking {
            get { return inputChecking; }
            set { inputChecking = value; }
        }

        [Browsable(false)]
        public bool HasError {
            get { return hasError; }
        }

        [Browsable(false)]
        public double TextAsDouble {
            get {
                if( !hasError ) {
                    // Re-runs CalculateExpression instead of reading Text, so with calculation
                    // enabled the evaluated result is parsed, not the raw expression.
                    string exp = CalculateExpression();
                    // ',' and '.' are both decimal marks (see regexD), whatever the culture.
                    if( !string.IsNullOrEmpty(exp) )
                        return double.Parse(exp.Replace(',', '.'), System.Globalization.CultureInfo.InvariantCulture);
                    else
                        return double.NaN;
                } else
                    return double.NaN;
            }
        }

        [Browsable(false)]
        public int TextAsInt {
            get {
                if( !hasError )
                    return (int)TextAsDouble;
                else
                    return int.MinValue;
            }
        }

        /// <summary>
        /// Defaults are checking on, decimal input with an optional sign, no error feedback and no
        /// calculation; the tooltip is attached once and stays inactive until OnError enables it.
        /// </summary>
        public NumericTextBox() {
            inputChecking = true;
            integerInput = false;
            allowNegative = true;
            showMessage = false;
            showToolTip = false;
            errorDisplay = false;
            enableCalc = false;

            tipError = new ToolTip();
            tipError.SetToolTip(this, "Bad input format");
            tipError.Active = false;
        }

        protected override void OnTextChanged(EventArgs e) {
            // The base method is passed in so that it runs only when the text validates; OnError
            // never calls it, so TextChanged subscribers are not notified of bad input.
            TestValue(base.OnTextChanged, e);
        }

        protected override void OnLeave(EventArgs e) {
            TestValue(base.OnLeave, e);
            // Replacing an accepted expression with its computed value re-enters OnTextChanged,
            // which validates the new text again.
            if( !hasError && enableCalc )
                this.Text = CalculateExpression();
        }

        /// <summary>
        /// Returns the text itself when it matches the pattern, the evaluated result when
        /// calculation is enabled and evaluation yields a function, and null otherwise; in integer
        /// mode a result of 3.5 is truncated to "3".
        /// </summary>
        private string CalculateExpression() {
            // Parse the string as an expression if not a valid regex
            if( !TestRegex(this.Text) ) {
                // Attempt to calculate the expression
                if( enableCalc ) {
                    Func<double> func = Midelor.Shared.CSharpUtilities.SimpleMathExpression(this.Text);
                    // A null function means the text could not be turned into an expression, which
                    // TestValue then treats as an error.
                    if( func == null ) return null;
                    if( integerInput )
                        return ((int)func()).ToString();
                    else
                        return func().ToString();
                } else
                    return null;
            } else
                return this.Text;
        }

        /// <summary>
        /// With IntegerInput and AllowNegative both true the pattern is ^-?[0-9]+\.?$, so "-12" and
        /// "12." match but "1.5" does not.
        /// </summary>
        private bool TestRegex(string text) {
            // Select thr proper regex
            string regex = string.Format(integerInput ? regexI : regexD, allowNegative ? regexNeg : "");

            // Determine if match
            Regex r = new Regex(regex);
            System.Text.RegularExpressions.Match m = r.Match(text);
            return m.Success;
        }

        private void TestValue(Action<EventArgs> func, EventArgs e) {
            if( !inputChecking )
                return;
            // A null or empty result covers both a failed match with calculation off and an
            // expression that could not be evaluated.
            string text = CalculateExpression();

            // Determine if match and set colors
            if( !string.IsNullOrEmpty(text) )
                OnSuccess(func, e);
            else
                OnError(func, e);
        }

        private void OnSuccess(Action<EventArgs> func, EventArgs e) {
            hasError = false;
            if( showToolTip ) {
                tipError.Hide(this);
                tipError.Active = false;
            }
            // Black is set on each success, which clears any red set by OnError.
            this.ForeColor = System.Drawing.Color.Black;
            func(e);
        }

        private void OnError(Action<EventArgs> func, EventArgs e) {
            hasError = true;
            if( errorDisplay ) this.ForeColor = System.Drawing.Color.Red;
            // The tooltip is activated only here; OnSuccess hides and deactivates it again.
            if( showToolTip ) {
                tipError.Active = true;
                // Adjust to display on the right
                tipError.Show("Bad input format", this, new System.Drawing.Point(this.ClientRectangle.Right, this.ClientRectangle.Top));
            }
            if( showMessage )
                System.Windows.Forms.MessageBox.Show("Bad input format");
            // Pulls focus back to the control, so leaving with bad input returns the caret here.
            this.Focus();
        }
    }
}
