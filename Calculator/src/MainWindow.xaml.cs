/*
 * Runs a scientific calculator window whose working value is the display text itself, which the
 * DisplayValue property parses on every read. Mouse clicks, right clicks and mapped key presses
 * all go to Handle_Click, which dispatches on the pressed button's Name. Unary functions replace
 * the shown value through SetValue, digits append through AddDigit, and binary operators go
 * through BinaryOperatorPressed. BinaryOperatorPressed advances a three-step entry stage and calls
 * Calculate on the two stored operands once a second number has been entered. Memory, the
 * 2nd-function latch and the error flag are properties whose setters keep their orange indicators
 * in step.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Input;
using System.Linq;
using System.Globalization;



using DynamicLink;


namespace Calculator
{
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Latched 2nd-function mode; the setter paints Indicator2ndf orange when on and
        /// transparent when off, so set the flag through this property to keep the indicator in
        /// step.
        /// </summary>
        public bool Is2ndOn 
        {
            get { return is2ndOn; }
            set
            {
                is2ndOn = value;
                if (value)
                    Indicator2ndf.Background = IndicatorColor;
                else
                    Indicator2ndf.Background = System.Windows.Media.Brushes.Transparent;
            }
        }

        /// <summary>
        /// Shared highlight brush for the 2nd, error and memory indicators.
        /// </summary>
        private Brush IndicatorColor = Brushes.Orange;

        /// <summary>
        /// Set by DisplayValue when the text fails to parse and by Handle_Click after every button;
        /// the setter mirrors the flag onto IndicatorError.
        /// </summary>
        public bool Error
        {
            get { return error; }
            set
            {
                error = value;
                if (value)
                    IndicatorError.Background = IndicatorColor;
                else
                    IndicatorError.Background = System.Windows.Media.Brushes.Transparent;
            }
        }

        /// <summary>
        /// Binary operations Calculate applies to first and second; Logn is the logarithm of first
        /// in base second, and NRoot is the second-th root of first.
        /// </summary>
        private enum Operator { None, Sum, Subtraction, Multiplication, Division, Mod, Logn, Pown, NRoot, Combinations, Arrangements }
        /// <summary>
        /// First while the first operand is typed; FirstDisplay right after an operator, when the
        /// old number is still shown and the next entry must replace it; Second while the second
        /// operand is typed.
        /// </summary>
        private enum Stages { First, FirstDisplay, Second }
        
        /// <summary>
        /// Backing field for Memory; write through the property so IndicatorMem stays in step.
        /// </summary>
        private double memory = 0;
        private bool is2ndOn = false;
        private bool error = false;
        /// <summary>
        /// Operands captured from the display by BinaryOperatorPressed just before Calculate runs.
        /// </summary>
        private double first = 0;
        private double second = 0;
        private Stages stage = Stages.First;
        private Operator oper = Operator.None;

        /// <summary>
        /// Parses the display as an invariant-culture double, so the decimal mark is always '.'
        /// whatever the system locale. A trailing point or empty text gets a 0 appended first, e.g.
        /// "3." reads as 3.0 and "" as 0. Text that still fails to parse raises Error and reads as
        /// 0.
        /// </summary>
        public double DisplayValue
        {
            get
            {
                string curr = Display.Text;
                if (curr.EndsWith(".") || curr.Length == 0) {
                    curr += '0';
                }
                double ret;
                if (!double.TryParse(curr, NumberStyles.Float, CultureInfo.InvariantCulture, out ret)) {
                    Error = true;
                    ret = 0;
                }
                return ret;
            }
            set { Display.Text = value.ToString(CultureInfo.InvariantCulture); }
        }
        public string DisplayText { get => Display.Text; set => Display.Text = value; }
        /// <summary>
        /// Any nonzero value lights IndicatorMem; storing 0, by BMemClear or by memory arithmetic
        /// that cancels out, turns it off.
        /// </summary>
        public double Memory { get => memory; set { memory = value; IndicatorMem.Background = value == 0 ? Brushes.Transparent : IndicatorColor; } }

        public MainWindow()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Advances the entry stage when an operator or equals is pressed. Callers assign oper
        /// first, so Calculate applies whatever operator was just pressed.
        /// </summary>
        private void BinaryOperatorPressed(bool isEqual = false) 
        {
            // First operator press: keep the shown number as the left operand and wait; the next
            // digit clears the display through AddDigit.
            if(stage == Stages.First)
            {
                first = DisplayValue;
                stage = Stages.FirstDisplay;
                return;
            }
            // In FirstDisplay neither branch runs, so pressing operators back to back only
            // replaces oper. In Second both operands are known, so the result is computed and
            // shown.
            if(stage == Stages.Second)
            {
                second = DisplayValue;
                DisplayValue = Calculate();
                // Equals ends the chain; the result stays on screen as an ordinary first-stage
                // entry.
                if (isEqual)
                {
                    stage = Stages.First;
                    return;
                }
                // For chaining, the result, read back from the display text, becomes the next left
                // operand. Example: 5 + 3 + shows 8 and stores first = 8, then typing 2 = shows
                // 10.
                first = DisplayValue;
                stage = Stages.FirstDisplay;
            }
        }

        /// <summary>
        /// Uses double arithmetic, so division or modulo by zero gives Infinity or NaN instead of
        /// throwing, and a NaN shown on screen later sets Error. Examples: 8 Logn 2 gives about 3,
        /// and 27 NRoot 3 raises 27 to 1/3, about 3.
        /// </summary>
        private double Calculate()
        {
            switch (oper)
            {
                case Operator.Sum:
                    return first + second;
                case Operator.Subtraction:
                    return first - second;
                case Operator.Multiplication:
                    return first * second;
                case Operator.Division:
                    return first / second;
                case Operator.Mod:
                    return first % second;
                case Operator.Logn:
                    return Math.Log(first, second);
                case Operator.Pown:
                    return Math.Pow(first, second);
                case Operator.NRoot:
                    return Math.Pow(first, 1.0 / second);
                case Operator.Combinations:
                    return MathHelper.Combinations(first, second);
                case Operator.Arrangements:
                    return MathHelper.Arrangements(first, second);
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Appends one character. Right after an operator it first blanks the display and moves to
        /// Second, so the typed number starts the second operand instead of extending the first.
        /// </summary>
        private void AddDigit(char digit)
        {
            if(stage == Stages.FirstDisplay)
            {
                DisplayText = "";
                stage = Stages.Second;
            }
            DisplayText += digit;
        }

        /// <summary>
        /// Shows a computed value. Right after an operator it also moves to Second, so 4 + followed
        /// by π makes π the second operand and = shows about 7.14.
        /// </summary>
        private void SetValue(double value)
        {
            if(stage == Stages.FirstDisplay)
            {
                stage = Stages.Second;
            }
            DisplayValue = value;
        }

        /// <summary>
        /// Single dispatch point for clicks, right clicks (is2nd true) and keys mapped in
        /// Window_KeyDown. The case is chosen by the sender's Name, so renaming a button breaks its
        /// case.
        /// </summary>
        void Handle_Click(object sender, bool is2nd)
        {
            Button btn = sender as Button;
            if (btn == null) return;
            // The 2nd function applies when either the right mouse button or the latched mode asks
            // for it.
            is2nd |= Is2ndOn;
            // The latch is one-shot: any other button consumes it, while B2ndf is left to its own
            // toggle below.
            if (btn.Name != "B2ndf") 
            {
                Is2ndOn = false;
            }

            // Read once, before any case changes the display; every unary case works from this
            // value.
            double value = DisplayValue;

            // Blanking a lone 0 lets the first digit replace it instead of giving "05"; the end of
            // the method puts "0" back if nothing was entered.
            if (DisplayText == "0")
            {
                DisplayText = "";
            }
            switch (btn.Name)
            {
                case "B2ndf":
                    Is2ndOn = !Is2ndOn;
                    break;
                case "BInt":
                    // The 2nd function gives the fractional part value - floor(value); for -3.7
                    // that is -3.7 - (-4) = 0.3, within floating-point precision.
                    if (is2nd)
                        SetValue(value - Math.Floor(value));
                    else
                        SetValue(Math.Floor(value));
                    break;
                case "BSin":
                    // Trigonometric functions work in radians, as System.Math does.
                    if (is2nd)
                        SetValue(Math.Asin(value));
                    else
                        SetValue(Math.Sin(value));
                    break;
                case "BSinh":
                    // The 2nd function is the inverse hyperbolic sine ln(x + sqrt(x² + 1)), which
                    // is finite for every finite x.
                    if (is2nd)
                        SetValue(Math.Log(value + Math.Sqrt(value * value + 1)));
                    else
                        SetValue(Math.Sinh(value));
                    break;
                case "BPi":
                    if (is2nd)
                        SetValue(2 * Math.PI);
                    else
                        SetValue(Math.PI);
                    break;
                case "BLn":
                    if (is2nd)
                        SetValue(Math.Exp(value));
                    else
                        SetValue(Math.Log(value));
                    break;
                case "BAbs":
                    // The 2nd function forces a negative magnitude, so 5 becomes -5.
                    if (is2nd)
                        SetValue(-Math.Abs(value));
                    else
                        SetValue(Math.Abs(value));
                    break;
                case "BCos":
                    if (is2nd)
                        SetValue(Math.Acos(value));
                    else
                        SetValue(Math.Cos(value));
                    break;
                case "BCosh":
                    // Inverse hyperbolic cosine ln(x + sqrt(x² - 1)); any x below 1 gives NaN,
                    // which then lights Error.
                    if (is2nd)
                        SetValue(Math.Log(value + Math.Sqrt(value * value - 1)));
                    else
                        SetValue(Math.Cosh(value));
                    break;
                case "BE":
                    SetValue(Math.E);
                    break;
                case "BLog":
                    if (is2nd)
                        SetValue(Math.Pow(10, value));
                    else
                        SetValue(Math.Log10(value));
                    break;
                case "BInverse":
                    // 1/0 shows Infinity rather than throwing.
                    SetValue(1.0 / value);
                    break;
                case "BTan":
                    if (is2nd)
                        SetValue(Math.Atan(value));
                    else
                        SetValue(Math.Tan(value));
                    break;
                case "BTanh":
                    // Inverse hyperbolic tangent ½·ln((1+x)/(1-x)); only -1 < x < 1 gives a finite
                    // result, e.g. x = 0.5 gives about 0.549.
                    if (is2nd)
                        SetValue(Math.Log((1 + value)/(1 - value)) / 2);
                    else
                        SetValue(Math.Tanh(value));
                    break;
                case "BCombinations":
                    // For binary-function keys, the 2nd function switches to the companion
                    // operator before the stage logic runs.
                    oper = is2nd ? Operator.Arrangements: Operator.Combinations;
                    BinaryOperatorPressed(false);
                    break;
                case "BLogn":
                    oper = Operator.Logn;
                    BinaryOperatorPressed(false);
                    break;
                case "BPown":
                    oper = is2nd ? Operator.NRoot : Operator.Pown;
                    BinaryOperatorPressed(false);
                    break;
                case "BSquare":
                    if (is2nd)
                        SetValue(Math.Pow(value, 0.5));
                    else
                        SetValue(value * value);
                    break;
                case "BCube":
                    // The cube root goes through Pow(x, 1/3), which returns NaN for a negative x
                    // such as -8 instead of -2.
                    if (is2nd)
                        SetValue(Math.Pow(value, 1.0/3.0));
                    else
                        SetValue(value * value * value);
                    break;
                case "BFact":
                    SetValue(MathHelper.Factorial(value));
                    break;
                case "BMemAdd":
                    // Memory keys use the number shown when the key was pressed and leave the
                    // display and stage unchanged.
                    Memory += value;
                    break;
                case "BMemSub":
                    Memory -= value;
                    break;
                case "BMemClear":
                    Memory = 0;
                    break;
                case "BMemSet":
                    Memory = value;
                    break;
                case "BMemRecall":
                    // Recall goes through SetValue, so right after an operator it becomes the
                    // second operand.
                    SetValue(Memory);
                    break;
                case "BNum7":
                    AddDigit('7');
                    break;
                case "BNum4":
                    AddDigit('4');
                    break;
                case "BNum1":
                    AddDigit('1');
                    break;
                case "BNum0":
                    AddDigit('0');
                    break;
                case "BNum8":
                    AddDigit('8');
                    break;
                case "BNum5":
                    AddDigit('5');
                    break;
                case "BNum2":
                    AddDigit('2');
                    break;
                case "BBackspace":
                    // An empty display (a lone "0" was blanked above) has nothing to remove.
                    // Deleting the last digit of "5" leaves "", which is restored to "0" below.
                    if (DisplayText.Length < 1) break;
                    DisplayText = DisplayText.Substring(0, DisplayText.Length - 1);
                    break;
                case "BNum9":
                    AddDigit('9');
                    break;
                case "BNum6":
                    AddDigit('6');
                    break;
                case "BNum3":
                    AddDigit('3');
                    break;
                case "BPeriod":
                    // Only one decimal point per number; right after an operator it starts the second.
                    if (stage != Stages.FirstDisplay && DisplayText.Contains('.')) break;
                    AddDigit('.');
                    break;
                case "BClear":
                    // Clears only the current entry: the pending operator and left operand remain,
                    // and right after an operator the 0 becomes the second operand.
                    SetValue(0);
                    break;
                case "BOpDivide":
                    oper = Operator.Division;
                    BinaryOperatorPressed(false);
                    break;
                case "BOpMultiply":
                    oper = Operator.Multiplication;
                    BinaryOperatorPressed(false);
                    break;
                case "BOpSub":
                    oper = Operator.Subtraction;
                    BinaryOperatorPressed(false);
                    break;
                case "BOpAdd":
                    oper = Operator.Sum;
                    BinaryOperatorPressed(false);
                    break;
                case "BClearAC":
                    // All-clear returns to the first stage with no operator; first and second are
                    // simply overwritten by the next operator press.
                    stage = Stages.First;
                    oper = Operator.None;
                    DisplayValue = 0;
                    break;
                case "BOpMod":
                    oper = Operator.Mod;
                    BinaryOperatorPressed(false);
                    break;
                case "BOpSign":
                    SetValue(value * -1);
                    break;
                case "BEqual":
                    // Equals acts only once a second operand has been started, so 5 + = leaves 5
                    // on screen with the operator still pending.
                    if (stage == Stages.Second) BinaryOperatorPressed(true);
                    break;
                default:
                    break;
            }
            // Error is recomputed from the final text each time, so it stays lit only while the
            // display reads "NaN".
            Error = DisplayText == "NaN";
            // Restores the 0 placeholder blanked at the start when no case put text back.
            if (DisplayText == "") DisplayText = "0";
            
        }

        /// <summary>
        /// Standard click path; a 2nd function comes only from the latch here.
        /// </summary>
        private void Button_Click(object sender, RoutedEventArgs e)
        {
            Handle_Click(sender, false);
        }

        /// <summary>
        /// Releasing the right button runs a button's 2nd function directly, without pressing B2ndf
        /// first.
        /// </summary>
        private void Button_MouseUp(object sender, MouseButtonEventArgs e)
        {
            if (e.ChangedButton == MouseButton.Left)
                Handle_Click(sender, false);
            else if (e.ChangedButton == MouseButton.Right)
                Handle_Click(sender, true);
        }

        /// <summary>
        /// Maps keys to the same buttons the mouse uses, passing the button object so Handle_Click
        /// dispatches on its Name. Every key is marked handled, and modifiers must match exactly,
        /// so combinations such as Ctrl+Shift do nothing.
        /// </summary>
        private void Window_KeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            e.Handled = true;
            // Shifted digit keys map to the symbols they carry on a US layout: ^ for power, * for
            // multiply, % for modulo.
            if (Keyboard.Modifiers == ModifierKeys.Shift) 
            {
                switch (e.Key)
                {
                    case Key.D6:
                        Handle_Click(BPown, false);
                        break;
                    case Key.D8:
                        Handle_Click(BOpMultiply, false);
                        break;
                    case Key.D5:
                        Handle_Click(BOpMod, false);
                        break;
                }
            }
            else if (Keyboard.Modifiers == ModifierKeys.Control)
            {
                // Ctrl+Q closes the window.
                if(e.Key == Key.Q)
                    Close();
            } else if(Keyboard.Modifiers == ModifierKeys.None)
            {
                switch (e.Key)
                {
                    case Key.D0:
                    case Key.NumPad0:
                        Handle_Click(BNum0, false);
                        break;
                    case Key.D1:
                    case Key.NumPad1:
                        Handle_Click(BNum1, false);
                        break;
                    case Key.D2:
                    case Key.NumPad2:
                        Handle_Click(BNum2, false);
                        break;
                    case Key.D3:
                    case Key.NumPad3:
                        Handle_Click(BNum3, false);
                        break;
                    case Key.D4:
                    case Key.NumPad4:
                        Handle_Click(BNum4, false);
                        break;
                    case Key.D5:
                    case Key.NumPad5:
                        Handle_Click(BNum5, false);
                        break;
                    case Key.D6:
                    case Key.NumPad6:
                        Handle_Click(BNum6, false);
                        break;
                    case Key.D7:
                    case Key.NumPad7:
                        Handle_Click(BNum7, false);
                        break;
                    case Key.D8:
                    case Key.NumPad8:
                        Handle_Click(BNum8, false);
                        break;
                    case Key.D9:
                    case Key.NumPad9:
                        Handle_Click(BNum9, false);
                        break;
                    case Key.Decimal:
                    case Key.OemPeriod:
                        Handle_Click(BPeriod, false);
                        break;
                    // The unshifted = key (OemPlus) adds; equals is on Return.
                    case Key.OemPlus:
                    case Key.Add:
                        Handle_Click(BOpAdd, false);
                        break;
                    case Key.OemMinus:
                    case Key.Subtract:
                        Handle_Click(BOpSub, false);
                        break;
                    case Key.Multiply:
                        Handle_Click(BOpMultiply, false);
                        break;
                    case Key.OemQuestion:
                    case Key.Divide:
                        Handle_Click(BOpDivide, false);
                        break;
                    case Key.Return:
                        Handle_Click(BEqual, false);
                        break;
                    case Key.Escape:
                        Handle_Click(BClearAC, false);
                        break;
                    case Key.Back:
                        Handle_Click(BBackspace, false);
                        break;
                    case Key.Delete:
                        Handle_Click(BClear, false);
                        break;
                    // Separator, comma and Help keys are swallowed with no effect.
                    case Key.Separator:
                    case Key.OemComma:
                    case Key.Help:
                        break;
                    // F1 reuses the help button's handler with a fresh event argument.
                    case Key.F1:
                        BHelp_Click(this, new RoutedEventArgs());
                        break;
                }
            }
        }

        /// <summary>
        /// Ignores sender and e, which lets Window_KeyDown call it directly for F1.
        /// </summary>
        private void BHelp_Click(object sender, RoutedEventArgs e)
        {
            Launcher.StartModule("Help", "Calculator");
        }
    }
}
