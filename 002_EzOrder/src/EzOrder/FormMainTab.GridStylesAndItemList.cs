/*
 * Builds the column layouts of the form's DataGrids and fills the item list from the Items table
 * of the order database. Each vBuild…TblStyle method creates a DataTable field and registers a
 * matching DataGridTableStyle on its grid, so a table bound later picks up those headers and
 * widths. Clicking a category row empties tItemList, reloads it for that category, then rebuilds
 * the item view and touch buttons; clicking an item row copies its name, price and ID into the
 * entry controls. The database readers share one rule for reading fields by position, and each
 * opens its own connection only while the static m_bOneDBConnOpened flag is false. bIsCombItem
 * turns an item's combo list into a display comment.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Drawing.Printing;
using System.IO.Ports;
using System.Management;
using System.Net.Sockets;
using System.Timers;
using System.Windows.Forms;
using System.Linq;

namespace EzOrder {
    /// <summary>
    /// Summary description for FormMainTab.
    /// </summary>
    public partial class FormMainTab : System.Windows.Forms.Form {
        #region Touch Button Style Method
        /// <summary>
        /// Creates tblItemListGrid with five columns and a style named tItemList for dataGridItem.
        /// The loop walks the table's columns in the order they were added, so the style's columns
        /// come out as Name, Price, ID, Spicy, Image; dataGridItem_Click depends on that order when
        /// it reads indices 0 to 2. vClearItemListDataGrid and vBuildItemListFromDB both use the
        /// table created here.
        /// </summary>
        private void vBuildItemListTblStyle()
        {
            tblItemListGrid = new DataTable("tItemList");
            tblItemListGrid.Columns.Add("Name", typeof(string));
            tblItemListGrid.Columns.Add("Price", typeof(string));
            tblItemListGrid.Columns.Add("ID", typeof(string));
            tblItemListGrid.Columns.Add("Spicy", typeof(Boolean));
            tblItemListGrid.Columns.Add("Image", typeof(string));

            // A DataGrid applies a table style only to a bound DataTable whose TableName equals
            // the style's MappingName, so this must stay equal to the table name above.
            DataGridTableStyle TableStyle = new DataGridTableStyle();
            TableStyle.AlternatingBackColor = System.Drawing.Color.LightYellow;
            TableStyle.MappingName = "tItemList";

            DataGridTextBoxColumn TextColumn = null;
            DataGridBoolColumn BoolColumn = null;

            for (int i = 0; i < tblItemListGrid.Columns.Count; ++i)
            {
                string columnName = tblItemListGrid.Columns[i].ColumnName;

                if (columnName.Equals("Spicy"))
                {
                    // AllowNull false makes the check box two-state, true or false, without the
                    // indeterminate null state.
                    BoolColumn = new DataGridBoolColumn();
                    BoolColumn.HeaderText = "Spicy";
                    BoolColumn.MappingName = columnName;
                    BoolColumn.TrueValue = true;
                    BoolColumn.FalseValue = false;
                    BoolColumn.AllowNull = false;
                    BoolColumn.Width = 50;
                    TableStyle.GridColumnStyles.Add(BoolColumn);

                }
                else if (columnName.Equals("ID"))
                {
                    TextColumn = new DataGridTextBoxColumn();
                    TextColumn.HeaderText = "ID";
                    TextColumn.MappingName = columnName;
                    TextColumn.Width = 50;
                    TableStyle.GridColumnStyles.Add(TextColumn);

                }
                else if (columnName.Equals("Price"))
                {
                    TextColumn = new DataGridTextBoxColumn();
                    TextColumn.HeaderText = "Price";
                    TextColumn.MappingName = columnName;
                    TextColumn.Width = 50;
                    TableStyle.GridColumnStyles.Add(TextColumn);

                }
                else if (columnName.Equals("Name"))
                {
                    TextColumn = new DataGridTextBoxColumn();
                    TextColumn.HeaderText = "Name";
                    TextColumn.MappingName = columnName;
                    TextColumn.Width = 200;
                    TableStyle.GridColumnStyles.Add(TextColumn);

                }
                else if (columnName.Equals("Image"))
                {
                    TextColumn = new DataGridTextBoxColumn();
                    TextColumn.HeaderText = "Image";
                    TextColumn.MappingName = columnName;
                    // A width of zero keeps the image path in each row while the column takes no
                    // visible space in the grid.
                    TextColumn.Width = 0;
                    TableStyle.GridColumnStyles.Add(TextColumn);

                }
            }
            // Registering the style only sets the layout; the table is bound later, when
            // vBuildItemListFromDB sets dataGridItem.DataSource.
            dataGridItem.TableStyles.Add(TableStyle);

        }

        /// <summary>
        /// Same pattern for the caller ID grid: four text columns shown in table order as Time,
        /// Phone #, Name and Notes. Only Notes is left editable; the other three are read-only.
        /// </summary>
        private void vBuildCallIDTblStyle()
        {
            tblCallIDGrid = new DataTable("tCallID");
            tblCallIDGrid.Columns.Add("Time", typeof(string));
            tblCallIDGrid.Columns.Add("PhoneNum", typeof(string));
            tblCallIDGrid.Columns.Add("Name", typeof(string));
            tblCallIDGrid.Columns.Add("Notes", typeof(string));

            DataGridTableStyle TableStyle = new DataGridTableStyle();
            TableStyle.AlternatingBackColor = System.Drawing.Color.LightYellow;
            TableStyle.MappingName = "tCallID";

            DataGridTextBoxColumn TextColumn = null;
            for (int i = 0; i < tblCallIDGrid.Columns.Count; ++i)
            {
                string columnName = tblCallIDGrid.Columns[i].ColumnName;
                if (columnName.Equals("Time"))
                {
                    TextColumn = new DataGridTextBoxColumn();
                    TextColumn.HeaderText = "Time";
                    TextColumn.MappingName = columnName;
                    TextColumn.Width = 100;
                    TextColumn.ReadOnly = true;
                    TableStyle.GridColumnStyles.Add(TextColumn);
                }
                else if (columnName.Equals("PhoneNum"))
                {
                    TextColumn = new DataGridTextBoxColumn();
                    TextColumn.HeaderText = "Phone #";
                    TextColumn.MappingName = columnName;
                    TextColumn.Width = 200;
                    TextColumn.ReadOnly = true;
                    TableStyle.GridColumnStyles.Add(TextColumn);
                }
                else if (columnName.Equals("Name"))
                {
                    TextColumn = new DataGridTextBoxColumn();
                    TextColumn.HeaderText = "Name";
                    TextColumn.MappingName = columnName;
                    TextColumn.Width = 250;
                    TextColumn.ReadOnly = true;
                    TableStyle.GridColumnStyles.Add(TextColumn);
                }
                else if (columnName.Equals("Notes"))
                {
                    TextColumn = new DataGridTextBoxColumn();
                    TextColumn.HeaderText = "Notes";
                    TextColumn.MappingName = columnName;
                    TextColumn.Width = 250;
                    TextColumn.ReadOnly = false;
                    TableStyle.GridColumnStyles.Add(TextColumn);
                }
            }
            dataGridCallID.TableStyles.Add(TableStyle);

        }

        /// <summary>
        /// Layout for the current order grid: a Select check box headed On, then #, Item, Qty,
        /// Price and Comment. Select is the only column a user can change, since every text column
        /// is set read-only.
        /// </summary>
        private void vBuildCurrentOrderTblStyle()
        {
            tblCurrentOrderGrid = new DataTable("tCurrentOrder");
            tblCurrentOrderGrid.Columns.Add("Select", typeof(Boolean));
            tblCurrentOrderGrid.Columns.Add("No", typeof(string));
            tblCurrentOrderGrid.Columns.Add("Item", typeof(string));
            tblCurrentOrderGrid.Columns.Add("Qty", typeof(string));
            tblCurrentOrderGrid.Columns.Add("Price", typeof(string));
            tblCurrentOrderGrid.Columns.Add("Comment", typeof(string));

            DataGridTableStyle TableStyle = new DataGridTableStyle();
            TableStyle.AlternatingBackColor = System.Drawing.Color.LightYellow;
            TableStyle.MappingName = "tCurrentOrder";

            DataGridTextBoxColumn TextColumn = null;
            DataGridBoolColumn BoolColumn = null;

            for (int i = 0; i < tblCurrentOrderGrid.Columns.Count; ++i)
            {
                string columnName = tblCurrentOrderGrid.Columns[i].ColumnName;

                if (columnName.Equals("Select"))
                {
                    BoolColumn = new DataGridBoolColumn();
                    BoolColumn.HeaderText = "On";
                    BoolColumn.MappingName = columnName;
                    BoolColumn.TrueValue = true;
                    BoolColumn.FalseValue = false;
                    BoolColumn.AllowNull = false;
                    BoolColumn.Width = 25;
                    TableStyle.GridColumnStyles.Add(BoolColumn);

                }
                else if (columnName.Equals("No"))
                {
                    // The # column uses DataGridOrderColoredTextBoxColumn instead of the plain
                    // text column; it is held in the DataGridTextBoxColumn variable, so it must
                    // derive from that type.
                    TextColumn = new DataGridOrderColoredTextBoxColumn();
                    TextColumn.HeaderText = "#";
                    TextColumn.MappingName = columnName;
                    TextColumn.Width = 25;
                    TextColumn.ReadOnly = true;
                    TableStyle.GridColumnStyles.Add(TextColumn);

                }
                else if (columnName.Equals("Item"))
                {
                    TextColumn = new DataGridTextBoxColumn();
                    TextColumn.HeaderText = "Item";
                    TextColumn.MappingName = columnName;
                    TextColumn.Width = 200;
                    TextColumn.ReadOnly = true;
                    TableStyle.GridColumnStyles.Add(TextColumn);

                }
                if (columnName.Equals("Qty"))
                {
                    TextColumn = new DataGridTextBoxColumn();
                    TextColumn.HeaderText = "Qty";
                    TextColumn.MappingName = columnName;
                    TextColumn.Width = 50;
                    TextColumn.ReadOnly = true;
                    TableStyle.GridColumnStyles.Add(TextColumn);
                }
                else if (columnName.Equals("Price"))
                {
                    TextColumn = new DataGridTextBoxColumn();
                    TextColumn.HeaderText = "Price";
                    TextColumn.MappingName = columnName;
                    TextColumn.Width = 50;
                    TextColumn.ReadOnly = true;
                    TableStyle.GridColumnStyles.Add(TextColumn);

                }
                else if (columnName.Equals("Comment"))
                {
                    TextColumn = new DataGridTextBoxColumn();
                    TextColumn.HeaderText = "Comment";
                    TextColumn.MappingName = columnName;
                    TextColumn.Width = 100;
                    TextColumn.ReadOnly = true;
                    TableStyle.GridColumnStyles.Add(TextColumn);
                }
            }
            dataGridCurrentOrder.TableStyles.Add(TableStyle);

        }

        /// <summary>
        /// Layout for the order detail grid, with the same column names as the current order table
        /// but a Void check box first and wider columns. Void and Comment can be edited: Comment
        /// never has ReadOnly set, so it keeps the default of false.
        /// </summary>
        private void vBuildOrderDetailTblStyle()
        {
            tblOrderDetailGrid = new DataTable("tOrderDetail");
            tblOrderDetailGrid.Columns.Add("Void", typeof(Boolean));
            tblOrderDetailGrid.Columns.Add("No", typeof(string));
            tblOrderDetailGrid.Columns.Add("Item", typeof(string));
            tblOrderDetailGrid.Columns.Add("Qty", typeof(string));
            tblOrderDetailGrid.Columns.Add("Price", typeof(string));
            tblOrderDetailGrid.Columns.Add("Comment", typeof(string));

            DataGridTableStyle TableStyle = new DataGridTableStyle();
            TableStyle.AlternatingBackColor = System.Drawing.Color.LightYellow;
            TableStyle.MappingName = "tOrderDetail";

            DataGridTextBoxColumn TextColumn = null;
            DataGridBoolColumn BoolColumn = null;

            for (int i = 0; i < tblOrderDetailGrid.Columns.Count; ++i)
            {
                string columnName = tblOrderDetailGrid.Columns[i].ColumnName;

                if (columnName.Equals("Void"))
                {
                    BoolColumn = new DataGridBoolColumn();
                    BoolColumn.HeaderText = "Void";
                    BoolColumn.MappingName = columnName;
                    BoolColumn.TrueValue = true;
                    BoolColumn.FalseValue = false;
                    BoolColumn.AllowNull = false;
                    BoolColumn.Width = 90;
                    TableStyle.GridColumnStyles.Add(BoolColumn);

                }
                else if (columnName.Equals("No"))
                {
                    TextColumn = new DataGridTextBoxColumn();
                    TextColumn.HeaderText = "#";
                    TextColumn.MappingName = columnName;
                    TextColumn.Width = 40;
                    TextColumn.ReadOnly = true;
                    TableStyle.GridColumnStyles.Add(TextColumn);

                }
                else if (columnName.Equals("Item"))
                {
                    TextColumn = new DataGridTextBoxColumn();
                    TextColumn.HeaderText = "Item";
                    TextColumn.MappingName = columnName;
                    TextColumn.Width = 200;
                    TextColumn.ReadOnly = true;
                    TableStyle.GridColumnStyles.Add(TextColumn);

                }
                if (columnName.Equals("Qty"))
                {
                    TextColumn = new DataGridTextBoxColumn();
                    TextColumn.HeaderText = "Qty";
                    TextColumn.MappingName = columnName;
                    TextColumn.Width = 60;
                    TextColumn.ReadOnly = true;
                    TableStyle.GridColumnStyles.Add(TextColumn);
                }
                else if (columnName.Equals("Price"))
                {
                    TextColumn = new DataGridTextBoxColumn();
                    TextColumn.HeaderText = "Price";
                    TextColumn.MappingName = columnName;
                    TextColumn.Width = 85;
                    TextColumn.ReadOnly = true;
                    TableStyle.GridColumnStyles.Add(TextColumn);

                }
                else if (columnName.Equals("Comment"))
                {
                    TextColumn = new DataGridTextBoxColumn();
                    TextColumn.HeaderText = "Comment";
                    TextColumn.MappingName = columnName;
                    TextColumn.Width = 500;
                    TableStyle.GridColumnStyles.Add(TextColumn);
                }
            }
            dataGridOrderDetail.TableStyles.Add(TableStyle);

        }



        /// <summary>
        /// Layout for the order list grid with twelve columns; the style columns follow the table's
        /// order, so # comes first and Online Order Info last. Tip is the only editable text
        /// column.
        /// </summary>
        private void vBuildOrderListTblStyle()
        {
            tblOrderListGrid = new DataTable("tOrderList");
            tblOrderListGrid.Columns.Add("No", typeof(string));
            tblOrderListGrid.Columns.Add("Paid", typeof(Boolean));
            tblOrderListGrid.Columns.Add("PayType", typeof(string));
            tblOrderListGrid.Columns.Add("Total", typeof(string));
            tblOrderListGrid.Columns.Add("OrderFor", typeof(string));
            tblOrderListGrid.Columns.Add("ID", typeof(string));
            tblOrderListGrid.Columns.Add("Server", typeof(string));
            tblOrderListGrid.Columns.Add("Tip", typeof(string));
            tblOrderListGrid.Columns.Add("Time", typeof(string));
            tblOrderListGrid.Columns.Add("Comment", typeof(string));
            tblOrderListGrid.Columns.Add("SplitInfo", typeof(string));
            tblOrderListGrid.Columns.Add("OnlineOrderInfo", typeof(string));

            DataGridTableStyle TableStyle = new DataGridTableStyle();
            TableStyle.AlternatingBackColor = System.Drawing.Color.LightYellow;
            TableStyle.MappingName = "tOrderList";
            DataGridTextBoxColumn TextColumn = null;
            DataGridBoolColumn BoolColumn = null;

            for (int i = 0; i < tblOrderListGrid.Columns.Count; ++i)
            {
                string columnName = tblOrderListGrid.Columns[i].ColumnName;

                if (columnName.Equals("No"))
                {
                    TextColumn = new DataGridTextBoxColumn();
                    TextColumn.HeaderText = "#";
                    TextColumn.MappingName = columnName;
                    TextColumn.Width = 50;
                    TextColumn.ReadOnly = true;
                    TableStyle.GridColumnStyles.Add(TextColumn);

                }
                if (columnName.Equals("Paid"))
                {
                    BoolColumn = new DataGridBoolColumn();
                    BoolColumn.HeaderText = "Paid";
                    BoolColumn.MappingName = columnName;
                    BoolColumn.TrueValue = true;
                    BoolColumn.FalseValue = false;
                    BoolColumn.AllowNull = false;
                    // Paid is shown as a check box that the grid will not let the user toggle.
                    BoolColumn.ReadOnly=true;
                    BoolColumn.Width = 80;
                    TableStyle.GridColumnStyles.Add(BoolColumn);

                }

                else if (columnName.Equals("ID"))
                {
                    TextColumn = new DataGridTextBoxColumn();
                    TextColumn.HeaderText = "Order #";
                    TextColumn.MappingName = columnName;
                    TextColumn.Width = 125;
                    TextColumn.ReadOnly = true;
                    TableStyle.GridColumnStyles.Add(TextColumn);

                }
                else if (columnName.Equals("OrderFor"))
                {
                    TextColumn = new DataGridTextBoxColumn();
                    TextColumn.HeaderText = "Order For";
                    TextColumn.MappingName = columnName;
                    TextColumn.Width = 250;
                    TextColumn.ReadOnly = true;
                    TableStyle.GridColumnStyles.Add(TextColumn);

                }
                else if (columnName.Equals("Total"))
                {
                    TextColumn = new DataGridTextBoxColumn();
                    TextColumn.HeaderText = "Total";
                    TextColumn.MappingName = columnName;
                    TextColumn.Width = 100;
                    TextColumn.ReadOnly = true;
                    TableStyle.GridColumnStyles.Add(TextColumn);

                }
                else if (columnName.Equals("Tip"))
                {
                    TextColumn = new DataGridTextBoxColumn();
                    TextColumn.HeaderText = "Tip";
                    TextColumn.MappingName = columnName;
                    TextColumn.Width = 100;
                    TextColumn.ReadOnly = false;
                    // The handler is attached to the column's TextBox, the single edit control the
                    // DataGrid places over whichever Tip cell is being edited, so a double-click
                    // inside that edit box raises TipTextBoxDoubleClickHandler2.
                    TextColumn.TextBox.DoubleClick += new
                        System.EventHandler(TipTextBoxDoubleClickHandler2);
                    TableStyle.GridColumnStyles.Add(TextColumn);
                }
                else if (columnName.Equals("Server"))
                {
                    TextColumn = new DataGridTextBoxColumn();
                    TextColumn.HeaderText = "Server";
                    TextColumn.MappingName = columnName;
                    TextColumn.Width = 125;
                    TextColumn.ReadOnly = true;
                    TableStyle.GridColumnStyles.Add(TextColumn);
                }
                else if (columnName.Equals("Time"))
                {
                    // Time, Comment and SplitInfo use DataGridColoredTextBoxColumn; like the #
                    // column of the current order grid, it must derive from DataGridTextBoxColumn
                    // to be held in TextColumn.
                    TextColumn = new DataGridColoredTextBoxColumn();
                    TextColumn.HeaderText = "Date/Time";
                    TextColumn.MappingName = columnName;
                    TextColumn.Width = 200;
                    TextColumn.ReadOnly = true;
                    TableStyle.GridColumnStyles.Add(TextColumn);

                }
                else if (columnName.Equals("Comment"))
                {
                    TextColumn = new DataGridColoredTextBoxColumn();
                    TextColumn.HeaderText = "Comment";
                    TextColumn.MappingName = columnName;
                    TextColumn.Width = 200;
                    TextColumn.ReadOnly = true;
                    TableStyle.GridColumnStyles.Add(TextColumn);

                }
                else if (columnName.Equals("SplitInfo"))
                {
                    TextColumn = new DataGridColoredTextBoxColumn();
                    // The grid only shows the SplitInfo string as stored; nothing here splits it
                    // into the four parts the header names.
                    TextColumn.HeaderText = "Split Info(Credit+Check+Cash+Other)";
                    TextColumn.MappingName = columnName;
                    TextColumn.Width = 400;
                    TextColumn.ReadOnly = true;
                    TableStyle.GridColumnStyles.Add(TextColumn);

                }
                else if (columnName.Equals("PayType"))
                {
                    TextColumn = new DataGridTextBoxColumn();
                    TextColumn.HeaderText = "Pay By";
                    TextColumn.MappingName = columnName;
                    TextColumn.Width = 125;
                    TextColumn.ReadOnly = true;
                    // As with Tip, the double-click handler hangs on the column's shared edit
                    // TextBox rather than on the grid.
                    TextColumn.TextBox.DoubleClick += new
                        System.EventHandler(PayTypeTextBoxDoubleClickHandler);
                    TableStyle.GridColumnStyles.Add(TextColumn);
                }

                else if (columnName.Equals("OnlineOrderInfo"))
                {
                    TextColumn = new DataGridTextBoxColumn();
                    TextColumn.HeaderText = "Online Order Info(Dbl Click for details)";
                    TextColumn.MappingName = columnName;
                    TextColumn.Width = 400;
                    TextColumn.ReadOnly = true;
                    TextColumn.TextBox.DoubleClick += new
                        System.EventHandler(OnlineOrderInfoTextBoxDoubleClickHandler);
                    TableStyle.GridColumnStyles.Add(TextColumn);


                }
            }
            
            dataGridOrderList.TableStyles.Add(TableStyle);            
            // Sorting is turned off, so clicking a column header leaves the rows in the table's
            // own order.
            dataGridOrderList.AllowSorting = false;
                    
        }

        #endregion
        #region Method

        /// <summary>
        /// Reads the category ID from column 1 of the row holding the current cell, shows it in
        /// LabelCategoryID, then empties the item table before reloading it, so rows of the
        /// previous category do not remain. Unlike dataGridItem_Click, it uses CurrentCell rather
        /// than a hit test.
        /// </summary>
        private void dataGridCategory_Click(object sender, System.EventArgs e) {
            int iSelectedRow = dataGridCategory.CurrentCell.RowNumber;
            string strGridCategoryID = dataGridCategory[iSelectedRow, 1].ToString();
            LabelCategoryID.Text = strGridCategoryID; //category id
            vClearItemListDataGrid();
            vBuildItemListFromDB(strGridCategoryID);
        
        }
        private void vClearItemListDataGrid()
        {
            // Clear runs only when there are rows; an empty table is left as is.
            if (tblItemListGrid.Rows.Count > 0)
            {
                tblItemListGrid.Clear();
            }
        }


        /// <summary>
        /// Loads the items of one category into _TemptblItemListGrid with the same query and field
        /// reading as vBuildItemListFromDB, but binds no grid, adds no menu-mode row and builds no
        /// buttons. The table is emptied first, so it holds only the latest category.
        /// _TemptblItemListGrid must already have Spicy, ID, Price, Name and Image columns, since
        /// every row sets them by name.
        /// </summary>
        public void vBuildTempItemListFromDB(string strCategory)
        {
            if (_TemptblItemListGrid.Rows.Count > 0)
            {
                _TemptblItemListGrid.Clear();
            }

            int iitemcount = 0;
            string strSQLCmd = "";

            // Sort option 0 orders items by ShortName; any other value orders by OrderingNum.
            // OleDb binds the ? placeholder by position, so only the order of the added parameter
            // matters, not its name.
            if (m_iItemSortOption == 0)
            {
                strSQLCmd = "SELECT * FROM Items WHERE  Status=Yes and CategoryID=? order by ShortName";
            }
            else
            {
                strSQLCmd = "SELECT * FROM Items WHERE  Status=Yes and CategoryID=? order by OrderingNum";
            }

            DataRow row;

            OleDbCommand itemComm = null;
            OleDbConnection itemConn = null;            

            // The connection and command are created only when the static m_bOneDBConnOpened flag
            // is false; the same flag guards every Open and Close below, so in that case this
            // method owns its connection from open to close.
            if (!FormMainTab.m_bOneDBConnOpened)
            {
                itemConn = new OleDbConnection(m_connStrOrderDB);
                itemComm = new OleDbCommand(strSQLCmd, itemConn);
                itemComm.Parameters.AddWithValue("@CategoryID", strCategory);
            }

            try
            {
                if (!FormMainTab.m_bOneDBConnOpened)
                {
                    itemConn.Open();
                }

                // The reader is closed after the loop, before the connection.
                OleDbDataReader itemReader = itemComm.ExecuteReader();
                while (itemReader.Read())
                {
                    bool bSpicyItem = false;
                    string strItemID = "";
                    string strItemName = "";
                    string strItemPrice = "";
                    string strImage = "";
                    // SELECT * returns the Items columns in table order, and the switch picks
                    // values by position: 0 is the ID, 1 the name, 4 the spicy flag, 5 the price
                    // and 9 the image. Other positions are skipped, so reordering the table's
                    // columns changes what lands in each grid field.
                    for (int iField = 0; iField < itemReader.FieldCount; iField++)
                    {
                        string strFieldName = itemReader.GetName(iField);
                        // ToString on a database null gives an empty string, so a missing value
                        // becomes "" rather than failing here.
                        string strFieldValue = itemReader.GetValue(iField).ToString();

                        switch (iField)
                        {
                            case 0:
                                strItemID = strFieldValue;
                                break;
                            case 1:
                                strItemName = strFieldValue;
                                break;
                            case 2:
                                // Inside the switch, continue moves on to the next field of the
                                // for loop, which here has the same effect as break.
                                continue;

                            case 3:
                                continue;

                            case 4:
                                // A Boolean field prints as True or False, so after upper-casing
                                // only a true value matches TRUE; an empty or any other text gives
                                // false.
                                strFieldValue = strFieldValue.ToUpper();
                                if (strFieldValue == "TRUE")
                                {
                                    bSpicyItem = true;
                                }
                                else
                                {
                                    bSpicyItem = false;
                                }
                                break;

                            case 5:
                                strItemPrice = strFieldValue;
                                break;
                            case 9:

                                strImage = strFieldValue;
                                break;

                            default:
                                continue;
                        }
                    }

                    // Each database row becomes one table row, with Spicy stored as a real Boolean
                    // for the check box column.
                    row = _TemptblItemListGrid.NewRow();
                    row["Spicy"] = bSpicyItem;
                    row["ID"] = strItemID;
                    row["Price"] = strItemPrice;
                    row["Name"] = strItemName;
                    row["Image"] = strImage;

                    _TemptblItemListGrid.Rows.Add(row);//now the items are loaded to grid before displaying
                    iitemcount++;
                }

                itemReader.Close();
                if (!FormMainTab.m_bOneDBConnOpened)
                {
                    itemConn.Close();
                }
            }

            catch (OleDbException oleExp)
            {
                // On an OleDbException the message is read but not shown, the per-call connection
                // is closed and the method returns, leaving any rows already added in the table.
                string strExpMsg = oleExp.Message;
                if (!FormMainTab.m_bOneDBConnOpened)
                {
                    itemConn.Close();
                }

                return;
            }
            // On the success path the connection was already closed inside the try;
            // OleDbConnection accepts a second Close without error.
            if (!FormMainTab.m_bOneDBConnOpened)
            {
                itemConn.Close();
            }
            
        }


        /// <summary>
        /// Fills tblItemListGrid for one category, binds it to dataGridItem and rebuilds the list
        /// view and item buttons. It does not clear the table itself; dataGridCategory_Click calls
        /// vClearItemListDataGrid first. Rows are read as in vBuildTempItemListFromDB, plus a
        /// trailing + row in menu mode.
        /// </summary>
        private void vBuildItemListFromDB(string strCategory)
        {
            
            int iitemcount = 0;
            string strSQLCmd = "";

            if (m_iItemSortOption == 0)
            {
                strSQLCmd = "SELECT * FROM Items WHERE  Status=Yes and CategoryID=? order by ShortName";
            }
            else
            {
                strSQLCmd = "SELECT * FROM Items WHERE  Status=Yes and CategoryID=? order by OrderingNum";
            }

            DataRow row;

            OleDbCommand itemComm = null;
            OleDbConnection itemConn = null;            

            if (!FormMainTab.m_bOneDBConnOpened)
            {
                itemConn = new OleDbConnection(m_connStrOrderDB);
                itemComm = new OleDbCommand(strSQLCmd, itemConn);
                itemComm.Parameters.AddWithValue("@CategoryID", strCategory);
            }
            string itemId = "";

            try
            {
                if (!FormMainTab.m_bOneDBConnOpened)
                {
                    itemConn.Open();
                }

                OleDbDataReader itemReader = itemComm.ExecuteReader();
                while (itemReader.Read())
                {
                    bool bSpicyItem = false;
                    string strItemID = "";
                    string strItemName = "";
                    string strItemPrice = "";
                    string strImage = "";
                    for (int iField = 0; iField < itemReader.FieldCount; iField++)
                    {
                        string strFieldName = itemReader.GetName(iField);
                        string strFieldValue = itemReader.GetValue(iField).ToString();

                        switch (iField)
                        {
                            case 0:
                                strItemID = strFieldValue;
                                itemId = strItemID;
                                break;
                            case 1:
                                strItemName = strFieldValue;
                                break;
                            case 2:
                                continue;

                            case 3:
                                continue;

                            case 4:
                                strFieldValue = strFieldValue.ToUpper();
                                if (strFieldValue == "TRUE")
                                {
                                    bSpicyItem = true;
                                }
                                else
                                {
                                    bSpicyItem = false;
                                }
                                break;

                            case 5:
                                strItemPrice = strFieldValue;
                                break;
                            case 9:

                                strImage = strFieldValue;
                                break;

                            default:
                                continue;
                        }
                    }

                    row = tblItemListGrid.NewRow();
                    row["Spicy"] = bSpicyItem;
                    row["ID"] = strItemID;
                    row["Price"] = strItemPrice;
                    row["Name"] = strItemName;
                    row["Image"] = strImage;

                    tblItemListGrid.Rows.Add(row);//now the items are loaded to grid before displaying
                    iitemcount++;
                }
                //loop end, Below Add last row for menu mode
                if (_iEnableMenuMode)
                {
                    // With menu mode on, one extra row follows the real items, with ID and Name
                    // both +, price 0 and no image; it is added even when the category returned no
                    // items.
                    row = tblItemListGrid.NewRow();
                    row["Spicy"] = false;
                    row["ID"] = "+";// till now we only check the scCode for "+", no matter what scCode is
                    row["Price"] = "0";
                    row["Name"] = "+";
                    row["Image"] = "";

                    tblItemListGrid.Rows.Add(row);//now the items are loaded to grid before displaying
                    iitemcount++;
                }
                itemReader.Close();
                if (!FormMainTab.m_bOneDBConnOpened)
                {
                    itemConn.Close();
                }
            }

            catch (OleDbException oleExp)
            {
                string strExpMsg = oleExp.Message;
                if (!FormMainTab.m_bOneDBConnOpened)
                {
                    itemConn.Close();
                }

                return;
            }
            if (!FormMainTab.m_bOneDBConnOpened)
            {
                itemConn.Close();
            }


            // Binding happens only after the reader succeeded; on an OleDbException the method
            // returned above, so the list view and buttons are not rebuilt.
            dataGridItem.DataSource = tblItemListGrid;

            vBuildItemListView();

            // m_iUseMarkedItemButton 0 builds the item buttons for this category; any other value
            // calls vBuildItemButtonListEx, which takes no category. The side item buttons are
            // rebuilt in both cases.
            if (m_iUseMarkedItemButton == 0)
            {
                vBuildItemButtonList(strCategory);
                vBuildSideItemButtonList();
            }
            else
            {
                vBuildItemButtonListEx();
                vBuildSideItemButtonList();
            }
        }

        /// <summary>
        /// Builds touch buttons in panelSaleItemByWeight, one per active item of the category,
        /// instead of grid rows. Query and field reading match the item list loaders, except that
        /// sort option 0 orders by ItemName. Each button carries the item ID in Tag and calls
        /// vHandleSaleItemByWeightClick when clicked.
        /// </summary>
        private void vBuildSaleItemByWeightFromDB(string strCategory)
        {
            int iitemcount = 0;
            string strSQLCmd = "";

            if (m_iItemSortOption == 0)
            {
                strSQLCmd = "SELECT * FROM Items WHERE  Status=Yes and CategoryID=? order by ItemName";
            }
            else
            {
                strSQLCmd = "SELECT * FROM Items WHERE  Status=Yes and CategoryID=? order by OrderingNum";
            }

            OleDbCommand sBWeightItemComm = null;
            OleDbConnection sBWeightItemConn = null;

            if (!FormMainTab.m_bOneDBConnOpened)
            {
                sBWeightItemConn = new OleDbConnection(m_connStrOrderDB);
                sBWeightItemComm = new OleDbCommand(strSQLCmd, sBWeightItemConn);
                sBWeightItemComm.Parameters.AddWithValue("@CategoryID", strCategory);
            }

            try
            {
                if (!FormMainTab.m_bOneDBConnOpened)
                {
                    sBWeightItemConn.Open();
                }

                OleDbDataReader sBWeightItemReader = sBWeightItemComm.ExecuteReader();
                int iStartLocX = 0;
                int iStartLocY = 0;

                // Buttons are twice the configured touch size in each direction; for example a 90
                // by 60 touch size gives 180 by 120 buttons.
                int iButtonW = m_iTouchButtonW * 2;
                int iButtonH = m_iTouchButtonH * 2;

                // n is the button's position within its row, 0 to 4; it resets after each fifth
                // button, so it also drives the button name and the alternating font colour.
                int n = 0;
                while (sBWeightItemReader.Read())
                {

                    bool bSpicyItem = false;
                    string strItemID = "";
                    string strItemName = "";
                    string strItemPrice = "";
                    string strImage = "";
                    for (int iField = 0; iField < sBWeightItemReader.FieldCount; iField++)
                    {
                        string strFieldName = sBWeightItemReader.GetName(iField);
                        string strFieldValue = sBWeightItemReader.GetValue(iField).ToString();

                        switch (iField)
                        {
                            case 0:
                                strItemID = strFieldValue;
                                break;
                            case 1:
                                strItemName = strFieldValue;
                                break;
                            case 2:
                                continue;

                            case 3:
                                continue;

                            case 4:
                                strFieldValue = strFieldValue.ToUpper();
                                if (strFieldValue == "TRUE")
                                {
                                    bSpicyItem = true;
                                }
                                else
                                {
                                    bSpicyItem = false;
                                }
                                break;

                            case 5:
                                strItemPrice = strFieldValue;
                                break;
                            case 9:

                                strImage = strFieldValue;
                                break;

                            default:
                                continue;
                        }
                    }
                    Button sBWeightItemButton = new Button();
                    sBWeightItemButton.Bounds = new Rectangle(new Point(iStartLocX, iStartLocY), new Size(iButtonW, iButtonH));
                    // Names repeat from row to row, button0 to button4, because n is reset at the
                    // end of each row.
                    sBWeightItemButton.Name = "button" + n.ToString();
                    sBWeightItemButton.TextAlign = ContentAlignment.BottomCenter;

                    //get the shorter name, if no shorter name then get item name
                    string strItemShortName = "";
                    string strItemNameBuf = "";
                    string strItemNameTmp = "";

                    // Only the text before the first comma is kept as the main name; when there is
                    // no comma, or the comma is the first character, strItemNameBuf stays empty.
                    int iCommaIndex = strItemName.IndexOf(",");
                    if (iCommaIndex > 0)
                    {
                        strItemNameBuf = strItemName.Substring(0, iCommaIndex);
                    }
                    //remove tabs
                    strItemNameBuf = strItemNameBuf.Replace("\t", ""); //english language

                    // The short name comes from a hashtable keyed by the numeric item ID, so
                    // strItemID must parse as an Int32 here.
                    strItemShortName = GetItemShortNameInHashTbl(System.Convert.ToInt32(strItemID));//from items table

                    // With a short name, the full name is rebuilt from the main part and the short
                    // name. Example: name Soup,Caldo with short name Sp gives strItemName Soup,Sp.
                    if (strItemShortName != "")
                    {
                        strItemName = strItemNameBuf + "," + strItemShortName;
                    }

                    // Option 0 shows the short name, 1 the part before the comma, and any other
                    // value strItemName, which is the rebuilt name when a short name exists and
                    // the database name otherwise. Under option 0 an item without a short name
                    // gets a button with no text.
                    if (m_iDisplayLanguageOption == 0)
                    {
                        strItemNameTmp = strItemShortName;
                    }
                    else if (m_iDisplayLanguageOption == 1)
                    {
                        strItemNameTmp = strItemNameBuf;
                    }
                    else
                    {
                        strItemNameTmp = strItemName;
                    }

                    sBWeightItemButton.Text = strItemNameTmp;

                    // A colour name stored for the item is used first; otherwise buttons alternate
                    // Black and Green by position in the row, so in a row of five the first, third
                    // and fifth are black.
                    string strItemFontColor = GetItemFontColorInHashTbl(System.Convert.ToInt32(strItemID));//from items table
                    if ((strItemFontColor != null) && (strItemFontColor != ""))
                    {
                        sBWeightItemButton.ForeColor = Color.FromName(strItemFontColor);
                    }
                    else
                    {
                        if (n % 2 == 0)
                        {
                            strItemFontColor = "Black";
                        }
                        else
                        {
                            strItemFontColor = "Green";
                        }
                        sBWeightItemButton.ForeColor = Color.FromName(strItemFontColor);
                    }

                    // Back colour follows the same lookup, falling back to WhiteSmoke when the
                    // item has none.
                    string strItemBackColor = GetItemBackColorInHashTbl(System.Convert.ToInt32(strItemID));//from items table
                    if ((strItemBackColor != null) && (strItemBackColor != ""))
                    {
                        sBWeightItemButton.BackColor = Color.FromName(strItemBackColor);
                    }
                    else
                    {
                        sBWeightItemButton.BackColor = System.Drawing.Color.WhiteSmoke;
                    }

                    sBWeightItemButton.Tag = strItemID;
                    sBWeightItemButton.Click += new EventHandler(this.vHandleSaleItemByWeightClick);
                    panelSaleItemByWeight.Controls.Add(sBWeightItemButton);
                    n++;

                    // After every fifth button the next one starts a new row one button height
                    // lower at x 0; otherwise it moves one button width right. With 180-wide
                    // buttons a row uses x 0, 180, 360, 540 and 720.
                    if ((n % 5) == 0)
                    {
                        iStartLocY = iStartLocY + iButtonH;
                        iStartLocX = 0;
                        n = 0;
                    }
                    else
                    {
                        iStartLocX = iStartLocX + iButtonW;
                    }
                    iitemcount++;
                    
                }
                sBWeightItemReader.Close();
                if (!FormMainTab.m_bOneDBConnOpened)
                {
                    sBWeightItemConn.Close();
                }
                
            }

            catch (OleDbException oleExp)
            {
                // Same error handling as the other loaders: the per-call connection is closed and
                // the method returns, keeping any buttons already added to the panel.
                string strExpMsg = oleExp.Message;
                if (!FormMainTab.m_bOneDBConnOpened)
                {
                    sBWeightItemConn.Close();
                }
                
                return;
            }
            if (!FormMainTab.m_bOneDBConnOpened)
            {
                sBWeightItemConn.Close();
            }
            

        }
        /// <summary>
        /// Copies the clicked item row into the entry controls: name to labelItemName, price to
        /// textBoxPrice and ID to LabelItemID. The row comes from a hit test at the mouse position
        /// rather than from the grid's current cell.
        /// </summary>
        private void dataGridItem_Click(object sender, System.EventArgs e)
        {
            // The clicked row (a click on no row picks nothing). The grid's column order is Name,
            // Price, ID, so indices 0, 1 and 2 map to name, price and ID.
            DataGrid.HitTestInfo HTI = dataGridItem.HitTest(dataGridItem.PointToClient(Control.MousePosition));
            if (HTI.Type != DataGrid.HitTestType.Cell)
                return;
            int iSelectedRow = HTI.Row;
            int iCurrentRow = dataGridItem.CurrentRowIndex + 1;
            string strItemID = dataGridItem[iSelectedRow, 2].ToString();
            string strItemPrice = dataGridItem[iSelectedRow, 1].ToString();
            string strItemName = dataGridItem[iSelectedRow, 0].ToString();
            labelItemName.Text = strItemName;
            textBoxPrice.Text = strItemPrice;
            LabelItemID.Text = strItemID;
        }
        /// <summary>
        /// Adds the selected item through vAddSelectedItem(0), then resets the quantity box to its
        /// first entry and the text 1, so the next item starts at quantity 1.
        /// </summary>
        private void buttonAddITem_Click(object sender, System.EventArgs e)
        {
            vAddSelectedItem(0);
            comboBoxQty.SelectedIndex = 0;
            comboBoxQty.Text = "1";
        }
        #endregion



        //returns the category id in catId when the combo list holds one
        private bool bIsCombItem(int iItemID, ref string comment, ref string catId)
        {
            // Looks up the item's combo list by numeric ID. A null list returns false and leaves
            // comment and catId unchanged; a non-null list returns true unless an entry lacks an
            // x, and an empty list still returns true.
            bool ret = false;
            ArrayList listOfId = new ArrayList();
            listOfId = GetItemCombItemIDListInHashTbl(iItemID);
            string strCommRsl = "";
            string strCombList = "";
            string strItem = "";
            if (listOfId != null)
            {
                ret = true;
                // Entries are read in order. One beginning with cat in any letter case is copied
                // whole into catId and ends the loop, keeping what was built so far; other entries
                // must have the form quantity x item ID, such as 2x15.
                foreach (string s in listOfId)
                {
                    if (s.ToLower().StartsWith("cat"))
                    {
                        catId = s;
                        break;
                    }

                    // IndexOf finds the first x, so the quantity is the text before it and the ID
                    // everything after it. With no x the result becomes false and the loop stops,
                    // yet comment is still set below from the entries already read.
                    int nmStart = s.IndexOf("x");
                    if (nmStart < 0)
                    {
                        ret = false;
                        break;
                    }

                    string strQty = s.Substring(0, nmStart);

                    string strItemId = s.Substring(nmStart + 1);
                    // The part after the x must parse as an int; it is turned into a display name,
                    // while the quantity text is copied as written.
                    int iItemId = int.Parse(strItemId);
                    string strItemName = strGetDisplayItemName(iItemId);

                    strItem = strQty + "x" + strItemName;
                    // Two lists grow side by side, separated by commas: strCommRsl with display
                    // names and strCombList with the raw entries.
                    if (strCommRsl != "")
                    {
                        strCommRsl = strCommRsl + "," + strItem;
                    }
                    else
                    {
                        strCommRsl = strItem;
                    }

                    if (strCombList != "")
                    {
                        strCombList = strCombList + "," + s;
                    }
                    else
                    {
                        strCombList = s;
                    }
                }
                // comment joins the two lists with a bar. Example: entries 2x15 and 1x20 whose
                // display names are Soup and Rice give 2xSoup,1xRice|2x15,1x20 and a result of
                // true. An empty list gives just the bar.
                comment = strCommRsl + "|" + strCombList;


            }

            return ret;
        }
    }
}
