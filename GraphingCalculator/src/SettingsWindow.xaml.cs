/*
 * Edits five plotting settings in Properties.Settings.Default through sliders. The sliders are
 * loaded from the settings once the window has loaded, and the values are written back only when
 * Accept is clicked; Cancel closes without writing.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace GraphingCalculator
{
	/// <summary>
	/// Interaction logic for SettingsWindow.xaml
	/// </summary>
	public partial class SettingsWindow : Window
	{
		public SettingsWindow()
		{
			InitializeComponent();
			this.Loaded += new RoutedEventHandler(SettingsWindow_Loaded);
		}

		void SettingsWindow_Loaded(object sender, RoutedEventArgs e)
		{
			Update();
		}

		private void Update()
		{
			this.sliderGraphPrecision.Value = Properties.Settings.Default.PlotPrecision;
			this.sliderGridDensity.Value = Properties.Settings.Default.GridDensity;
			this.sliderDoublePrecision.Value = Properties.Settings.Default.RoundDoublesGraph;
			this.sliderNavigationSensitivity.Value = Properties.Settings.Default.NavigationSensitivity;
			this.sliderZoomSensitivity.Value = Properties.Settings.Default.ZoomSensitivity;
		}

		private void Save()
		{
			Properties.Settings.Default.PlotPrecision = sliderGraphPrecision.Value;
			Properties.Settings.Default.GridDensity = sliderGridDensity.Value;
			// The slider holds a double but the setting is an int; Convert.ToInt32 rounds to the
			// nearest integer, with halves going to even, so 4.5 becomes 4.
			Properties.Settings.Default.RoundDoublesGraph = Convert.ToInt32(sliderDoublePrecision.Value);
			Properties.Settings.Default.NavigationSensitivity = sliderNavigationSensitivity.Value;
			Properties.Settings.Default.ZoomSensitivity = sliderZoomSensitivity.Value;
		}

		/// <summary>
		/// Only moves the sliders; nothing is stored unless Accept then calls Save.
		/// </summary>
		private void buttonDefaults_Click(object sender, RoutedEventArgs e)
		{
			this.sliderGraphPrecision.Value = 600;
			this.sliderGridDensity.Value = 41;
			this.sliderDoublePrecision.Value = 4;
			this.sliderNavigationSensitivity.Value = 0.1;
			this.sliderZoomSensitivity.Value = 1.075;
		}

		private void buttonCancel_Click(object sender, RoutedEventArgs e)
		{
			this.Close();
		}

		private void buttonAccept_Click(object sender, RoutedEventArgs e)
		{
			Save();
			this.Close();
		}

		private void sliderDoublePrecision_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
		{
			// These handlers can run while InitializeComponent is still setting slider values,
			// before the output text block fields are assigned, hence the null checks.
			if (this.outputDoublePrecision != null)
				this.outputDoublePrecision.Text = e.NewValue.ToString() + " decimals";
		}

		private void sliderNavigationSensitivity_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
		{
			if (this.outputNavigationSensitivity != null)
				this.outputNavigationSensitivity.Text = Math.Round(e.NewValue * 100, 0) + "% of screen";
		}

		private void sliderZoomSensitivity_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
		{
			// Shows the amount above 1 as a percentage, so a value of 1.1 appears as 10% of
			// screen.
			if (this.outputZoomSensitivity != null)
				this.outputZoomSensitivity.Text = Math.Round((e.NewValue - 1) * 100, 0) + "% of screen";
		}
	}
}
