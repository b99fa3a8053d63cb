using System;
using System.Windows.Forms;

namespace EzOrder
{
    /// <summary>
    /// Recent phone numbers; returns the chosen one in selectPhone. Declared only, see issue
    /// "EzOrder: sending, saving and printing an order".
    /// </summary>
    public class FormPhoneList : Form
    {
        public FormMainTab m_ptMainTab;
        public string selectPhone;

        public FormPhoneList()
        {
            throw new NotImplementedException("EzOrder: sending, saving and printing an order");
        }
    }
}
