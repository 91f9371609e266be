/*
 * Hosts the graphing canvas and keeps the checkbox list of plotted expressions, the four bounds
 * text boxes and the keyboard shortcuts in step with it. Plotting, importing, deleting and
 * clearing all work on graphingCanvas.Expressions. The list box is rebuilt or edited alongside it
 * so that list item i stands for expression i, and visibility toggles and deletes depend on that
 * index match. Bounds flow both ways: BoundsChanged writes the canvas bounds into the text boxes,
 * and Change Bounds parses the text boxes and sends them back through SetCanvasBounds.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using Microsoft.Win32;

namespace GraphingCalculator
{
	/// <summary>
	/// Interaction logic for MainWindow.xaml
	/// </summary>
	public partial class MainWindow : Window
	{
		#region Life and Death
		public MainWindow()
		{
			// The handler is attached before the self-assignment of Right, so the event that
			// assignment raises reaches CanvasBounds_BoundsChanged and fills the bounds boxes at
			// startup.
			InitializeComponent();

			// Be notified when the canvas bounds change
			graphingCanvas.CanvasBounds.BoundsChanged += CanvasBounds_BoundsChanged;
			// Force a bounds changed event
			graphingCanvas.CanvasBounds.Right = graphingCanvas.CanvasBounds.Right;
		}
		#endregion

		/// <summary>
		/// Discards and recreates one checkbox per expression, in canvas order, so list position
		/// equals expression index. Each box shows the expression text in its plot color, and its
		/// check state mirrors IsVisible. The Click event is used, so setting IsChecked from code
		/// does not call Visibility_Checked.
		/// </summary>
		private void updateList()
		{
			listExpressions.Items.Clear();

			foreach (VisualExpression expression in graphingCanvas.Expressions)
			{
				CheckBox newItem = new CheckBox();
				newItem.Content = expression.ExpressionString;
				newItem.IsChecked = expression.IsVisible;
				newItem.Foreground = new SolidColorBrush(expression.Color);
				newItem.FontWeight = FontWeights.Bold;
				newItem.Click += new RoutedEventHandler(this.Visibility_Checked);
				listExpressions.Items.Add(newItem);
			}
		}

		/// <summary>
		/// Finds the expression by the checkbox's position in the list box, which updateList keeps
		/// equal to the canvas index. A checkbox not found in the list, or an indeterminate (null)
		/// check state, is ignored.
		/// </summary>
		private void Visibility_Checked(object sender, RoutedEventArgs e)
		{
			int index = listExpressions.Items.IndexOf(sender);
			var sItem = sender as CheckBox;
			if (index < 0 || sItem == null || sItem.IsChecked == null)
				return;

			graphingCanvas.SetExpressionVisibility(index, sItem.IsChecked.Value);
		}

		#region Event Handlers
		/// <summary>
		/// Removes the list item and the canvas expression at the same index, then re-evaluates and
		/// redraws. Both removals must use one index, or the list and the canvas fall out of step.
		/// </summary>
		private void buttonDelete_Click(object sender, RoutedEventArgs e)
		{
			int selectedIndex = listExpressions.SelectedIndex;
			if (selectedIndex == -1) return;

			listExpressions.Items.RemoveAt(selectedIndex);
			graphingCanvas.Expressions.RemoveAt(selectedIndex);

			graphingCanvas.EvaluateExpressions();
			graphingCanvas.Redraw();
		}

		/// <summary>
		/// Empties both collections together, then redraws an empty graph.
		/// </summary>
		private void buttonClear_Click(object sender, RoutedEventArgs e)
		{
			listExpressions.Items.Clear();
			graphingCanvas.Expressions.Clear();

			graphingCanvas.EvaluateExpressions();
			graphingCanvas.Redraw();
		}

		/// <summary>
		/// Unchecking a box from code raises no Click, so each expression is also hidden on the
		/// canvas directly by its index.
		/// </summary>
		private void buttonHideAll_Click(object sender, RoutedEventArgs e)
		{
			for (int i = 0; i < listExpressions.Items.Count; i++)
			{
				var item = listExpressions.Items[i] as CheckBox;
				if (item != null) item.IsChecked = false;
				graphingCanvas.SetExpressionVisibility(i, false);
			}
		}

		/// <summary>
		/// Forwards wheel events from anywhere in the window to the canvas.
		/// </summary>
		private void Window_MouseWheel(object sender, MouseWheelEventArgs e)
		{
			graphingCanvas.PerformMouseWheelChange(e);
		}

		/// <summary>
		/// Checks if the user is editing a textbox field
		/// </summary>
		/// <returns>True if the user is editing textbox, false otherwise</returns>
		private bool EditingTextbox()
		{
			var focusedText = Keyboard.FocusedElement as TextBox;
			return (focusedText != null);
		}

		/// <summary>
		/// Marks the key as handled up front and clears the flag for any key it does not act on.
		/// Navigation and zoom keys only steer the canvas when no TextBox has focus; otherwise they
		/// are passed on so the text box gets them. Return plots the current input even from inside
		/// a text box.
		/// </summary>
		private void Window_KeyDown(object sender, KeyEventArgs e)
		{
			e.Handled = true;

			// Modifiers must be exactly None, so with Shift held none of these shortcuts fire.
			if (e.KeyboardDevice.Modifiers == ModifierKeys.None)
			{
				switch (e.Key)
				{
					case Key.F1:
						this.menuHelp_Click(this, new RoutedEventArgs());
						break;

					case Key.Up:
					case Key.NumPad8:
						if (!EditingTextbox())
							graphingCanvas.PerformMoveUp();
						else
							e.Handled = false;
						break;

					case Key.Left:
					case Key.NumPad4:
						if (!EditingTextbox())
							graphingCanvas.PerformMoveLeft();
						else
							e.Handled = false;
						break;

					case Key.Right:
					case Key.NumPad6:
						if (!EditingTextbox())
							graphingCanvas.PerformMoveRight();
						else
							e.Handled = false;
						break;

					case Key.Down:
					case Key.NumPad2:
						if (!EditingTextbox())
							graphingCanvas.PerformMoveDown();
						else
							e.Handled = false;
						break;

					case Key.NumPad5:
						if (!EditingTextbox())
							graphingCanvas.PerformReset();
						else
							e.Handled = false;
						break;

					case Key.Add:
						if (!EditingTextbox())
							graphingCanvas.PerformZoomIn();
						else
							e.Handled = false;
						break;

					case Key.Subtract:
						if (!EditingTextbox())
							graphingCanvas.PerformZoomOut();
						else
							e.Handled = false;
						break;

					case Key.Return:
						this.buttonPlot_Click(this, new RoutedEventArgs());
						break;

					default:
						e.Handled = false;
						break;
				}
			}
			else if (Keyboard.Modifiers == ModifierKeys.Control)
			{
				// Only Control on its own matches, so Ctrl+Shift+S is not treated as save.
				if (e.Key == Key.F1)
					menuAbout_Click(this, new RoutedEventArgs());
				else if (e.Key == Key.S)
					menuFileSave_Click(this, new RoutedEventArgs());
				else if (e.Key == Key.O)
					menuFileImport_Click(this, new RoutedEventArgs());
				else if (e.Key == Key.Q)
					menuFileExit_Click(this, new RoutedEventArgs());
				else e.Handled = false;
			}
			else
			{
				e.Handled = false;
			}
		}

		/// <summary>
		/// Builds a VisualExpression from the input text, processes it and evaluates it once with
		/// both x and X set to 0, so errors surface before anything is added. On any exception the
		/// message is shown and logged with its stack trace, and the canvas is left unchanged.
		/// </summary>
		private void buttonPlot_Click(object sender, RoutedEventArgs e)
		{
			// Don't plot blank expressions
			if (this.inputExpression.Text == "") return;

			VisualExpression newExpr = new VisualExpression();

			try
			{
				newExpr.ExpressionString = this.inputExpression.Text;
				newExpr.Process();

				// Try evaluating the expression before graphing it
				newExpr.Variables["x"] = newExpr.Variables["X"] = 0;
				newExpr.Evaluate();
			}
			catch (Exception ex)
			{
				MessageBox.Show("Error: " + ex.Message, "Error!");
				Log.LogEvent("Failed to plot expression '{0}'. Message: {1}", newExpr.ExpressionString, ex.Message);
				Log.LogEvent("> Stack trace: {0}", ex.StackTrace);
				return;
			}

			// Reached only after the trial evaluation succeeds; the list is rebuilt next so that a
			// checkbox lines up with the new expression.
			this.graphingCanvas.AddExpression(newExpr);

			updateList();
		}

		private void buttonEvaluate_Click(object sender, RoutedEventArgs e)
		{
			var window = new EvaluateWindow(inputExpression.Text);
			window.Show();
		}

		private void buttonIntegrate_Click(object sender, RoutedEventArgs e)
		{
			var window = new Controls.IntegralWindow(inputExpression.Text);
			window.Show();
		}

		/// <summary>
		/// Returns true if any argument is NaN or an infinity, and false for an empty list;
		/// IsNanInf(1, double.PositiveInfinity) is true.
		/// </summary>
		bool IsNanInf(params double[] items)
		{
			bool retVal = false;
			foreach (double i in items)
				retVal = retVal || Double.IsNaN(i) || Double.IsInfinity(i);
			return retVal;
		}

		/// <summary>
		/// Each bounds box is first evaluated as an expression and, only if that throws, parsed as
		/// a plain number. A box that fails both is tinted pink and blocks the update. All four
		/// boxes are tried before giving up, so every bad box is highlighted at once.
		/// </summary>
		private void buttonChangeBounds_Click(object sender, RoutedEventArgs e)
		{
			// Convert the inputted expressions to actual doubles
			Expression boundsLeftExp, boundsRightExp, boundsTopExp, boundsBottomExp;
			boundsLeftExp = new Expression(this.inputBoundsLeft.Text);
			boundsRightExp = new Expression(this.inputBoundsRight.Text);
			boundsTopExp = new Expression(this.inputBoundsTop.Text);
			boundsBottomExp = new Expression(this.inputBoundsBottom.Text);
			double boundsLeft, boundsRight, boundsTop, boundsBottom;
			boundsBottom = boundsTop = boundsRight = boundsLeft = 0;

			bool validValues = true;

			// Reset the interface; set the backgrounds of the inputs to white.
			this.inputBoundsLeft.Background =
				this.inputBoundsTop.Background =
				this.inputBoundsRight.Background =
				this.inputBoundsBottom.Background = System.Windows.SystemColors.WindowBrush;

			try
			{
				boundsLeft = boundsLeftExp.Evaluate();
			}
			catch
			{
				if (!Double.TryParse(boundsLeftExp.ExpressionString, out boundsLeft))
				{
					this.inputBoundsLeft.Background = System.Windows.Media.Brushes.Pink;
					validValues = false;
				}
			}

			try
			{
				boundsTop = boundsTopExp.Evaluate();
			}
			catch
			{
				if (!Double.TryParse(boundsTopExp.ExpressionString, out boundsTop))
				{
					this.inputBoundsTop.Background = System.Windows.Media.Brushes.Pink;
					validValues = false;
				}
			}

			try
			{
				boundsRight = boundsRightExp.Evaluate();
			}
			catch
			{
				if (!Double.TryParse(boundsRightExp.ExpressionString, out boundsRight))
				{
					this.inputBoundsRight.Background = System.Windows.Media.Brushes.Pink;
					validValues = false;
				}
			}

			try
			{
				boundsBottom = boundsBottomExp.Evaluate();
			}
			catch
			{
				if (!Double.TryParse(boundsBottomExp.ExpressionString, out boundsBottom))
				{
					this.inputBoundsBottom.Background = System.Windows.Media.Brushes.Pink;
					validValues = false;
				}
			}

			// Round values
			this.inputBoundsTop.Text = Math.Round(boundsTop, 15).ToString();
			this.inputBoundsLeft.Text = Math.Round(boundsLeft, 15).ToString();
			this.inputBoundsRight.Text = Math.Round(boundsRight, 15).ToString();
			this.inputBoundsBottom.Text = Math.Round(boundsBottom, 15).ToString();

			// If the values aren't valid, we stop here
			if (!validValues) return;

			// Check for invalid data
			if (boundsLeft >= boundsRight ||
				boundsBottom >= boundsTop ||
				IsNanInf(boundsLeft, boundsRight, boundsBottom, boundsTop))
			{
				// Reached when every box parsed but an interval is empty, reversed or not finite,
				// e.g. left = 5 and right = 5.
				MessageBox.Show("Invalid interval! Make sure left is smaller than right, bottom is smaller than top, and the intervals are finite.", "Error");
				return;
			}

			// Update canvas bounds
			this.graphingCanvas.SetCanvasBounds(new GraphingCalculator.Bounds(boundsLeft, boundsTop, boundsRight, boundsBottom));
		}

		/// <summary>
		/// Copies the canvas expressions into a new ExpressionFile and writes it to the chosen
		/// path. A cancelled dialog (false or null result) does nothing, and write errors are shown
		/// and logged instead of being thrown.
		/// </summary>
		private void menuFileSave_Click(object sender, RoutedEventArgs e)
		{
			SaveFileDialog fileDialog = new SaveFileDialog();
			fileDialog.Filter = "XML Expression list|*.xml|All files|*.*";
			fileDialog.Title = "Save expression list...";

			bool? result = fileDialog.ShowDialog();
			if (result == null || !result.Value)
				return;

			GraphingCalculator.IO.ExpressionFile expressionFile = new GraphingCalculator.IO.ExpressionFile();
			expressionFile.Expressions.AddRange(this.graphingCanvas.Expressions);
			try
			{
				expressionFile.SaveToFile(fileDialog.FileName);
			}
			catch (Exception ex)
			{
				MessageBox.Show("Error: " + ex.Message, "Error!");
				Log.LogEvent("Failed to save to file '{0}': {1}", fileDialog.FileName, ex.Message);
				Log.LogEvent("> Stack trace: {0}", ex.StackTrace);
			}
		}

		private void menuFileImport_Click(object sender, RoutedEventArgs e)
		{
			GraphingCalculator.IO.ExpressionFile expressionFile =
				new GraphingCalculator.IO.ExpressionFile();

			// Get the user's file to use
			var fileDialog = new OpenFileDialog();
			fileDialog.Filter = "XML Expression list|*.xml|All files|*.*";
			fileDialog.Title = "Import expression list";
			bool? result = fileDialog.ShowDialog();
			if (result == null || !result.Value)
				return;

			// Load expression from XML file
			try
			{
				expressionFile.LoadFromFile(fileDialog.FileName);
			}
			catch (Exception ex)
			{
				MessageBox.Show("Error: " + ex.Message, "Error!");
				Log.LogEvent("Failed to import from file '{0}': {1}", fileDialog.FileName, ex.Message);
				Log.LogEvent("> Stack trace: {0}", ex.StackTrace);
			}

			// Imported expressions are appended after the existing ones rather than replacing
			// them.
			foreach (VisualExpression expr in expressionFile.Expressions)
			{
				this.graphingCanvas.AddExpression(expr);
			}

			updateList();
		}

		private void menuFileExit_Click(object sender, RoutedEventArgs e)
		{
			this.Close();
		}

		private void menuAppLog_Click(object sender, RoutedEventArgs e)
		{
			var window = new LogWindow();
			window.Show();
		}

		private void menuAppPref_Click(object sender, RoutedEventArgs e)
		{
			var window = new SettingsWindow();
			window.ShowDialog();
			// ShowDialog blocks until the settings window closes, so this runs after any accepted
			// change; the current bounds are handed back to SetCanvasBounds so the canvas handles
			// them again.
			this.graphingCanvas.SetCanvasBounds(graphingCanvas.CanvasBounds);
		}

		private void menuHelp_Click(object sender, RoutedEventArgs e)
		{
			DynamicLink.Launcher.StartModule("Help", "graphingcalc");
		}

		private void menuAbout_Click(object sender, RoutedEventArgs e)
		{
			DynamicLink.Launcher.About();
		}

		#endregion

		// Called whenever the canvas bounds change
		void CanvasBounds_BoundsChanged(object sender, EventArgs e)
		{
			// Set trimmed canvas bounds
			int roundAmt = GraphingCalculator.Properties.Settings.Default.RoundDoublesGraph;
			// RoundDoublesGraph gives the number of decimals, so with 4 a bound of 3.14159 shows
			// as 3.1416. The log records these rounded texts, not the raw doubles.
			this.inputBoundsBottom.Text = Math.Round(this.graphingCanvas.CanvasBounds.Bottom, roundAmt).ToString();
			this.inputBoundsLeft.Text = Math.Round(this.graphingCanvas.CanvasBounds.Left, roundAmt).ToString();
			this.inputBoundsTop.Text = Math.Round(this.graphingCanvas.CanvasBounds.Top, roundAmt).ToString();
			this.inputBoundsRight.Text = Math.Round(this.graphingCanvas.CanvasBounds.Right, roundAmt).ToString();

			Log.LogEvent("Canvas bounds changed: left={0}; top={1}; right={2}; bottom={3}", inputBoundsLeft.Text, inputBoundsTop.Text, inputBoundsRight.Text, inputBoundsBottom.Text);
		}
	}
}
