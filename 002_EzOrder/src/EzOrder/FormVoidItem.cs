using System;
using System.Windows.Forms;

namespace EzOrder
{
    /// <summary>
    /// Marks items of the loaded old order as void. Declared only, see issue "EzOrder: order
    /// manager and reports".
    /// </summary>
    public class FormVoidItem : Form
    {
        public FormMainTab m_ptMainTab;

        public FormVoidItem()
        {
            throw new NotImplementedException("EzOrder: order manager and reports");
        }
    }
}
