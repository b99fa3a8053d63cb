using System;
using System.Windows.Forms;

namespace EzOrder
{
    /// <summary>
    /// Temporary member card: returns m_PhoneNo and m_nextMemberID. Declared only, see issue
    /// "EzOrder: customers, caller ID and loyalty".
    /// </summary>
    public class FormTempVIPCard : Form
    {
        public FormMainTab m_ptMainTab;
        public string m_nextMemberID;
        public string m_PhoneNo;

        public FormTempVIPCard()
        {
            throw new NotImplementedException("EzOrder: customers, caller ID and loyalty");
        }
    }
}
