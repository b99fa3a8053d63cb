using System;
using System.Windows.Forms;

namespace EzOrder
{
    /// <summary>
    /// Shows up to three report text files. Declared only, see issue "EzOrder: order manager and
    /// reports".
    /// </summary>
    public class FormReport : Form
    {
        public FormMainTab m_ptMainTab;
        public string m_strRptFile1;
        public string m_strRptFile2;
        public string m_strRptFile3;
        public bool bLoadUTF8File;

        public FormReport()
        {
            throw new NotImplementedException("EzOrder: order manager and reports");
        }
    }
}
