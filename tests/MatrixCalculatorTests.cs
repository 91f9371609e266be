/*
 * Exercises the matrix calculator end to end. Text is split into tables, tables and grids are
 * converted to and from matrices, and matrix arithmetic is checked on a small symmetric matrix.
 * Worksheets are written to a file and read back, and two windows are driven through their named
 * controls. MatrixTestData is the shared bridge: it turns literal double[,] arrays into matrices,
 * and turns matrices or DataTables back into plain arrays that xUnit compares element by element.
 * Window tests run real forms, so they do their work from event handlers while a dialog's message
 * loop is running.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using MathNet.Numerics.LinearAlgebra;
using MatrixCalculator;
using Xunit;

namespace Tests
{
    public class MatrixTestData
    {
        /// <summary>
        /// Copies a rectangular array into a new matrix of the same shape, row index first, so test
        /// data can be written as a C# array literal.
        /// </summary>
        public static Matrix Make(double[,] values)
        {
            var m = new Matrix(values.GetLength(0), values.GetLength(1));
            for (int i = 0; i < m.RowCount; i++)
                for (int j = 0; j < m.ColumnCount; j++)
                    m[i, j] = values[i, j];
            return m;
        }

        /// <summary>
        /// Inverse of Make; comparing double[,] values lets Assert.Equal check both the shape and
        /// every element at once.
        /// </summary>
        public static double[,] Values(Matrix m)
        {
            var values = new double[m.RowCount, m.ColumnCount];
            for (int i = 0; i < m.RowCount; i++)
                for (int j = 0; j < m.ColumnCount; j++)
                    values[i, j] = m[i, j];
            return values;
        }

        /// <summary>
        /// Turns each DataRow into an array of cell strings; DBNull.ToString() gives an empty
        /// string, so null-valued cells compare as "".
        /// </summary>
        public static string[][] Cells(DataTable table)
        {
            return table.Rows.Cast<DataRow>().Select(row => row.ItemArray.Select(x => x.ToString()).ToArray()).ToArray();
        }
    }

    public class CsvParserTests
    {
        [Fact]
        public void SplitsOnAnySeparatorAndFillsShortRows()
        {
            // Commas, semicolons and tabs all split fields, both \r\n and \n end a line, and the
            // trailing newline adds no row. The widest row has three fields, so shorter rows are
            // padded with empty strings.
            var table = CsvParser.GetTable("1,2;3\r\n4\n5\t6\n", new[] { ',', ';', '\t' }, false);

            Assert.Equal(new[] { new[] { "1", "2", "3" }, new[] { "4", "", "" }, new[] { "5", "6", "" } }, MatrixTestData.Cells(table));
        }

        [Fact]
        public void CombineCountsARunOfSeparatorsAsOne()
        {
            // Without combining, the two spaces enclose an empty field, giving three columns; with
            // combining, the run counts as a single separator.
            Assert.Equal(new[] { new[] { "1", "", "2" } }, MatrixTestData.Cells(CsvParser.GetTable("1  2", new[] { ' ' }, false)));
            Assert.Equal(new[] { new[] { "1", "2" } }, MatrixTestData.Cells(CsvParser.GetTable("1  2", new[] { ' ' }, true)));
        }

        [Fact]
        public void EmptyTextGivesEmptyTable()
        {
            var table = CsvParser.GetTable("", new[] { ',' }, false);

            // An empty input yields neither rows nor columns, not a single empty row.
            Assert.Empty(table.Rows);
            Assert.Empty(table.Columns);
        }

        [Fact]
        public void ToCsvWritesRectangleAndBlanksUnselectedCells()
        {
            var grid = new DataGridView { AllowUserToAddRows = false };
            GridViewHelper.PutMatrix(MatrixTestData.Make(new double[,] { { 1, 2, 3 }, { 4, 5, 6 } }), grid);

            // The range covers rows 0 to 1 and columns 1 to 2 of the 2 x 3 grid, giving 2,3 and
            // 5,6. Lines are joined with Environment.NewLine, and no newline follows the last
            // line.
            Assert.Equal("2,3" + Environment.NewLine + "5,6", CsvParser.ToCSV(grid, 0, 1, 1, 2, false, ','));

            grid.ClearSelection();
            // DataGridView indexes as [column, row], so these select the cells holding 2 (row 0)
            // and 6 (row 1).
            grid[1, 0].Selected = true;
            grid[2, 1].Selected = true;
            // When only selected cells are exported, unselected cells become empty fields but keep
            // their separators, so the rectangle keeps its shape.
            Assert.Equal("2;" + Environment.NewLine + ";6", CsvParser.ToCSV(grid, 0, 1, 1, 2, true, ';'));
        }
    }

    public class MatrixHelperTests
    {
        /// <summary>
        /// Determinant 1, so its inverse {{1, -1}, {-1, 2}} and all its powers have integer entries
        /// that can be compared exactly.
        /// </summary>
        static readonly Matrix square = MatrixTestData.Make(new double[,] { { 2, 1 }, { 1, 1 } });

        [Fact]
        public void PowerZeroIsIdentity()
        {
            Assert.Equal(new double[,] { { 1, 0 }, { 0, 1 } }, MatrixTestData.Values(MatrixHelper.Power(square, 0)));
        }

        [Fact]
        public void PositivePowerMultiplies()
        {
            // Powers of this matrix follow Fibonacci numbers: the square is {{5, 3}, {3, 2}} and
            // the fifth power is {{89, 55}, {55, 34}}.
            Assert.Equal(new double[,] { { 89, 55 }, { 55, 34 } }, MatrixTestData.Values(MatrixHelper.Power(square, 5)));
        }

        [Fact]
        public void NegativePowerInverts()
        {
            var inverse = MatrixHelper.Power(square, -2);

            // Power -2 is the square of the inverse: {{1, -1}, {-1, 2}} squared is {{2, -3}, {-3,
            // 5}}.
            Assert.Equal(new double[,] { { 2, -3 }, { -3, 5 } }, MatrixTestData.Values(inverse));
            // {{1, 2}, {2, 4}} has determinant 0 and so cannot be inverted; a non-square matrix
            // cannot be raised to a power at all.
            Assert.ThrowsAny<Exception>(() => MatrixHelper.Power(MatrixTestData.Make(new double[,] { { 1, 2 }, { 2, 4 } }), -1));
            Assert.ThrowsAny<Exception>(() => MatrixHelper.Power(new Matrix(2, 3), 2));
        }

        [Fact]
        public void MaxAndMin()
        {
            var m = MatrixTestData.Make(new double[,] { { -3, 7 }, { 0.5, 2 } });

            Assert.Equal(7, MatrixHelper.Max(m));
            Assert.Equal(-3, MatrixHelper.Min(m));
        }

        [Fact]
        public void EqualComparesShapeAndValues()
        {
            Assert.True(MatrixHelper.Equal(square, MatrixTestData.Make(new double[,] { { 2, 1 }, { 1, 1 } })));
            Assert.False(MatrixHelper.Equal(square, MatrixTestData.Make(new double[,] { { 2, 1 }, { 1, 0 } })));
            // Shapes 2 x 3 and 3 x 2 hold the same count of cells but must still compare unequal.
            Assert.False(MatrixHelper.Equal(new Matrix(2, 3), new Matrix(3, 2)));
        }
    }

    public class MatrixConverterTests
    {
        [Fact]
        public void TableAndBack()
        {
            // The 1e-12 entry checks that very small values survive the table round trip instead
            // of being rounded to zero.
            var m = MatrixTestData.Make(new double[,] { { 1.5, -2 }, { 0, 1e-12 }, { 3, 4 } });

            var table = MatrixConverter.GetTable(m);
            Assert.Equal(3, table.Rows.Count);
            Assert.Equal(2, table.Columns.Count);
            Assert.Equal(MatrixTestData.Values(m), MatrixTestData.Values(MatrixConverter.FromTable(table)));
        }
    }

    public class WorksheetFileTests : IDisposable
    {
        /// <summary>
        /// Each test instance gets its own random file name in the temp folder, so tests never see
        /// each other's worksheets.
        /// </summary>
        readonly string file = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".db");

        public void Dispose()
        {
            // File.Delete does not throw when the file is absent, so cleanup also works after
            // tests that never create the file.
            File.Delete(file);
        }

        /// <summary>
        /// Opens the file in a fresh WorksheetFile and returns each stored matrix as name,
        /// description, contents, so assertions see only what reached disk.
        /// </summary>
        static string[][] Saved(string file)
        {
            return MatrixTestData.Cells(new WorksheetFile(file).Read());
        }

        [Fact]
        public void NewWorksheetIsSavedAndReadBack()
        {
            var worksheet = new WorksheetFile();
            // Changes are queued in memory: IsQueueEmpty turns false after AddMatrix and true
            // again once SaveAs has written them.
            Assert.True(worksheet.IsQueueEmpty);
            worksheet.AddMatrix("A", "1,2\n3,4", "first");
            Assert.False(worksheet.IsQueueEmpty);

            worksheet.SaveAs(file);

            Assert.True(worksheet.IsQueueEmpty);
            Assert.Equal(new[] { new[] { "A", "first", "1,2\n3,4" } }, Saved(file));
        }

        [Fact]
        public void NewWorksheetReplacesAnExistingFile()
        {
            var old = new WorksheetFile();
            old.AddMatrix("A", "1");
            old.SaveAs(file);

            var worksheet = new WorksheetFile();
            worksheet.AddMatrix("B", "2");
            worksheet.SaveAs(file);

            // SaveAs on a new worksheet replaces the existing file's content rather than merging
            // with it, and a matrix added without a description reads back with an empty one.
            Assert.Equal(new[] { new[] { "B", "", "2" } }, Saved(file));
        }

        [Fact]
        public void ModifyAndDeleteReachTheFileOnSave()
        {
            var worksheet = new WorksheetFile();
            worksheet.AddMatrix("A", "1");
            worksheet.AddMatrix("B", "2");
            worksheet.SaveAs(file);

            var opened = new WorksheetFile(file);
            opened.ModifyMatrix("A", "C", "5", "renamed");
            opened.DeleteMatrix("B");
            // Before Save the file still holds both original matrices, so the modify and delete
            // stay pending until Save runs.
            Assert.Equal(2, Saved(file).Length);
            opened.Save();

            Assert.Equal(new[] { new[] { "C", "renamed", "5" } }, Saved(file));
        }

        [Fact]
        public void OpeningMissingFileThrows()
        {
            // Assert.Throws requires exactly System.Exception, not a subclass of it.
            Assert.Throws<Exception>(() => new WorksheetFile(file));
        }

        [Fact]
        public void DuplicateNameFailsAtSave()
        {
            var worksheet = new WorksheetFile();
            worksheet.AddMatrix("A", "1");
            worksheet.AddMatrix("A", "2");

            // Both adds are accepted in memory, and the duplicate name only fails when written;
            // afterwards the file holds just the first A.
            Assert.ThrowsAny<Exception>(() => worksheet.SaveAs(file));
            Assert.Equal(new[] { new[] { "A", "", "1" } }, Saved(file));
        }
    }

    public class GridViewHelperTests
    {
        [Fact]
        public void ResizeTrimsAndGrowsAtTheEnd()
        {
            var grid = new DataGridView { AllowUserToAddRows = false };
            GridViewHelper.PutMatrix(MatrixTestData.Make(new double[,] { { 1, 2, 3 }, { 4, 5, 6 }, { 7, 8, 9 } }), grid);

            // The column count comes before the row count: 2 columns and 1 row keep the top-left
            // {1, 2}.
            GridViewHelper.Resize(grid, 2, 1);
            Assert.Equal(new double[,] { { 1, 2 } }, MatrixTestData.Values(GridViewHelper.GetMatrix(grid)));

            GridViewHelper.Resize(grid, 3, 2);
            // Growing adds cells at the right and bottom, and these read back as 0.
            Assert.Equal(new double[,] { { 1, 2, 0 }, { 0, 0, 0 } }, MatrixTestData.Values(GridViewHelper.GetMatrix(grid)));
        }
    }

    public class ImportCsvWindowTests
    {
        /// <summary>
        /// Finds the named spin box anywhere in the form's control tree, including inside nested
        /// containers.
        /// </summary>
        static void SetValue(Form form, string name, int value)
        {
            ((NumericUpDown)form.Controls.Find(name, true)[0]).Value = value;
        }

        [Fact]
        public void AcceptKeepsTheChosenRange()
        {
            var window = new ImportCsvWindow();
            window.Csv = "name,a,b,c\nr1,2,0,7\nr2,0,2,7\nr3,9,9,9\n";
            // ShowDialog blocks until the window closes, so the inputs are set and Accept is
            // clicked from the Shown handler, which runs inside the dialog's message loop.
            window.Shown += (sender, e) =>
            {
                // Row and column indexes are zero-based and inclusive: rows 1 to 2 and columns 1
                // to 2 skip the header row and the name column, leaving {{2, 0}, {0, 2}}.
                SetValue(window, "inputStartRow", 1);
                SetValue(window, "inputStartColumn", 1);
                SetValue(window, "inputEndRow", 2);
                SetValue(window, "inputEndColumn", 2);
                ((Button)window.Controls.Find("buttonAccept", true)[0]).PerformClick();
            };

            Assert.Equal(DialogResult.OK, window.ShowDialog());
            Assert.Equal(new double[,] { { 2, 0 }, { 0, 2 } }, MatrixTestData.Values(window.Matrix));
        }

        [Fact]
        public void AcceptAfterARejectedRangeImports()
        {
            var window = new ImportCsvWindow();
            window.Csv = "1,2\n3,4\n";
            // Closes the "Invalid range" message box that the first Accept shows.
            var timer = new Timer { Interval = 200 };
            // A Windows Forms timer ticks on the UI thread, so it keeps firing while the modal
            // error box runs its own loop inside the first click.
            timer.Tick += (sender, e) => Application.OpenForms.Cast<Form>().Where(form => form.Text == "Error!").ToList().ForEach(form => form.Close());
            timer.Start();
            window.Shown += (sender, e) =>
            {
                // An end row of 0 before a start row of 1 is rejected and the window stays open,
                // so the second Accept, with end row 1, imports the single row {3, 4}.
                SetValue(window, "inputStartRow", 1);
                SetValue(window, "inputEndRow", 0);
                ((Button)window.Controls.Find("buttonAccept", true)[0]).PerformClick();
                SetValue(window, "inputEndRow", 1);
                ((Button)window.Controls.Find("buttonAccept", true)[0]).PerformClick();
            };

            Assert.Equal(DialogResult.OK, window.ShowDialog());
            timer.Dispose();
            Assert.Equal(new double[,] { { 3, 4 } }, MatrixTestData.Values(window.Matrix));
        }
    }

    public class MainWindowTests
    {
        static T Find<T>(Form form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true)[0];
        }

        [Fact]
        public void TypedMatrixIsAddedUpdatedAndDeleted()
        {
            using (var window = new MainWindow())
            {
                // Show creates the form's window handle before the test drives its controls.
                window.Show();
                var grid = Find<DataGridView>(window, "gridMatrix");
                var list = Find<ListBox>(window, "listMatrices");
                // Setting 2 rows and 1 column sizes the grid; because the indexer takes the column
                // first, grid[0, 1] is column 0, row 1.
                Find<NumericUpDown>(window, "inputRows").Value = 2;
                Find<NumericUpDown>(window, "inputColumns").Value = 1;
                grid[0, 0].Value = "5";
                grid[0, 1].Value = "7";
                Find<TextBox>(window, "inputName").Text = "A";

                Find<Button>(window, "buttonAdd").PerformClick();
                Assert.Equal(new object[] { "A" }, list.Items.Cast<object>().ToArray());

                grid[0, 1].Value = "8";
                Find<TextBox>(window, "inputName").Text = "B";
                // Update replaces the entry under its new name B instead of adding a second one,
                // and the grid keeps the edited values {5}, {8}.
                Find<Button>(window, "buttonUpdate").PerformClick();
                Assert.Equal(new object[] { "B" }, list.Items.Cast<object>().ToArray());
                Assert.Equal(new double[,] { { 5 }, { 8 } }, MatrixTestData.Values(GridViewHelper.GetMatrix(grid)));

                // Delete acts on the current matrix, which leaves the list empty.
                Find<Button>(window, "buttonDelete").PerformClick();
                Assert.Empty(list.Items);
            }
        }
    }
}
