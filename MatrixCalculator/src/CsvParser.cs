using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace MatrixCalculator
{
    static class CsvParser
    {
        /// <summary>
        /// One row per line, fields split on any of the separators. With combine, a run of
        /// separators counts as one. Rows shorter than the widest are filled with empty fields;
        /// an empty text gives an empty table.
        /// </summary>
        public static DataTable GetTable(string text, char[] separators, bool combine)
        {
            var table = new DataTable();
            if (string.IsNullOrEmpty(text))
                return table;

            var options = combine ? StringSplitOptions.RemoveEmptyEntries : StringSplitOptions.None;
            // A final line break ends the last line rather than starting an empty one.
            var lines = text.TrimEnd('\r', '\n').Split(new[] { "\r\n", "\n", "\r" }, StringSplitOptions.None);
            var rows = lines.Select(line => line.Split(separators, options)).ToList();

            int width = rows.Max(fields => fields.Length);
            for (int j = 0; j < width; j++)
                table.Columns.Add();
            foreach (var fields in rows)
            {
                var row = table.NewRow();
                for (int j = 0; j < width; j++)
                    row[j] = j < fields.Length ? fields[j] : "";
                table.Rows.Add(row);
            }
            return table;
        }

        /// <summary>
        /// The cells of the inclusive rectangle, a line per row, fields joined by the separator.
        /// With selectedOnly, a cell that is not selected is written as an empty field.
        /// </summary>
        public static string ToCSV(DataGridView grid, int rowFrom, int colFrom, int rowTo, int colTo, bool selectedOnly, char separator)
        {
            var lines = new List<string>();
            for (int i = rowFrom; i <= rowTo; i++)
            {
                var fields = new List<string>();
                for (int j = colFrom; j <= colTo; j++)
                {
                    var cell = grid[j, i];
                    fields.Add((selectedOnly && !cell.Selected) || cell.Value == null ? "" : cell.Value.ToString());
                }
                lines.Add(string.Join(separator.ToString(), fields));
            }
            return string.Join(Environment.NewLine, lines);
        }
    }
}
