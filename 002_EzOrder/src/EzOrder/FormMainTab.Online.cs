using System;
using System.Windows.Forms;

namespace EzOrder
{
    partial class FormMainTab
    {
        private const string ISSUE_ONLINE = "EzOrder: online and mobile orders, ringing bell, table layout";

        private void vBuildOnlineOrderList(bool bProcessed)
        {
            throw new NotImplementedException(ISSUE_ONLINE);
        }

        private string strGetOnlineOrderTooltip(string strFileName)
        {
            throw new NotImplementedException(ISSUE_ONLINE);
        }

        private void dataGridOnlineOrderList_MouseMove(object sender, MouseEventArgs e)
        {
            throw new NotImplementedException(ISSUE_ONLINE);
        }

        private void dataGridOnlineOrderList_MouseUp(object sender, MouseEventArgs e)
        {
            throw new NotImplementedException(ISSUE_ONLINE);
        }

        private void buttonOnlineReset_Click(object sender, EventArgs e)
        {
            throw new NotImplementedException(ISSUE_ONLINE);
        }

        private void pictureBoxRingBell_Click(object sender, EventArgs e)
        {
            throw new NotImplementedException(ISSUE_ONLINE);
        }

        private void RedrawTableLayout()
        {
            throw new NotImplementedException(ISSUE_ONLINE);
        }

        private void vUpdateTableLayoutPrice(string strTable, string strOrderID, float fTotal)
        {
            throw new NotImplementedException(ISSUE_ONLINE);
        }

        private void vUpdateTableLayoutClosed(string strOrderID)
        {
            throw new NotImplementedException(ISSUE_ONLINE);
        }

        private void panelTable_MouseClick(object sender, MouseEventArgs e)
        {
            throw new NotImplementedException(ISSUE_ONLINE);
        }

        private void textBoxTable_TextChanged(object sender, EventArgs e)
        {
            throw new NotImplementedException(ISSUE_ONLINE);
        }

        private void textBoxTable_DoubleClick(object sender, EventArgs e)
        {
            throw new NotImplementedException(ISSUE_ONLINE);
        }
    }
}
