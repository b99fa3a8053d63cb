using System;
using System.Windows.Forms;

namespace EzOrder
{
    /// <summary>
    /// Address picker: street number, street, second line, city and zip code. Declared only, see
    /// issue "EzOrder: customers, caller ID and loyalty".
    /// </summary>
    public class FormAddress : Form
    {
        public FormMainTab m_ptMainTab;
        public string m_strNum;
        public string m_strEntry;
        public string m_strAddress2;
        public string m_strCity;
        public string m_strZipCode;

        public FormAddress()
        {
            throw new NotImplementedException("EzOrder: customers, caller ID and loyalty");
        }
    }
}
