using System;
using System.Windows.Forms;

namespace EzOrder
{
    /// <summary>
    /// Combo item whose choices come from a category (m_CatId); returns strComment and strPrice.
    /// Declared only, see issue "EzOrder: taking an order on the touch screen and the order tab".
    /// </summary>
    public class FormCatItem : Form
    {
        public FormMainTab m_ptMainTab;
        public string m_CatId;
        public int m_CatItemId;
        public float m_fFontSize;
        public string strComment;
        public string strPrice;

        public FormCatItem()
        {
            throw new NotImplementedException("EzOrder: taking an order on the touch screen and the order tab");
        }
    }
}
