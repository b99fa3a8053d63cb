using System;

namespace EzOrder
{
    /// <summary>
    /// One card reader report: CardData holds the ASCII track text, the report bytes up to the
    /// first NUL. An empty report sets Error and ErrorMessage instead.
    /// </summary>
    public class usbData
    {
        public bool Error;
        public string ErrorMessage = "";
        public byte[] CardData = new byte[0];

        public usbData(byte[] data)
        {
            if (data == null || data.Length == 0)
            {
                Error = true;
                ErrorMessage = "Data length is invalid";
                return;
            }
            int iLength = Array.IndexOf(data, (byte)0);
            if (iLength < 0)
            {
                iLength = data.Length;
            }
            CardData = new byte[iLength];
            Array.Copy(data, CardData, iLength);
        }
    }
}
