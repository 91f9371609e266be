/*
 * Keeps a worksheet of named matrices in an SQLite file, where each row holds a name, a
 * description and the matrix as CSV text. AddMatrix, DeleteMatrix and ModifyMatrix only queue
 * parameterised commands, and Save or SaveAs runs them in queue order against the file. Read
 * queries the file itself, so it shows only saved changes. A worksheet made without a file name
 * starts with the table creation queued, so its first save builds the table before any edit runs.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;

namespace MatrixCalculator
{
    class WorksheetFile
    {
        private string filename = "";
        public string FileName { get { return filename; } set { filename = value; } }
        /// <summary>
        /// Commands run first-in first-out, so later edits see earlier ones, such as a rename
        /// followed by a change under the new name.
        /// </summary>
        private Queue<SQLiteCommand> queue = new Queue<SQLiteCommand>();

        public WorksheetFile()
        {
            queue.Enqueue(new SQLiteCommand("CREATE TABLE matrices (name TEXT PRIMARY KEY, description TEXT, csv TEXT)"));
        }
        public WorksheetFile(string filename)
        {
            this.filename = filename;
            // Only an existing file can be opened, and no table creation is queued here, so the
            // file must already hold the matrices table.
            if (!System.IO.File.Exists(filename))
            {
                throw new Exception("Could not open file.");
            }
        }

        public bool IsQueueEmpty
        {
            // True when no user edit is pending: a queue holding only the initial table creation
            // counts as empty.
            get { return (queue.Count == 1 && queue.Peek().CommandText.StartsWith("CREATE TABLE matrices")) || queue.Count == 0; }
        }

        public void Save()
        {
            using (var connection = new SQLiteConnection("Data Source=" + filename + ";Version=3"))
            {
                connection.Open();
                while (queue.Count > 0)
                {
                    // Each command is removed before it runs and disposed afterwards, so a
                    // completed save leaves the queue empty.
                    using (var command = queue.Dequeue())
                    {
                        command.Connection = connection;
                        command.ExecuteNonQuery();
                    }
                }
            }
        }
        /// <summary>
        /// The old file is copied first, so queued changes apply on top of its rows in the new
        /// file; a new worksheet has no file yet, so a file it replaces is deleted and the queued
        /// table creation builds it.
        /// </summary>
        public void SaveAs(string newFile)
        {
            if (System.IO.File.Exists(filename))
            {
                // Copying is skipped when both paths resolve to the same file, since the queued
                // commands then apply to it in place.
                if (System.IO.Path.GetFullPath(filename) != System.IO.Path.GetFullPath(newFile))
                    System.IO.File.Copy(filename, newFile, true);
            }
            else if (System.IO.File.Exists(newFile))
            {
                System.IO.File.Delete(newFile);
            }
            filename = newFile;

            Save();
        }

        public DataTable Read()
        {
            if (!System.IO.File.Exists(filename))
            {
                throw new Exception("File not found.");
            }
            using (var connection = new SQLiteConnection("Data Source=" + filename + ";Version=3;"))
            {
                connection.Open();
                using (var command = connection.CreateCommand())
                {
                    command.CommandText = "SELECT * FROM matrices";
                    var reader = command.ExecuteReader();
                    var table = new DataTable();
                    table.Load(reader);
                    reader.Close();
                    reader.Dispose();
                    return table;
                }
            }
        }

        public void AddMatrix(string name, string csv, string description = "")
        {
            // The name is the primary key, so a duplicate name is accepted here but makes this
            // insert fail when Save runs.
            var command = new SQLiteCommand("INSERT INTO matrices VALUES (@name, @desc, @csv)");
            command.Parameters.AddWithValue("@name", name);
            command.Parameters.AddWithValue("@desc", description);
            command.Parameters.AddWithValue("@csv", csv);
            queue.Enqueue(command);
        }
        public void DeleteMatrix(string name)
        {
            var command = new SQLiteCommand("DELETE FROM matrices WHERE name=@name");
            command.Parameters.AddWithValue("@name", name);
            queue.Enqueue(command);
        }
        public void ModifyMatrix(string oldName, string newName, string csv, string description = "")
        {
            // Rows are matched on oldName, so one call can rename a matrix and replace its
            // contents; if no row matches, nothing changes.
            var command = new SQLiteCommand("UPDATE matrices SET name=@newname, description=@desc, csv=@csv WHERE name=@oldname");
            command.Parameters.AddWithValue("@oldname", oldName);
            command.Parameters.AddWithValue("@newname", newName);
            command.Parameters.AddWithValue("@desc", description);
            command.Parameters.AddWithValue("@csv", csv);
            queue.Enqueue(command);
        }
    }
}
