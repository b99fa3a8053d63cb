using System;
using System.Windows.Forms;

namespace EzOrder
{
    /// <summary>
    /// Delivery address lookup for m_Phone; returns m_Phone, m_Address and m_CustID. Declared only,
    /// see issue "EzOrder: sending, saving and printing an order".
    /// </summary>
    public class FormDeliveryAddress : Form
    {
        public FormMainTab m_ptMainTab;
        public string m_Phone;
        public string m_Address;
        public string m_CustID;

        public FormDeliveryAddress()
        {
            throw new NotImplementedException("EzOrder: sending, saving and printing an order");
        }
    }
}
