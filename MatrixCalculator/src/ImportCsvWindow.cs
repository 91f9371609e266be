/*
 * Parses CSV text into a read-only grid and lets the user pick a name and a rectangular range
 * before taking the grid as a matrix. Setting Csv, or changing any separator option, re-parses the
 * text with CsvParser.GetTable, using the separators enabled at that moment and the combine flag.
 * Each re-parse resets the range spinners to cover the whole grid. Accept validates the inputs,
 * then trims the grid to the chosen range, so the Matrix getter afterwards reads only that range.
 * Accept and FormClosing share allowExit to keep the dialog open after a rejected click.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using MathNet.Numerics.LinearAlgebra;

namespace MatrixCalculator
{
    public partial class ImportCsvWindow : Form
    {
        /// <summary>
        /// Accept sets this to false when validation fails, so the close that follows is cancelled.
        /// FormClosing sets it back to true, so it blocks only one close.
        /// </summary>
        private bool allowExit = true;
        private string csv;
        public int StartRow { get; set; }
        public int StartCol { get; set; }
        public int EndRow { get; set; }
        public int EndCol { get; set; }
        /// <summary>
        /// Maps each separator character to whether it is enabled. The four built-in characters are
        /// always present. Custom characters are switched to false rather than removed, so stale
        /// entries stay in the map, but UpdateGrid skips them.
        /// </summary>
        private Dictionary<char, bool> separators = new Dictionary<char, bool>();

        /// <summary>
        /// The setter re-parses at once, so the grid and the range limits always follow the latest
        /// text.
        /// </summary>
        public string Csv
        {
            get { return csv; }
            set
            {
                csv = value;
                UpdateGrid();
            }
        }

        public string MatrixName
        {
            get { return inputName.Text; }
            set { inputName.Text = value; }
        }

        /// <summary>
        /// This reads the grid as it is now. After Accept it holds only the selected range; after
        /// Entire grid it holds every parsed cell.
        /// </summary>
        public Matrix Matrix
        {
            get { return GridViewHelper.GetMatrix(dataGrid); }
            set { GridViewHelper.PutMatrix(value, dataGrid); }
        }

        public ImportCsvWindow()
        {
            InitializeComponent();
            separators.Add(',', true);
            separators.Add('\t', false);
            separators.Add(' ', false);
            separators.Add(';', false);
        }

        /// <summary>
        /// If the file is missing, Csv and the grid stay unchanged.
        /// </summary>
        public void LoadFile(string filename)
        {
            if (File.Exists(filename))
            {
                Csv = File.ReadAllText(filename);
            }
        }

        private void UpdateGrid()
        {
            var list = new List<char>();

            foreach (var pair in separators)
            {
                if (pair.Value)
                {
                    list.Add(pair.Key);
                }
            }

            // Only the enabled characters are passed. If every box is unchecked, the array is
            // empty.
            dataGrid.DataSource = CsvParser.GetTable(Csv, list.ToArray(), checkCombine.Checked);
            foreach (DataGridViewColumn column in dataGrid.Columns)
            {
                column.HeaderText = "";
                column.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            }

            inputStartRow.Value = 0;
            inputStartColumn.Value = 0;
            // The chained assignment sets Maximum before Value, so Value never exceeds the old
            // limit. For example, 4 parsed columns give a Maximum of 3 and a Value of 3.
            inputEndColumn.Value = inputEndColumn.Maximum = (dataGrid.Columns.Count - 1);
            inputEndRow.Value = inputEndRow.Maximum = (dataGrid.Rows.Count - 1);
        }

        private void checkCombine_CheckedChanged(object sender, EventArgs e)
        {
            UpdateGrid();
        }

        private void checkSepComma_CheckedChanged(object sender, EventArgs e)
        {
            separators[','] = checkSepComma.Checked;
            UpdateGrid();
        }

        private void checkSepSemicolon_CheckedChanged(object sender, EventArgs e)
        {
            separators[';'] = checkSepSemicolon.Checked;
            UpdateGrid();
        }

        private void checkSepSpace_CheckedChanged(object sender, EventArgs e)
        {
            separators[' '] = checkSepSpace.Checked;
            UpdateGrid();
        }

        /// <summary>
        /// Sets every custom separator to false, then, if the box is checked, enables each
        /// non-built-in character in the text box. For example, "|:" enables '|' and ':', and
        /// unchecking the box disables both. The TextChanged handler repeats this rebuild, so both
        /// events leave the same state.
        /// </summary>
        private void checkSepOthers_CheckedChanged(object sender, EventArgs e)
        {
            var toRemove = new List<char>();

            foreach (var pair in separators)
            {
                if (pair.Key != ' ' && pair.Key != '\t' && pair.Key != ';' && pair.Key != ',')
                {
                    toRemove.Add(pair.Key);
                }
            }

            foreach (var remove in toRemove)
            {
                separators[remove] = false;
            }

            if (checkSepOthers.Checked)
            {
                foreach (var chr in inputSepOthers.Text)
                {
                    // A built-in separator stays under its own checkbox.
                    if (chr != ' ' && chr != '\t' && chr != ';' && chr != ',')
                        separators[chr] = true;
                }
            }

            UpdateGrid();
        }

        private void checkSepTab_CheckedChanged(object sender, EventArgs e)
        {
            separators['\t'] = checkSepTab.Checked;
            UpdateGrid();
        }

        private void inputSepOthers_TextChanged(object sender, EventArgs e)
        {
            var toRemove = new List<char>();

            foreach (var pair in separators)
            {
                if (pair.Key != ' ' && pair.Key != '\t' && pair.Key != ';' && pair.Key != ',')
                {
                    toRemove.Add(pair.Key);
                }
            }

            foreach (var remove in toRemove)
            {
                separators[remove] = false;
            }

            if (checkSepOthers.Checked)
            {
                foreach (var chr in inputSepOthers.Text)
                {
                    // A built-in separator stays under its own checkbox.
                    if (chr != ' ' && chr != '\t' && chr != ';' && chr != ',')
                        separators[chr] = true;
                }
            }

            UpdateGrid();
        }

        /// <summary>
        /// Closes with OK without trimming the grid, so Matrix returns every parsed row and column.
        /// </summary>
        private void buttonEntire_Click(object sender, EventArgs e)
        {
            StartCol = 0;
            StartRow = 0;
            inputEndColumn.Value = (dataGrid.Columns.Count - 1);
            inputEndRow.Value = (dataGrid.Rows.Count - 1);
            DialogResult = DialogResult.OK;
            Close();
        }

        private void buttonAccept_Click(object sender, EventArgs e)
        {
            // A rejected click closes nothing, so its flag must not cancel this click's close.
            allowExit = true;
            StartCol = Convert.ToInt32(inputStartColumn.Value);
            StartRow = Convert.ToInt32(inputStartRow.Value);
            EndCol = Convert.ToInt32(inputEndColumn.Value);
            EndRow = Convert.ToInt32(inputEndRow.Value);

            if (inputName.Text == "")
            {
                allowExit = false;
                MessageBox.Show("Name cannot be empty!", "Error!");
                return;
            }

            // A range is rejected when its end is before its start. For example, a start column of
            // 3 with an end column of 2 fails.
            if (EndCol - StartCol < 0 || EndRow - StartRow < 0)
            {
                allowExit = false;
                MessageBox.Show("Invalid range, the matrix must have at least one row and one column.", "Error!");
                return;
            }

            // Each removal of the first column shifts the indices down by one. For example,
            // StartCol 2 and EndCol 5 remove two columns and leave EndCol at 3.
            while (StartCol > 0)
            {
                dataGrid.Columns.RemoveAt(0);
                StartCol--; EndCol--;
            }

            while (StartRow > 0)
            {
                // Removed from the bound table: Mono's grid does not pass a removed row on to its source.
                ((System.Data.DataTable)dataGrid.DataSource).Rows.RemoveAt(0);
                StartRow--; EndRow--;
            }

            // The grid is sized to the range count, EndCol + 1 by EndRow + 1, counted from the new
            // origin.
            GridViewHelper.Resize(dataGrid, EndCol + 1, EndRow + 1);
            DialogResult = DialogResult.OK;
            Close();
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// Runs for every close, including the one Accept starts, and cancels it only while
        /// allowExit is false.
        /// </summary>
        private void ImportCsvWindow_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!allowExit)
            {
                allowExit = true;
                e.Cancel = true;
            }
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            // The rectangle starts at -1 and spans the whole window size, so the gradient reaches
            // past the top and left edges.
            DynamicLink.Controls.BackgroundGradient.Paint(e.Graphics, new Rectangle(-1, -1, this.Width, this.Height));
        }
    }
}
