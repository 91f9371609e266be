/*
 * Shows the shared Log.Entries collection in a list box and lets the user copy one entry, clear
 * the log, reload the list, or save every entry to a text file.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace GraphingCalculator
{
	/// <summary>
	/// Interaction logic for LogWindow.xaml
	/// </summary>
	public partial class LogWindow : Window
	{
		public LogWindow()
		{
			InitializeComponent();
			// Fills the list at construction; entries logged later only appear after Refresh is
			// clicked.
			this.buttonRefresh_Click(this, new RoutedEventArgs());
		}

		private void buttonCopy_Click(object sender, RoutedEventArgs e)
		{
			if (listEntries.SelectedIndex != -1)
				System.Windows.Clipboard.SetText(listEntries.SelectedItem.ToString());
		}

		private void buttonClear_Click(object sender, RoutedEventArgs e)
		{
			this.listEntries.Items.Clear();
			// Clears the shared log itself as well as this window's list, so any later refresh in
			// any window finds it empty.
			Log.Entries.Clear();
		}

		private void buttonRefresh_Click(object sender, RoutedEventArgs e)
		{
			this.listEntries.Items.Clear();
			foreach (string entry in Log.Entries)
				this.listEntries.Items.Add(entry);
		}

		private void buttonClose_Click(object sender, RoutedEventArgs e)
		{
			this.Close();
		}

		private void buttonSave_Click(object sender, RoutedEventArgs e)
		{
			var fileDialog = new Microsoft.Win32.SaveFileDialog();
			fileDialog.Title = "Save log...";
			fileDialog.Filter = "Text file|*.txt|Log file|*.log|All files|*.*";
			bool? result = fileDialog.ShowDialog();
			if (result == null || !result.Value) return;
			try
			{
				File.WriteAllLines(fileDialog.FileName, Log.Entries.ToArray());
			}
			catch (Exception ex)
			{
				// A failed save is recorded in the same log it tried to write, then shown to the
				// user.
				Log.LogEvent("Failed to save log to file {0}: {1}", fileDialog.FileName, ex.Message);
				MessageBox.Show("Error: " + ex.Message, "Failed to save log file!");
			}
		}
	}
}
