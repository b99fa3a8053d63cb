using System;
using System.Windows.Forms;

namespace EzOrder
{
    /// <summary>
    /// Comment and price editor for an order item; returns strComment and strPrice. Declared only,
    /// see issue "EzOrder: taking an order on the touch screen and the order tab".
    /// </summary>
    public class FormComment : Form
    {
        public FormMainTab m_ptMainTab;
        public string strComment;
        public string strPrice;
        public string strOriginalPrice;

        public FormComment()
        {
            throw new NotImplementedException("EzOrder: taking an order on the touch screen and the order tab");
        }
    }
}
