using System;
using System.Windows.Forms;

namespace EzOrder
{
    /// <summary>
    /// Choice of how to make a new order database (_CreateOption) and the lists to import. Declared
    /// only, see issue "EzOrder: settings, tools and the programs it starts".
    /// </summary>
    public class FormCreateDB : Form
    {
        public FormMainTab m_mainTab;
        public string m_OrderDB;
        public int _CreateOption;
        public System.Collections.Generic.List<string> _GroupList;
        public System.Collections.Generic.List<string> _CategoryList;
        public System.Collections.Generic.List<string> _ItemList;

        public FormCreateDB()
        {
            throw new NotImplementedException("EzOrder: settings, tools and the programs it starts");
        }
    }
}
