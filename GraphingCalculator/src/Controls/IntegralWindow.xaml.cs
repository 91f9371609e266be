/*
 * Dialog that integrates a typed expression over an interval whose ends are themselves
 * expressions, and shows either the number or an error message. The Calculate handler evaluates
 * the start, then the end, then passes the expression to Integrator.Integrate, whose default
 * variable is x. Each failed step writes a red message and returns at once. A successful
 * integration and a failed integration are both recorded with Log.LogEvent, together with the
 * interval as typed and as evaluated.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using GraphingCalculator;


namespace GraphingCalculator.Controls
{
    /// <summary>
    /// Interaction logic for IntegralWindow.xaml
    /// </summary>
    public partial class IntegralWindow : Window
    {
        public string ExpressionString 
        { 
            get 
            {
                return inputExpression.Text;
            }
            set
            {
                inputExpression.Text = value;
            }
        }

        public IntegralWindow()
        {
            InitializeComponent();
            ExpressionString = "";
        }

        public IntegralWindow(string expression)
        {
            InitializeComponent();
            ExpressionString = expression;
        }

        /// <summary>
        /// All output goes through here. Errors are dark red and results black, so a success after
        /// a failure resets the colour.
        /// </summary>
        private void Result(string result, bool error = false)
        {
            outputResult.Text = result;
            if (error)
            {
                outputResult.Foreground = Brushes.DarkRed;
            }
            else
            {
                outputResult.Foreground = Brushes.Black;
            }
        }

        private void buttonClose_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }

        private void buttonCalculate_Click(object sender, RoutedEventArgs e)
        {
            // The interval ends are parsed as expressions, so entries like pi/2 work. An empty box
            // evaluates to 0.0, because Evaluate returns 0 when there are no tokens.
            var intervalBegin = new Expression(inputIntervalBeg.Text);
            var intervalEnd = new Expression(inputIntervalEnd.Text);
            var expression = new Expression(inputExpression.Text);
            double a;

            // The bare catch turns any parse or lookup failure in the start into one fixed
            // message.
            try
            {
                a = intervalBegin.Evaluate();
            }
            catch
            {
                Result("Failed to evaluate interval start.", true);
                return;
            }

            double b;

            try
            {
                b = intervalEnd.Evaluate();
            }
            catch
            {
                Result("Failed to evaluate interval end.", true);
                return;
            }

            double value;

            try
            {
                // Parse errors and undefined variables in the integrand only show up here, when
                // the integrator first evaluates it with x set.
                value = Integrator.Integrate(expression, a, b);
            }
            catch (Exception error)
            {
                Result("Failed to evaluate expression. Message: " + error.Message, true);
                Log.LogEvent("Failed to integrate expression: {0}", expression.ExpressionString);
                Log.LogEvent("> Interval: [{0}, {1}] = [{2}, {3}]", intervalBegin.ExpressionString, intervalEnd.ExpressionString, a, b);
                Log.LogEvent("> Message: {0}", error.Message);
                Log.LogEvent("> Stack trace: {0}", error.StackTrace);
                return;
            }

            // The shown value is rounded to 14 decimal places: 0.333333333333333314 is displayed
            // as 0.33333333333333. The log below keeps the unrounded value.
            Result(Math.Round(value, 14).ToString(), false);
            Log.LogEvent("Integrated expression: {0}", expression.ExpressionString);
            Log.LogEvent("> Interval: [{0}, {1}] = [{2}, {3}]", intervalBegin.ExpressionString, intervalEnd.ExpressionString, a, b);
            Log.LogEvent("> Result: {0}", value);
        }
    }
}
