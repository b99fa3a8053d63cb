using System;
using System.Windows.Forms;

namespace EzOrder
{
    /// <summary>
    /// Credit card capture through the processor at the given URL; returns m_OrderNum, Discount and
    /// AmountOff. Declared only, see issue "EzOrder: paying, splitting and closing orders".
    /// </summary>
    public class FormCreditCardCaptue : Form
    {
        public FormMainTab m_ptMainTab;
        public int m_OrderNum;
        public bool m_TestMode;
        public float Discount;
        public float AmountOff;

        public FormCreditCardCaptue(string strURL, string strLoginID, string strTransKey)
        {
            throw new NotImplementedException("EzOrder: paying, splitting and closing orders");
        }
    }
}
