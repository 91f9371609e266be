/*
 * Lets the user evaluate one expression against a set of named variables. Variables are kept
 * twice. The variables dictionary holds the numbers handed to Expression, and listVars shows "name
 * = text" strings. Add, edit, delete and clear update both, and edit and delete recover the name
 * by cutting the display string at " = ". Evaluating copies every variable into a fresh
 * Expression, shows the rounded result or the error, and writes the expression and the listed
 * variables to the Log. Escape, Return and Insert act as shortcuts for close, evaluate and add.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace GraphingCalculator
{
    /// <summary>
    /// Interaction logic for EvaluateWindow.xaml
    /// </summary>
    public partial class EvaluateWindow : Window
    {
        public string InputExpression {
            get{ return inputExpression.Text; }
            set{ inputExpression.Text = value; }
        }
        /// <summary>
        /// Name-to-value map copied into each new Expression on evaluation; its keys are the names
        /// that prefix the listVars entries.
        /// </summary>
        private Dictionary<string, double> variables = new Dictionary<string, double>();
        
        public EvaluateWindow() {
            InitializeComponent();
        }
        /// <summary>
        /// Fills the expression box and evaluates at once, so the window opens already showing a
        /// result or an error message.
        /// </summary>
        public EvaluateWindow(string txt) {
            InitializeComponent();
            InputExpression = txt;
            buttonEval_Click(this, new RoutedEventArgs());
        }

        /// <summary>
        /// Checks run as a chain where each step runs only while errorMsg is still empty, so the
        /// first failure is the one reported. On success the value is stored and the list
        /// refreshed; otherwise the message is shown in dark red.
        /// </summary>
        private void buttonAdd_Click(object sender, RoutedEventArgs e) {
            string errorMsg = "";
            double varval = 0;
            outputResult.Clear();
            // empty input
            if (inputVarName.Text == "" || inputVarValue.Text == "")
                errorMsg = "Name or value cannot be empty!";
            // try to parse as double
            if (errorMsg == "" && !Double.TryParse(inputVarValue.Text, out varval)) {
                // failed parsing as double, try to evaluate as expression
                try {
                    // A value that is not a plain number is evaluated as its own expression,
                    // without the window's variables copied in. The list keeps showing the typed
                    // text while the dictionary holds the evaluated number.
                    var ex = new Expression(inputVarValue.Text);
                    varval = ex.Evaluate();
                } catch (Exception) {
                    errorMsg = "Value must be a number!";
                }
            }
            // if entered name already exists
            if (errorMsg == "" && variables.ContainsKey(inputVarName.Text)) {
                var res = MessageBox.Show("A variable with the same name already exists. Replace it with the new value?",
                                                "Warning", MessageBoxButton.YesNo);
                if (res != MessageBoxResult.Yes)
                    errorMsg = "A variable with the same name already exists!";
            }
            // check if only letters or numbers and first one is letter
            if (errorMsg == "") {
                // First() cannot fail here because empty names were rejected above. Char.IsLetter
                // and IsLetterOrDigit accept any Unicode letter or digit, not only ASCII.
                bool validName = Char.IsLetter(inputVarName.Text.First());
                foreach (var c in inputVarName.Text)
                    if (!Char.IsLetterOrDigit(c))
                        validName = false;
                if (!validName)
                    errorMsg = "Forbidden variable name, it can only contain letters or digits!";
            }
            // everything OK, add new variable to list
            if (errorMsg == "") {
                // The indexer overwrites an existing key, which only happens after the user
                // accepted the replace prompt.
                variables[inputVarName.Text] = varval;
                // if a variable with the same name exists, remove it from the list
                for (int i = 0; i < listVars.Items.Count; i++) {
                    // Matching on "name = " with the trailing separator keeps name "a" from
                    // matching an entry "ab = 1".
                    var str = listVars.Items[i] as string;
                    // did not find a good way of comparing strings - therefore, only start of the string is checked for the name
                    if (str != null && str.StartsWith(inputVarName.Text + " = "))
                        listVars.Items.RemoveAt(i);
                }
                // add new item
                listVars.Items.Add(inputVarName.Text + " = " + inputVarValue.Text);

                // clear textboxes for new input
                inputVarName.Clear();
                inputVarValue.Clear();
                return;
            }
            // error was not empty - display it
            outputResult.Foreground = System.Windows.Media.Brushes.DarkRed;
            outputResult.Text = "Error adding variable: " + errorMsg;
        }

        /// <summary>
        /// A fresh Expression is built on each call, so variables deleted from the window are not
        /// carried over into later evaluations.
        /// </summary>
        private void buttonEval_Click(object sender, RoutedEventArgs e) {
            Expression expression = new Expression(inputExpression.Text);
            double res = 0;
            foreach (var item in variables) {
                expression.Variables[item.Key] = item.Value;
            }
            try {
                res = expression.Evaluate();
            } catch (Exception ex) {
                outputResult.Text = "Error evaluating: " + ex.Message;
                outputResult.Foreground = System.Windows.Media.Brushes.DarkRed;
                // On failure the stack trace and the displayed variable entries are logged too, so
                // the log shows which inputs led to the error.
                Log.LogEvent("Failed to evaluate expression '{0}'. Message: {1}", inputExpression.Text, ex.Message);
                Log.LogEvent("> Stack trace: {0}", ex.StackTrace);
                if(listVars.Items.Count != 0)
                    Log.LogEvent("> Variables: ");
                foreach(var item in listVars.Items) {
                    Log.LogEvent(">> {0}", item.ToString());
                }
                return;
            }
            // Rounding to 15 decimals hides floating-point noise: 0.1 + 0.2 = 0.30000000000000004
            // is displayed as 0.3.
            outputResult.Text = Math.Round(res, 15).ToString();
            outputResult.Foreground = System.Windows.Media.Brushes.Black;
            Log.LogEvent("Evaluated expression '{0}' result={1}", inputExpression.Text, outputResult.Text);
            if (listVars.Items.Count != 0)
                Log.LogEvent("> WHERE: ");
            foreach (var item in listVars.Items) {
                Log.LogEvent(">> {0}", item.ToString());
            }
        }

        private void buttonClose_Click(object sender, RoutedEventArgs e) {
            Close();
        }

        private void contextEdit_Click(object sender, RoutedEventArgs e) {
            if (listVars.SelectedItems.Count != 1)
                return;
            string selItemStr = listVars.SelectedItem as string;
            if (selItemStr == null)
                return;
            // Every entry added holds " = ", and names are letters and digits only, so the first "
            // = " is always the separator.
            string selName = selItemStr.Substring(0, selItemStr.IndexOf(" = "));
            inputVarName.Text = selName;
            // The stored number is put back, not the originally typed text. Removing the entry and
            // key lets Add re-create it without the replace prompt.
            inputVarValue.Text = variables[selName].ToString();
            listVars.Items.Remove(listVars.SelectedItem);
            variables.Remove(selName);
        }

        private void contextDelete_Click(object sender, RoutedEventArgs e) {
            if (listVars.SelectedItems.Count != 1)
                return;
            string selItemStr = listVars.SelectedItem as string;
            if (selItemStr == null)
                return;
            string selName = selItemStr.Substring(0, selItemStr.IndexOf(" = "));
            listVars.Items.Remove(listVars.SelectedItem);
            variables.Remove(selName);
        }
        /// <summary>
        /// Clears the display list and the dictionary together so they stay in step.
        /// </summary>
        private void contextClear_Click(object sender, RoutedEventArgs e) {
            listVars.Items.Clear();
            variables.Clear();
        }

        /// <summary>
        /// Marks the key handled only when it is one of the three shortcuts; other keys pass on to
        /// the focused control.
        /// </summary>
        private void Window_KeyUp(object sender, KeyEventArgs e) {
            e.Handled = true;
            if (e.Key == Key.Escape)
                buttonClose_Click(this, new RoutedEventArgs());
            else if (e.Key == Key.Return)
                buttonEval_Click(this, new RoutedEventArgs());
            else if (e.Key == Key.Insert)
                buttonAdd_Click(this, new RoutedEventArgs());
            else
                e.Handled = false;
        }

    }
}
