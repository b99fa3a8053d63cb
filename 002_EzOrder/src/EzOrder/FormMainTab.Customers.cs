using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;

namespace EzOrder
{
    partial class FormMainTab
    {
        private const string ISSUE_CUSTOMERS = "EzOrder: customers, caller ID and loyalty";

        /// <summary>
        /// The customer list grid: one row per customer found, in alCustList's order.
        /// </summary>
        private void vBuildCustListTblStyle()
        {
            tCustListGrid = new DataTable("tCustList");
            tCustListGrid.Columns.Add("Phone", typeof(string));
            tCustListGrid.Columns.Add("Name", typeof(string));
            tCustListGrid.Columns.Add("Address", typeof(string));
            tCustListGrid.Columns.Add("City", typeof(string));
            tCustListGrid.Columns.Add("ID", typeof(string));

            DataGridTableStyle TableStyle = new DataGridTableStyle();
            TableStyle.AlternatingBackColor = System.Drawing.Color.LightYellow;
            TableStyle.MappingName = "tCustList";
            for (int i = 0; i < tCustListGrid.Columns.Count; ++i)
            {
                DataGridTextBoxColumn TextColumn = new DataGridTextBoxColumn();
                TextColumn.HeaderText = tCustListGrid.Columns[i].ColumnName;
                TextColumn.MappingName = tCustListGrid.Columns[i].ColumnName;
                TextColumn.Width = (i == 2) ? 220 : 110;
                TableStyle.GridColumnStyles.Add(TextColumn);
            }
            dataGridCustList.TableStyles.Clear();
            dataGridCustList.TableStyles.Add(TableStyle);
            dataGridCustList.DataSource = tCustListGrid;
        }

        private void vClearCustDataGrid()
        {
            if (tCustListGrid != null)
                tCustListGrid.Clear();
            alCustList.Clear();
        }

        public bool bSearchCustomer(string strPhone, int iOption, int iMode)
        {
            throw new NotImplementedException(ISSUE_CUSTOMERS);
        }

        private bool bBuildCustomerListFromDB(string strKey, int iOption, int iMode)
        {
            throw new NotImplementedException(ISSUE_CUSTOMERS);
        }

        public CustInfo GetCustomerInfo(int iCustomerID)
        {
            throw new NotImplementedException(ISSUE_CUSTOMERS);
        }

        private void vDoSearch()
        {
            throw new NotImplementedException(ISSUE_CUSTOMERS);
        }

        private void vDisplayDataGridCustomer(int iRow)
        {
            throw new NotImplementedException(ISSUE_CUSTOMERS);
        }

        private void vHandleCustomerAddClick()
        {
            throw new NotImplementedException(ISSUE_CUSTOMERS);
        }

        private void buttonAdd_Click(object sender, EventArgs e)
        {
            throw new NotImplementedException(ISSUE_CUSTOMERS);
        }

        private void buttonUpdate_Click(object sender, EventArgs e)
        {
            throw new NotImplementedException(ISSUE_CUSTOMERS);
        }

        private void buttonDelete_Click(object sender, EventArgs e)
        {
            throw new NotImplementedException(ISSUE_CUSTOMERS);
        }

        private void ButtonSearch_Click(object sender, EventArgs e)
        {
            throw new NotImplementedException(ISSUE_CUSTOMERS);
        }

        private void dataGridCustList_Click(object sender, EventArgs e)
        {
            throw new NotImplementedException(ISSUE_CUSTOMERS);
        }

        private void vUpdateCustomerInfo()
        {
            throw new NotImplementedException(ISSUE_CUSTOMERS);
        }

        private bool bCheckAccountExisting(string strPhone)
        {
            throw new NotImplementedException(ISSUE_CUSTOMERS);
        }

        private bool bGetNextMemberShipID(ref string strMemberID)
        {
            throw new NotImplementedException(ISSUE_CUSTOMERS);
        }

        private bool bUpdateCustomerLastOrderID(int iCustomerID, string strOrderID, bool bFrequentOrder)
        {
            throw new NotImplementedException(ISSUE_CUSTOMERS);
        }

        private void vUpdateCustomerHistoryOrder(int iOption, int iCustomerIndex, float fAmount)
        {
            throw new NotImplementedException(ISSUE_CUSTOMERS);
        }

        private void vModifyCustomerHistoryOrder(int iOption, int iCustomerID, float fAmount)
        {
            throw new NotImplementedException(ISSUE_CUSTOMERS);
        }

        private void vAddToRecentPhoneList(string strPhone, bool bSave)
        {
            throw new NotImplementedException(ISSUE_CUSTOMERS);
        }

        private ArrayList alGetPhoneArrayList(string strPhoneList, ref string strPhones)
        {
            throw new NotImplementedException(ISSUE_CUSTOMERS);
        }

        private void vDataGridCallIDDispalyLastRow()
        {
            throw new NotImplementedException(ISSUE_CUSTOMERS);
        }

        private void SendComCommand(string strCommand)
        {
            throw new NotImplementedException(ISSUE_CUSTOMERS);
        }

        private bool bIsMsMapRunning(bool bStart)
        {
            throw new NotImplementedException(ISSUE_CUSTOMERS);
        }
    }
}
