using System;
using System.Windows.Forms;

namespace EzOrder
{
    /// <summary>
    /// Comment and side order picker for an item with ingredients or side orders; returns
    /// m_strComment and m_strPrice. Declared only, see issue "EzOrder: taking an order on the touch
    /// screen and the order tab".
    /// </summary>
    public class FormSideOrder : Form
    {
        public FormMainTab m_ptMainTab;
        public int m_iItemID;
        public string m_strComment;
        public string m_strPrice;
        public bool m_bHasSideOrder;
        public float m_fFontSize;
        public int m_iButtonPanelHeight;
        public int m_iLanguageOption;

        public FormSideOrder()
        {
            throw new NotImplementedException("EzOrder: taking an order on the touch screen and the order tab");
        }
    }
}
