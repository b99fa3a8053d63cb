using System;
using System.Windows.Forms;

namespace EzOrder
{
    /// <summary>
    /// Splits sTotal into cash, check, credit and other amounts. Declared only, see issue "EzOrder:
    /// paying, splitting and closing orders".
    /// </summary>
    public class FormSplitAmount : Form
    {
        public FormMainTab m_ptMainTab;
        public float sTotal;
        public float sSplitCash;
        public float sSplitCheck;
        public float sSplitCredit;
        public float sSplitOther;

        public FormSplitAmount()
        {
            throw new NotImplementedException("EzOrder: paying, splitting and closing orders");
        }
    }
}
