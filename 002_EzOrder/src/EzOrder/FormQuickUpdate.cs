/*
 * Lets a server tick orders as paid and writes those ticks to the Orders table. The grid is bound
 * to the main tab's shared tblServerOrderListGrid, so ticks go straight into its DataRows.
 * vBuildServerOrderListTblStyle must run before the form is shown, because it creates the table's
 * columns and the single grid style the Update handler looks up. Update walks every row, sends one
 * UPDATE per ticked row on one connection, then closes the form even after a database error.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Windows.Forms;

namespace EzOrder
{
    /// <summary>
    /// Shown at a server's logout: today's unpaid orders of that server (the main tab's
    /// tblServerOrderListGrid). Ticking Paid and pressing Update marks those orders paid.
    /// </summary>
    public class FormQuickUpdate : Form
    {
        public FormMainTab m_ptMainTab;
        /// <summary>
        /// Only shown in the label; the form does not count rows itself.
        /// </summary>
        public int m_iUnpayCount;
        public string m_connStr;

        private Label labelUnpaid;
        private DataGrid dataGridServerOrder;
        private Button buttonUpdate;
        private Button buttonClose;

        public FormQuickUpdate()
        {
            labelUnpaid = new Label();
            dataGridServerOrder = new DataGrid();
            buttonUpdate = new Button();
            buttonClose = new Button();

            labelUnpaid.Location = new Point(12, 9);
            labelUnpaid.Size = new Size(560, 24);
            labelUnpaid.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold);
            dataGridServerOrder.Location = new Point(12, 40);
            dataGridServerOrder.Size = new Size(760, 360);
            dataGridServerOrder.CaptionVisible = false;
            buttonUpdate.Location = new Point(560, 410);
            buttonUpdate.Size = new Size(100, 40);
            buttonUpdate.Text = "Update";
            buttonUpdate.Click += new EventHandler(buttonUpdate_Click);
            buttonClose.Location = new Point(672, 410);
            buttonClose.Size = new Size(100, 40);
            buttonClose.Text = "Close";
            buttonClose.DialogResult = DialogResult.OK;

            ClientSize = new Size(784, 462);
            Controls.Add(labelUnpaid);
            Controls.Add(dataGridServerOrder);
            Controls.Add(buttonUpdate);
            Controls.Add(buttonClose);
            AcceptButton = buttonClose;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Unpaid Orders";
            Load += new EventHandler(FormQuickUpdate_Load);
        }

        /// <summary>
        /// Gives the main tab's server order table the columns iBuildServerOrderListFromDB fills.
        /// </summary>
        public void vBuildServerOrderListTblStyle()
        {
            DataTable tbl = m_ptMainTab.tblServerOrderListGrid;
            // TableName must match the style's MappingName, or the grid ignores the style and
            // shows default columns.
            tbl.TableName = "tServerOrderList";
            string[] columns = { "No", "ID", "Paid", "PayType", "OrderFor", "Total", "Tip", "Server", "Time", "Comment" };
            DataGridTableStyle TableStyle = new DataGridTableStyle();
            TableStyle.MappingName = "tServerOrderList";
            foreach (string strColumn in columns)
            {
                // Paid is typed bool so the grid shows a check box and the Update handler can cast
                // it; ID stays a string and is converted there.
                tbl.Columns.Add(strColumn, strColumn == "Paid" ? typeof(bool) : typeof(string));
                DataGridColumnStyle columnStyle;
                if (strColumn == "Paid")
                {
                    DataGridBoolColumn boolColumn = new DataGridBoolColumn();
                    // Without a null state the check box toggles only between true and false.
                    boolColumn.AllowNull = false;
                    columnStyle = boolColumn;
                }
                else
                {
                    columnStyle = new DataGridTextBoxColumn();
                    // Only Paid stays editable.
                    columnStyle.ReadOnly = true;
                }
                columnStyle.HeaderText = strColumn;
                columnStyle.MappingName = strColumn;
                columnStyle.Width = (strColumn == "Time" || strColumn == "Comment") ? 140 : 60;
                TableStyle.GridColumnStyles.Add(columnStyle);
            }
            // The Update handler reaches this style as TableStyles[0], so the grid keeps exactly
            // this one.
            dataGridServerOrder.TableStyles.Clear();
            dataGridServerOrder.TableStyles.Add(TableStyle);
        }

        private void FormQuickUpdate_Load(object sender, EventArgs e)
        {
            labelUnpaid.Text = "Unpaid orders today: " + m_iUnpayCount.ToString();
            dataGridServerOrder.DataSource = m_ptMainTab.tblServerOrderListGrid;
        }

        private void buttonUpdate_Click(object sender, EventArgs e)
        {
            // Commits a check box change still pending in the current row; without it the last
            // tick may not yet be in the DataRow the loop reads.
            dataGridServerOrder.EndEdit(dataGridServerOrder.TableStyles[0].GridColumnStyles["Paid"], dataGridServerOrder.CurrentRowIndex, false);
            OleDbConnection connection = new OleDbConnection(m_connStr);
            try
            {
                connection.Open();
                foreach (DataRow row in m_ptMainTab.tblServerOrderListGrid.Rows)
                {
                    if ((bool)row["Paid"])
                    {
                        // OleDb parameters are positional, so the two values must be added in the
                        // order of the ? marks; their names are not matched.
                        OleDbCommand command = new OleDbCommand("UPDATE Orders SET Paid=? WHERE OrderID=?", connection);
                        command.Parameters.AddWithValue("@Paid", true);
                        command.Parameters.AddWithValue("@OrderID", Convert.ToInt32(row["ID"]));
                        command.ExecuteNonQuery();
                    }
                }
            }
            catch (OleDbException ex)
            {
                // Only OleDbException is caught; updates that ran before the error stay in the
                // database, since no transaction wraps the loop.
                Form1.vAddLogRecord("FormQuickUpdate: " + ex.Message);
                MessageBox.Show(ex.Message);
            }
            finally
            {
                connection.Close();
            }
            // Closes whether or not every update succeeded.
            Close();
        }
    }
}
