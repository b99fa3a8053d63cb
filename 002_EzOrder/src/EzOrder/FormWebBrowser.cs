using System;
using System.Windows.Forms;

namespace EzOrder
{
    /// <summary>
    /// Shows m_strURL in a browser window. Declared only, see issue "EzOrder: customers, caller ID
    /// and loyalty".
    /// </summary>
    public class FormWebBrowser : Form
    {
        public string m_strURL;

        public FormWebBrowser()
        {
            throw new NotImplementedException("EzOrder: customers, caller ID and loyalty");
        }
    }
}
