/*
 * Starts a Windows Forms application showing MainWindow, and provides helpers that move values
 * between a Matrix and a DataGridView. They also resize grids and copy or paste rectangular cell
 * ranges through the clipboard as CSV text. Grids are indexed column first, so grid[j, i] holds
 * m[i, j].
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Media;
using MathNet.Numerics.LinearAlgebra;


namespace MatrixCalculator
{
	static class Program
	{
		/// <summary>
		/// Главная точка входа для приложения.
		/// </summary>
		[STAThread]
		static void Main()
		{
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);
			Application.Run(new MainWindow());
		}
	}

	static class GridViewHelper
	{
		/// <summary>
		/// Clears the grid and rebuilds columns and rows to match the matrix dimensions before
		/// filling in the values.
		/// </summary>
		public static void PutMatrix(Matrix m, DataGridView grid)
		{
			grid.Rows.Clear();
			grid.Columns.Clear();
			for (int j = 0; j < m.ColumnCount; j++)
			{
				var col = new DataGridViewTextBoxColumn { SortMode = DataGridViewColumnSortMode.NotSortable, AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells };
				grid.Columns.Add(col);
			}
			for (int i = 0; i < m.RowCount; i++)
			{
				grid.Rows.Add();
				for (int j = 0; j < m.ColumnCount; j++)
				{
					grid[j, i].Value = MyDouble.String(m[i, j]);
				}
			}
		}

		public static Matrix GetMatrix(DataGridView grid)
		{
			var m = new Matrix(grid.Rows.Count, grid.Columns.Count);
			for (int i = 0; i < m.RowCount; i++)
				for (int j = 0; j < m.ColumnCount; j++)
				{
					// A null cell, or text that double.TryParse rejects, leaves x at zero.
					double x = 0;
					if (grid[j, i].Value != null)
						double.TryParse(grid[j, i].Value.ToString(), out x);
					m[i, j] = x;
				}
			return m;
		}

		/// <summary>
		/// Only adds or removes columns and rows at the end, so surviving cells keep their values.
		/// </summary>
		public static void Resize(DataGridView grid, int ncols, int nrows)
		{
			while (grid.Columns.Count < ncols)
				grid.Columns.Add(new DataGridViewTextBoxColumn
				{
					AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells,
					SortMode = DataGridViewColumnSortMode.NotSortable
				});
			while (grid.Columns.Count > ncols)
				grid.Columns.RemoveAt(grid.Columns.Count - 1);
			while (grid.Rows.Count < nrows)
				grid.Rows.Add();
			while (grid.Rows.Count > nrows)
				grid.Rows.RemoveAt(grid.Rows.Count - 1);

		}

		public static void CopySelected(DataGridView grid)
		{
			// Starts at opposite extremes so the selected cells shrink them to their bounding
			// rectangle; for example, cells at row 1, column 2 and at row 3, column 0 give rows
			// 1–3 and columns 0–2.
			int rowFrom = int.MaxValue, colFrom = int.MaxValue;
			int rowTo = int.MinValue, colTo = int.MinValue;

			foreach (DataGridViewCell cell in grid.SelectedCells)
			{
				rowFrom = Math.Min(rowFrom, cell.RowIndex);
				colFrom = Math.Min(colFrom, cell.ColumnIndex);
				rowTo = Math.Max(rowTo, cell.RowIndex);
				colTo = Math.Max(colTo, cell.ColumnIndex);
			}

			var cb = CsvParser.ToCSV(grid, rowFrom, colFrom, rowTo, colTo, true, ',');

			Clipboard.SetText(cb, TextDataFormat.CommaSeparatedValue);
		}

		public static void Paste(DataGridView grid)
		{
			// Pasting anchors at the current cell, or at the top-left cell when there is none.
			int row = 0, col = 0;
			if (grid.CurrentCell != null)
			{
				row = grid.CurrentCell.RowIndex;
				col = grid.CurrentCell.ColumnIndex;
			}

			string text = "";
			if (Clipboard.ContainsText(TextDataFormat.CommaSeparatedValue))
				text = Clipboard.GetText(TextDataFormat.CommaSeparatedValue);
			else if (Clipboard.ContainsText())
				text = Clipboard.GetText();
			var data = CsvParser.GetTable(text, Properties.Settings.Default.InternalCsvSeparators.ToArray(),false);
			for (int i = 0; i < data.Rows.Count; i++)
			{
				for (int j = 0; j < data.Columns.Count; j++)
				{
					// Skips empty values and drops those falling past the grid's edges, since the
					// grid is never enlarged here.
					if (data.Rows[i][j].ToString() != "" && row + i < grid.Rows.Count && col + j < grid.Columns.Count)
						grid[j + col, i + row].Value =data.Rows[i][j];
				}
			}
		}
	}
}
