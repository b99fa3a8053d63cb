using System;
using System.Windows.Forms;

namespace EzOrder
{
    /// <summary>
    /// Delivery route from the restaurant address through the addresses in m_OrderList. Declared
    /// only, see issue "EzOrder: order manager and reports".
    /// </summary>
    public class FormDeliveryRoute : Form
    {
        public FormMainTab m_ptMainTab;
        public string m_StartAddress;
        public string m_StartZipCode;
        public System.Collections.ArrayList m_OrderList;
        public string m_connStrCustDB;
        public string m_connStrOrderDB;
        public int m_iWebBrowserType;

        public FormDeliveryRoute()
        {
            throw new NotImplementedException("EzOrder: order manager and reports");
        }
    }
}
