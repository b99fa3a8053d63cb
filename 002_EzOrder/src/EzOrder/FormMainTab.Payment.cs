using System;

namespace EzOrder
{
    partial class FormMainTab
    {
        private const string ISSUE_PAYMENT = "EzOrder: paying, splitting and closing orders";

        private void vHandleCashierClick(int iOrderID, int iPayBy)
        {
            throw new NotImplementedException(ISSUE_PAYMENT);
        }

        private bool bHandleCashierClickEx(int iOrderID, int iPayBy, int iOption, string strCustomerID)
        {
            throw new NotImplementedException(ISSUE_PAYMENT);
        }

        private void startWeighting()
        {
            throw new NotImplementedException(ISSUE_PAYMENT);
        }

        private void stopWeighting()
        {
            throw new NotImplementedException(ISSUE_PAYMENT);
        }

        private void startWatchCursor()
        {
            throw new NotImplementedException(ISSUE_PAYMENT);
        }

        private void stopWatchCursor()
        {
            throw new NotImplementedException(ISSUE_PAYMENT);
        }
    }
}
