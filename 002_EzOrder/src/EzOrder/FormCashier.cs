using System;
using System.Windows.Forms;

namespace EzOrder
{
    /// <summary>
    /// Payment of GrandTotal with Discount and AmountOff; iPaymentType -1 means not paid. Declared
    /// only, see issue "EzOrder: paying, splitting and closing orders".
    /// </summary>
    public class FormCashier : Form
    {
        public FormMainTab m_ptMainTab;
        public float GrandTotal;
        public float Discount;
        public float AmountOff;
        public bool bDisableSearch;
        public int iPaymentType;

        public FormCashier()
        {
            throw new NotImplementedException("EzOrder: paying, splitting and closing orders");
        }
    }
}
