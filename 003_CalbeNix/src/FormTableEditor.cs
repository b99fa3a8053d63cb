/*
 * Lets the user edit one table of the order database in a grid, sending only the rows they
 * changed. Load reads the whole table into m_table with each column's type taken from its values,
 * then binds it to the grid. Add Row appends a blank row, and Save sends each changed row as its
 * own DELETE, INSERT or UPDATE, keyed on column 0's value. Each of Load and Save opens its own
 * connection from m_connStr and closes it afterwards. Save and Add do nothing until Load has
 * filled m_table.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Text;
using System.Windows.Forms;

namespace CalbeNix
{
    /// <summary>
    /// Edits one table of the order database in a grid (Form6 to Form10 name the table). The first
    /// column is the table's AutoNumber key: the database fills it, and changes and deletes are keyed
    /// on its value as read.
    /// </summary>
    public class FormTableEditor : Form
    {
        /// <summary>
        /// Built once in the constructor and opened afresh by Load and by Save.
        /// </summary>
        private string m_connStr;
        private string m_strTable;
        /// <summary>
        /// Null until Load succeeds. Its row states (Added, Modified, Deleted) are what tells Save
        /// what to send.
        /// </summary>
        private DataTable m_table;

        public FormTableEditor(string orderDbPath, string strTable, string strCaption)
        {
            InitializeComponent();
            m_connStr = "Provider=Microsoft.Jet.OLEDB.4.0;Jet OLEDB:Database Password=<db-password>;Data Source=" + orderDbPath;
            m_strTable = strTable;
            Text = strCaption;
        }

        private void FormTableEditor_Load(object sender, EventArgs e)
        {
            OleDbConnection conn = new OleDbConnection(m_connStr);
            try
            {
                conn.Open();
                m_table = tblRead(conn);
                dataGridView1.DataSource = m_table;
                // The key is filled by the database, so it is not editable here. Inserted rows get
                // their key from the read-back in vSaveRow.
                dataGridView1.Columns[0].ReadOnly = true;
            }
            catch (OleDbException ex)
            {
                // If the read fails, m_table stays null, the grid shows nothing, and Save and Add
                // Row do nothing.
                MessageBox.Show("Database error: " + ex.Message, Text);
            }
            finally
            {
                conn.Close();
            }
        }

        // Each column takes the type of the values it holds (text where it holds none or several
        // types), so numbers, prices and Yes/No cells edit as such.
        private DataTable tblRead(OleDbConnection conn)
        {
            OleDbCommand cmd = new OleDbCommand("SELECT * FROM [" + m_strTable + "]", conn);
            OleDbDataReader reader = cmd.ExecuteReader();
            List<object[]> rows = new List<object[]>();
            // Each entry stays null until its column shows a non-null value.
            Type[] types = new Type[reader.FieldCount];
            DataTable table = new DataTable(m_strTable);
            try
            {
                while (reader.Read())
                {
                    object[] values = new object[reader.FieldCount];
                    for (int i = 0; i < values.Length; i++)
                    {
                        values[i] = reader.GetValue(i);
                        if (values[i] != DBNull.Value)
                        {
                            // Worked case: values 3 then 5 keep Int32, but 3 then "x" give object,
                            // and object then stays, since no value's type equals it. A column
                            // holding only DBNull keeps null and becomes string at the column step
                            // below.
                            types[i] = types[i] == null || types[i] == values[i].GetType() ? values[i].GetType() : typeof(object);
                        }
                    }
                    rows.Add(values);
                }
                for (int i = 0; i < types.Length; i++)
                {
                    // Columns keep the reader's order and names, so column 0 is the table's first
                    // field, which Save treats as the key.
                    table.Columns.Add(reader.GetName(i), types[i] ?? typeof(string));
                }
            }
            finally
            {
                reader.Close();
            }
            // Rows are added only after every column exists, because the types are known only once
            // all rows have been read.
            foreach (object[] values in rows)
            {
                table.Rows.Add(values);
            }
            // Marks every loaded row Unchanged, so Save sends only later edits.
            table.AcceptChanges();
            return table;
        }

        private void buttonSave_Click(object sender, EventArgs e)
        {
            if (m_table == null)
            {
                return;
            }
            dataGridView1.EndEdit();
            // Both calls push a cell or row still being edited into m_table, so its row state is
            // up to date before the loop checks it.
            BindingContext[m_table].EndCurrentEdit();

            // A row the database refuses stays in the grid as it is, marked with the error, and
            // goes again with the next Save.
            StringBuilder sbErrors = new StringBuilder();
            OleDbConnection conn = new OleDbConnection(m_connStr);
            try
            {
                conn.Open();
                DataRow[] rows = new DataRow[m_table.Rows.Count];
                // Works from a copy because accepting a deleted row removes it from m_table.Rows,
                // which would break a loop over the live collection.
                m_table.Rows.CopyTo(rows, 0);
                foreach (DataRow row in rows)
                {
                    if (row.RowState == DataRowState.Unchanged)
                    {
                        continue;
                    }
                    string strRow = strRowName(row);
                    try
                    {
                        vSaveRow(conn, row);
                    }
                    catch (OleDbException ex)
                    {
                        if (row.RowState == DataRowState.Deleted)
                        {
                            // Restores the deleted row to its loaded state so it shows again in
                            // the grid, carrying the error.
                            row.RejectChanges();
                        }
                        // The grid shows this on the row. vSaveRow clears it once that row is
                        // later saved.
                        row.RowError = ex.Message;
                        sbErrors.AppendLine(strRow + ": " + ex.Message);
                    }
                }
            }
            catch (OleDbException ex)
            {
                // Reached when the connection cannot be opened; no row is sent.
                sbErrors.AppendLine(ex.Message);
            }
            finally
            {
                conn.Close();
            }
            if (sbErrors.Length > 0)
            {
                MessageBox.Show("Not saved:\r\n" + sbErrors.ToString(), Text);
            }
        }

        private void vSaveRow(OleDbConnection conn, DataRow row)
        {
            // Column 0's name, bracketed, is the key in every WHERE clause.
            string strKey = "[" + m_table.Columns[0].ColumnName + "]";
            OleDbCommand cmd = new OleDbCommand("", conn);
            if (row.RowState == DataRowState.Deleted)
            {
                cmd.CommandText = "DELETE FROM [" + m_strTable + "] WHERE " + strKey + " = ?";
                // A deleted row has only its Original version, so the key is read from it.
                cmd.Parameters.AddWithValue("@ID", row[0, DataRowVersion.Original]);
                cmd.ExecuteNonQuery();
                // Accepting a deleted row removes it from m_table.
                row.AcceptChanges();
                return;
            }

            string strCols = "";
            string strMarks = "";
            // Starts at 1 so the key is never written.
            for (int i = 1; i < m_table.Columns.Count; i++)
            {
                // A new row leaves out the cells left empty, other than the name, so that the
                // database's defaults fill them.
                if (row.RowState == DataRowState.Added && i > 1 && row[i] == DBNull.Value)
                {
                    continue;
                }
                string strCol = "[" + m_table.Columns[i].ColumnName + "]";
                strCols += (strCols == "" ? "" : ", ") + strCol + (row.RowState == DataRowState.Added ? "" : " = ?");
                strMarks += (strMarks == "" ? "?" : ", ?");
                // OleDb binds "?" by position, so parameters are added in the same order the
                // columns are listed. Worked case for columns ID, Name, Price: an insert gives
                // "[Name], [Price]" with "?, ?", and an update gives "[Name] = ?, [Price] = ?".
                cmd.Parameters.AddWithValue("@" + m_table.Columns[i].ColumnName, row[i]);
            }
            if (row.RowState == DataRowState.Added)
            {
                cmd.CommandText = "INSERT INTO [" + m_strTable + "] (" + strCols + ") VALUES (" + strMarks + ")";
                cmd.ExecuteNonQuery();

                // The row as stored: its new key and the defaults.
                object id = new OleDbCommand("SELECT @@Identity", conn).ExecuteScalar();
                OleDbCommand cmdRead = new OleDbCommand("SELECT * FROM [" + m_strTable + "] WHERE " + strKey + " = ?", conn);
                cmdRead.Parameters.AddWithValue("@ID", id);
                OleDbDataReader reader = cmdRead.ExecuteReader();
                try
                {
                    if (reader.Read())
                    {
                        for (int i = 0; i < reader.FieldCount; i++)
                        {
                            // Overwrites the row's cells with what the database stored, including
                            // the new key and defaults.
                            row[i] = reader.GetValue(i);
                        }
                    }
                }
                finally
                {
                    reader.Close();
                }
            }
            else
            {
                cmd.CommandText = "UPDATE [" + m_strTable + "] SET " + strCols + " WHERE " + strKey + " = ?";
                // The key parameter is added last to match the WHERE clause's "?", which comes
                // after those in SET.
                cmd.Parameters.AddWithValue("@ID", row[0, DataRowVersion.Original]);
                cmd.ExecuteNonQuery();
            }
            row.RowError = "";
            // Leaves the row Unchanged, so the next Save skips it.
            row.AcceptChanges();
        }

        // "CategoryID 3 (Entrees)", or "New row (name)" for a row not yet in the database.
        private string strRowName(DataRow row)
        {
            // A deleted row can only be read through its Original version.
            DataRowVersion version = row.RowState == DataRowState.Deleted ? DataRowVersion.Original : DataRowVersion.Current;
            string strName = row[1, version].ToString();
            // Worked case: key column CategoryID, key 3, name "Entrees" gives "CategoryID 3
            // (Entrees)"; an empty name gives just "CategoryID 3".
            string strRow = row.RowState == DataRowState.Added ? "New row" : m_table.Columns[0].ColumnName + " " + row[0, version].ToString();
            return strName == "" ? strRow : strRow + " (" + strName + ")";
        }

        // New rows come from this button, not from the grid's own last row: Mono's grid, adding a
        // row there, drops or doubles rows being typed.
        private void buttonAdd_Click(object sender, EventArgs e)
        {
            if (m_table != null)
            {
                // The new row starts Added, with DBNull in cells that have no column default, and
                // is sent as an INSERT on the next Save.
                m_table.Rows.Add(m_table.NewRow());
            }
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void InitializeComponent()
        {
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.panelButtons = new System.Windows.Forms.Panel();
            this.buttonAdd = new System.Windows.Forms.Button();
            this.buttonSave = new System.Windows.Forms.Button();
            this.buttonClose = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.panelButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView1.Location = new System.Drawing.Point(0, 0);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.Size = new System.Drawing.Size(784, 421);
            this.dataGridView1.TabIndex = 0;
            // 
            // panelButtons
            // 
            this.panelButtons.Controls.Add(this.buttonAdd);
            this.panelButtons.Controls.Add(this.buttonSave);
            this.panelButtons.Controls.Add(this.buttonClose);
            this.panelButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelButtons.Location = new System.Drawing.Point(0, 421);
            this.panelButtons.Name = "panelButtons";
            this.panelButtons.Size = new System.Drawing.Size(784, 40);
            this.panelButtons.TabIndex = 1;
            // 
            // buttonAdd
            // 
            this.buttonAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonAdd.Location = new System.Drawing.Point(535, 8);
            this.buttonAdd.Name = "buttonAdd";
            this.buttonAdd.Size = new System.Drawing.Size(75, 25);
            this.buttonAdd.TabIndex = 0;
            this.buttonAdd.Text = "Add Row";
            this.buttonAdd.UseVisualStyleBackColor = true;
            this.buttonAdd.Click += new System.EventHandler(this.buttonAdd_Click);
            // 
            // buttonSave
            // 
            this.buttonSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonSave.Location = new System.Drawing.Point(616, 8);
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.Size = new System.Drawing.Size(75, 25);
            this.buttonSave.TabIndex = 1;
            this.buttonSave.Text = "Save";
            this.buttonSave.UseVisualStyleBackColor = true;
            this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
            // 
            // buttonClose
            // 
            this.buttonClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonClose.Location = new System.Drawing.Point(697, 8);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(75, 25);
            this.buttonClose.TabIndex = 2;
            this.buttonClose.Text = "Close";
            this.buttonClose.UseVisualStyleBackColor = true;
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            // 
            // FormTableEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonClose;
            this.ClientSize = new System.Drawing.Size(784, 461);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.panelButtons);
            this.Name = "FormTableEditor";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.FormTableEditor_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.panelButtons.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.Panel panelButtons;
        private System.Windows.Forms.Button buttonAdd;
        private System.Windows.Forms.Button buttonSave;
        private System.Windows.Forms.Button buttonClose;
    }
}
