using System;
using System.Windows.Forms;

namespace EzOrder
{
    /// <summary>
    /// Menu mode item editor on the touch screen: names, short name and price of item DBID.
    /// Declared only, see issue "EzOrder: taking an order on the touch screen and the order tab".
    /// </summary>
    public class FormNewNode : Form
    {
        public int iEditMode;
        public string DBID;
        public string ForeignName;
        public string EngName;
        public string ShortName;
        public string Price;

        public FormNewNode()
        {
            throw new NotImplementedException("EzOrder: taking an order on the touch screen and the order tab");
        }
    }
}
