/*
 * Keeps a worksheet of named matrices in a DataTable that mirrors what the list shows, and lets
 * the user edit, import and compare them in a grid. Each add, update or delete goes both to the
 * WorksheetFile, which saves it to disk later, and to the table; UpdateList then refills the list
 * and the combo box from the table. Row index i of the table is item i in both controls, so the
 * code turns a selected index straight into a table row. New, Open and closing the window all ask
 * to save first, and go on only if AskToSave returns true.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using MathNet.Numerics.LinearAlgebra;

namespace MatrixCalculator
{
    public partial class MainWindow : Form
    {
        /// <summary>
        /// Replaced as a whole by New and by a successful Open, always together with the matrices
        /// table, so the two stay in step.
        /// </summary>
        private WorksheetFile worksheet = new WorksheetFile();
        /// <summary>
        /// The worksheet's matrices as the user sees them, queued changes included; row i is item i
        /// of the list. Read() gives the same columns: name, description, csv.
        /// </summary>
        private DataTable matrices = NewMatrixTable();

        public MainWindow()
        {
            InitializeComponent();
            // Starts the grid as a zero matrix whose shape comes from the row and column inputs.
            GridViewHelper.PutMatrix(new Matrix((int)inputRows.Value, (int)inputColumns.Value), gridMatrix);
        }

        private static DataTable NewMatrixTable()
        {
            var table = new DataTable();
            table.Columns.Add("name");
            table.Columns.Add("description");
            table.Columns.Add("csv");
            return table;
        }

        /// <summary>
        /// Clearing the items drops any selection, so callers that want to keep one set
        /// SelectedIndex again afterwards.
        /// </summary>
        private void UpdateList()
        {
            listMatrices.Items.Clear();
            comboEqual.Items.Clear();
            foreach (DataRow row in matrices.Rows)
            {
                listMatrices.Items.Add(row["name"]);
                comboEqual.Items.Add(row["name"]);
            }
        }

        private Matrix StoredMatrix(int index)
        {
            // Stored text is split on every character of the InternalCsvSeparators setting, whose
            // default is ",;\t". This includes the ',' that GridCsv writes.
            var table = CsvParser.GetTable(matrices.Rows[index]["csv"].ToString(), Properties.Settings.Default.InternalCsvSeparators.ToArray(), false);
            return MatrixConverter.FromTable(table);
        }

        private void ShowMatrix(Matrix m)
        {
            // The inputs resize the old grid first; PutMatrix then gives it the matrix's shape.
            inputRows.Value = m.RowCount;
            inputColumns.Value = m.ColumnCount;
            GridViewHelper.PutMatrix(m, gridMatrix);
        }

        private static void ShowError(Exception ex)
        {
            MessageBox.Show("Error: " + ex.Message, "Error!");
        }

        #region Worksheet
        /// <summary>
        /// False when the user cancels, or the pending changes could not be saved.
        /// </summary>
        private bool AskToSave()
        {
            // With no queued changes there is nothing to lose, so the caller goes on without a
            // prompt.
            if (worksheet.IsQueueEmpty)
                return true;
            var answer = MessageBox.Show("Save the changes to this worksheet?", "Matrix Calculator", MessageBoxButtons.YesNoCancel);
            if (answer == DialogResult.Cancel)
                return false;
            // No goes on without saving. Yes goes on only if the save works; a cancelled name
            // dialog counts as a failure.
            return answer == DialogResult.No || SaveWorksheet(false);
        }

        private bool SaveWorksheet(bool askName)
        {
            try
            {
                // An empty FileName means the worksheet has never been saved, so Save would have
                // no path and the user is asked for one.
                if (askName || worksheet.FileName == "")
                {
                    var fileDialog = new SaveFileDialog { Filter = "Worksheet|*.db|All files|*.*", Title = "Save worksheet as..." };
                    if (fileDialog.ShowDialog() != DialogResult.OK)
                        return false;
                    worksheet.SaveAs(fileDialog.FileName);
                }
                else
                {
                    worksheet.Save();
                }
                return true;
            }
            catch (Exception ex)
            {
                // Load and save errors become a message and a false result, which stops New, Open
                // or closing.
                ShowError(ex);
                return false;
            }
        }

        private void buttonNew_Click(object sender, EventArgs e)
        {
            if (!AskToSave())
                return;
            worksheet = new WorksheetFile();
            matrices = NewMatrixTable();
            UpdateList();
        }

        private void buttonOpen_Click(object sender, EventArgs e)
        {
            if (!AskToSave())
                return;
            var fileDialog = new OpenFileDialog { Filter = "Worksheet|*.db|All files|*.*", Title = "Open worksheet..." };
            if (fileDialog.ShowDialog() != DialogResult.OK)
                return;
            try
            {
                // Only after the file opens and Read succeeds are the table and worksheet
                // replaced. On failure the current worksheet is left as it was.
                var opened = new WorksheetFile(fileDialog.FileName);
                matrices = opened.Read();
                worksheet = opened;
            }
            catch (Exception ex)
            {
                ShowError(ex);
                return;
            }
            UpdateList();
        }

        private void buttonSave_Click(object sender, EventArgs e)
        {
            SaveWorksheet(false);
        }

        private void buttonSaveAs_Click(object sender, EventArgs e)
        {
            SaveWorksheet(true);
        }

        private void buttonImport_Click(object sender, EventArgs e)
        {
            var fileDialog = new OpenFileDialog { Filter = "CSV file|*.csv|Text file|*.txt|All files|*.*", Title = "Import from CSV file..." };
            if (fileDialog.ShowDialog() != DialogResult.OK)
                return;
            var importWindow = new ImportCsvWindow();
            importWindow.LoadFile(fileDialog.FileName);
            if (importWindow.ShowDialog() != DialogResult.OK)
                return;
            // ShowMatrix has already run when the Add handler below reads the grid back, so the
            // grid holds exactly the imported matrix.
            ShowMatrix(importWindow.Matrix);
            inputName.Text = importWindow.MatrixName;
            inputDescription.Text = "";
            // Uses the normal Add path. An empty imported name is rejected by CheckName and
            // nothing is added.
            buttonAdd_Click(sender, e);
        }

        private void MainWindow_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!AskToSave())
                e.Cancel = true;
        }
        #endregion

        #region Editing
        private void listMatrices_SelectedIndexChanged(object sender, EventArgs e)
        {
            int i = listMatrices.SelectedIndex;
            // SelectedIndex is -1 when UpdateList clears the items, so there is no row to load.
            if (i == -1)
                return;
            inputName.Text = matrices.Rows[i]["name"].ToString();
            inputDescription.Text = matrices.Rows[i]["description"].ToString();
            // The grid is rebuilt from the stored csv, not from the earlier grid contents.
            ShowMatrix(StoredMatrix(i));
        }

        private void inputSize_ValueChanged(object sender, EventArgs e)
        {
            // The grid gets a new zero matrix of the chosen size.
            GridViewHelper.PutMatrix(new Matrix((int)inputRows.Value, (int)inputColumns.Value), gridMatrix);
        }

        private void buttonCopy_Click(object sender, EventArgs e)
        {
            GridViewHelper.CopySelected(gridMatrix);
        }

        private void buttonPaste_Click(object sender, EventArgs e)
        {
            GridViewHelper.Paste(gridMatrix);
        }

        private bool CheckName()
        {
            if (inputName.Text == "")
            {
                MessageBox.Show("Name cannot be empty!", "Error!");
                return false;
            }
            return true;
        }

        private string GridCsv()
        {
            // Writes the whole grid, from cell (0,0) to the last row and column, as
            // comma-separated text.
            return CsvParser.ToCSV(gridMatrix, 0, 0, gridMatrix.Rows.Count - 1, gridMatrix.Columns.Count - 1, false, ',');
        }

        private void buttonAdd_Click(object sender, EventArgs e)
        {
            if (!CheckName())
                return;
            string csv = GridCsv();
            // Names are not checked for duplicates here. Two rows can share a name, and update and
            // delete find the worksheet entry only by name.
            worksheet.AddMatrix(inputName.Text, csv, inputDescription.Text);
            matrices.Rows.Add(inputName.Text, inputDescription.Text, csv);
            UpdateList();
            // Selecting the new last row raises SelectedIndexChanged, which loads the row back
            // into the inputs and the grid.
            listMatrices.SelectedIndex = matrices.Rows.Count - 1;
        }

        private void buttonUpdate_Click(object sender, EventArgs e)
        {
            int i = listMatrices.SelectedIndex;
            if (i == -1 || !CheckName())
                return;
            string csv = GridCsv();
            worksheet.ModifyMatrix(matrices.Rows[i]["name"].ToString(), inputName.Text, csv, inputDescription.Text);
            matrices.Rows[i].ItemArray = new object[] { inputName.Text, inputDescription.Text, csv };
            UpdateList();
            listMatrices.SelectedIndex = i;
        }

        private void buttonDelete_Click(object sender, EventArgs e)
        {
            int i = listMatrices.SelectedIndex;
            if (i == -1)
                return;
            worksheet.DeleteMatrix(matrices.Rows[i]["name"].ToString());
            // Removing the row shifts later rows up one index, and UpdateList keeps list indices
            // in line with them.
            matrices.Rows.RemoveAt(i);
            UpdateList();
        }
        #endregion

        #region Operations
        private void buttonPower_Click(object sender, EventArgs e)
        {
            try
            {
                // Errors from the grid or the power step are shown as a message; the result grid
                // is left unchanged.
                var result = MatrixHelper.Power(GridViewHelper.GetMatrix(gridMatrix), (int)inputPower.Value);
                gridResult.DataSource = MatrixConverter.GetTable(result);
            }
            catch (Exception ex)
            {
                ShowError(ex);
            }
        }

        private void buttonMax_Click(object sender, EventArgs e)
        {
            outputResult.Text = "Max: " + MyDouble.String(MatrixHelper.Max(GridViewHelper.GetMatrix(gridMatrix)));
        }

        private void buttonMin_Click(object sender, EventArgs e)
        {
            outputResult.Text = "Min: " + MyDouble.String(MatrixHelper.Min(GridViewHelper.GetMatrix(gridMatrix)));
        }

        private void buttonEqual_Click(object sender, EventArgs e)
        {
            // The combo box is filled in the same row order as the list, so its index is a table
            // row too.
            int i = comboEqual.SelectedIndex;
            if (i == -1)
                return;
            bool equal = MatrixHelper.Equal(GridViewHelper.GetMatrix(gridMatrix), StoredMatrix(i));
            outputResult.Text = (equal ? "Equal to " : "Not equal to ") + comboEqual.Text;
        }
        #endregion

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            // Replaces the default background with a gradient across the whole window.
            DynamicLink.Controls.BackgroundGradient.Paint(e.Graphics, new Rectangle(-1, -1, this.Width, this.Height));
        }
    }
}
