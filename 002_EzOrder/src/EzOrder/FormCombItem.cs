using System;
using System.Windows.Forms;

namespace EzOrder
{
    /// <summary>
    /// Fixed combo item picker for iItemID; returns strComment and strPrice. Declared only, see
    /// issue "EzOrder: taking an order on the touch screen and the order tab".
    /// </summary>
    public class FormCombItem : Form
    {
        public FormMainTab m_ptMainTab;
        public int iItemID;
        public string strComment;
        public string strPrice;

        public FormCombItem()
        {
            throw new NotImplementedException("EzOrder: taking an order on the touch screen and the order tab");
        }
    }
}
