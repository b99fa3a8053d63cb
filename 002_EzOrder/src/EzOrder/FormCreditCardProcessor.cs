using System;
using System.Windows.Forms;

namespace EzOrder
{
    /// <summary>
    /// Credit card processor window posting to post_url. Declared only, see issue "EzOrder: paying,
    /// splitting and closing orders".
    /// </summary>
    public class FormCreditCardProcessor : Form
    {
        public FormMainTab m_ptMainTab;
        public string post_url;
        public bool m_TestMode;
        public string API_LOGIN_ID;
        public string TRANSACTION_KEY;
        public string m_AppPath;
        public string m_INIPath;

        public FormCreditCardProcessor()
        {
            throw new NotImplementedException("EzOrder: paying, splitting and closing orders");
        }
    }
}
