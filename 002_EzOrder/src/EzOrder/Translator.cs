using System;

namespace EzOrder
{
    /// <summary>
    /// Control captions in the chosen language from EzOrderLanguage.xlsx. Declared only, see
    /// issue "EzOrder: settings, tools and the programs it starts".
    /// </summary>
    public static class Translator
    {
        public static string language;

        public static string FindCtrlText2(string strFile, string strSheet, string strName)
        {
            throw new NotImplementedException("EzOrder: settings, tools and the programs it starts");
        }
    }
}
