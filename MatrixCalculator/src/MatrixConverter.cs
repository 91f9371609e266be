/*
 * Converts between a matrix and a DataTable of strings, with one table column per matrix column
 * and one row per matrix row. GetTable writes each element's ToString text, and FromTable parses
 * every cell back, so a round trip keeps only what that text keeps.
 */
using System;
using System.Data;
using System.Linq;
using MathNet.Numerics.LinearAlgebra;

namespace MatrixCalculator
{
    static class MatrixConverter
    {
        public static DataTable GetTable(Matrix matrix)
        {
            DataTable result = new DataTable("matrix");
            for (int j = 0; j < matrix.ColumnCount; j++)
            {
                result.Columns.Add();
            }
            for (int i = 0; i < matrix.RowCount; i++)
            {
                // The new row gets an empty first cell, which the loop below overwrites, so every
                // cell ends up filled.
                result.Rows.Add("");
                for (int j = 0; j < matrix.ColumnCount; j++)
                {
                    result.Rows[i][j] = matrix[i, j].ToString();
                }
            }
            return result;
        }
        public static Matrix FromTable(DataTable table)
        {
            Matrix result = new Matrix(table.Rows.Count, table.Columns.Count);
            for (int i = 0; i < result.RowCount; i++)
            {
                for (int j = 0; j < result.ColumnCount; j++)
                {
                    double d = 0;
                    // A cell that fails to parse, such as empty text, leaves d at 0 rather than
                    // throwing.
                    double.TryParse(table.Rows[i][j].ToString(), out d);
                    result[i, j] = d;
                }
            }
            return result;
        }
    }
}
