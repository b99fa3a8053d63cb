/*
 * Holds the header of one order, including IDs, table, time, order type, payment method, card
 * data, comment and money figures. All of it is fixed at construction and read through Get
 * methods. Money is stored as float, and sGetSubtotal treats sTotal as tax-inclusive.
 * strGetRoundTotalAndTax rounds the subtotal and the tax separately to the current culture's
 * currency precision before adding them, then returns the sum as currency text. CreditCardInfo is
 * a separate holder for a card holder name, card number, expiry and transaction ID, readable only
 * through its methods.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Forms;

namespace EzOrder
{
    public class OrderInfo
    {
        private string strOrderID;
        private string strCustomerID;
        private string strServerID;
        private string strServiceTable;
        private string strOrderDateTime;
        private int iOrderType;
        private int iPayBy;
        private string strCreditNo;
        private string strCardExpireDate;
        private string strComment;
        private float sTotal;
        private float sTip;
        private bool bPaid;
        private float sTax;
        private float sDiscount;
        private float sAmountOff;
        private int iOrderOriginal;
        public OrderInfo()
        {
	    }

        public OrderInfo(string OrderID, string CustomerID, string ServerID, string ServiceTable, string DateTime, int OrderType, int PayBy, string CreditNo, string CardExpireDate, string Comment, float Total, float Tip, Boolean Paid, float Tax, float Discount,float AmountOff,int OrderOriginal)
        {
            this.strOrderID = OrderID;
            this.strCustomerID = CustomerID;
            this.strServerID = ServerID;
            this.strServiceTable = ServiceTable;
            this.strOrderDateTime = DateTime;
            this.iOrderType = OrderType;
            this.iPayBy = PayBy;
            this.strCreditNo = CreditNo;
            this.strCardExpireDate = CardExpireDate;
            this.strComment = Comment;
            this.sTotal = Total;
            this.sTip = Tip;
            this.bPaid = Paid;
            this.sTax = Tax;
            this.sDiscount=Discount;
            this.sAmountOff = AmountOff;
            this.iOrderOriginal = OrderOriginal;

        }

        #region  //Class function
        public string strGetOrderID()
        {
            return strOrderID;
        }
        public string strGetCustomerID()
        {
            return strCustomerID;
        }
        public string strGetServerID()
        {
            return strServerID;
        }
        public string strGetServiceTable()
        {
            return strServiceTable;
        }
        public string strGetOrderDateTime()
        {
            return strOrderDateTime;
        }

        public int iGetOrderType()
        {
            return iOrderType;
        }
        public int iGetPayBy()
        {
            return iPayBy;
        }
        public string strGetCreditNo()
        {
            return strCreditNo;
        }
        public string strGetCardExpireDate()
        {
            return strCardExpireDate;
        }

        public string strGetComment()
        {
            return strComment;
        }

        public float sGetTotal()
        {
            return sTotal;
        }
        public float sGetTip()
        {
            return sTip;
        }
        public Boolean bGetPaid()
        {
            return bPaid;

        }
        public float sGetTax()
        {
            return sTax;
        }
        /// <summary>
        /// Derived by subtraction each call; nothing is clamped. Example: total 10.86 and tax 0.86
        /// give about 10.00, and a tax larger than the total yields a negative subtotal.
        /// </summary>
        public float sGetSubtotal()
        {
            return sTotal - sTax;
        }
        public float sGetDiscount()
        {
            return sDiscount;
        }
        public float sGetAmountOff()
        {
            return sAmountOff;
        }

        public int iGetOrderOriginal()
        {
            return iOrderOriginal;
        }

        /// <summary>
        /// Example with a two-decimal currency culture: total 10.857 and tax 0.854 give a subtotal
        /// of about 10.003. That formats as 10.00 and parses to 10, while tax formats as 0.85 and
        /// parses to 0.85. The returned text is the currency form of 10.85.
        /// </summary>
        public string strGetRoundTotalAndTax(float sTaxRate)
        {
            string tpTotal, tpTax;
            float tmpTotal = sGetTotal()-sGetTax();
            tpTotal = "";

            // {0:c} follows the current culture, so the currency symbol and the number of decimals
            // kept come from the machine's settings.
            tpTotal = string.Format("{0:c}", tmpTotal);
            // Turns the currency text back into plain numeric text so it can be converted to a number.
            tpTotal = float.Parse(tpTotal, NumberStyles.Currency).ToString();
            float tmpTax = sGetTax();
            tpTax = "";
            tpTax = string.Format("{0:c}", tmpTax);
            tpTax = float.Parse(tpTax, NumberStyles.Currency).ToString();

            // ToString and Convert.ToSingle both use the current culture, so this text round trip
            // reads back the numbers just produced.
            float tp= System.Convert.ToSingle(tpTotal) + System.Convert.ToSingle(tpTax);
            tpTotal = string.Format("{0:c}", tp);
            return tpTotal;
        }
        #endregion //Class function
    }



    /// <summary>
    /// Four card-related strings set once through the constructor; the parameterless form leaves
    /// all of them null.
    /// </summary>
    public class CreditCardInfo
    {
        private string CardHolderName, CCNum, ExpireDate, TransID;
        public CreditCardInfo()
        {
        }

        public CreditCardInfo(string cardHolderName, string cCNum, string expireDate, string transID)
        {
            this.CardHolderName = cardHolderName;
            this.CCNum = cCNum;
            this.ExpireDate = expireDate;
            this.TransID = transID;
        }

        public string strCardHolderName()
        {
            return CardHolderName;
        }

        public string strCCNum()
        {
            return CCNum;
        }

        public string strExpireDate()
        {
            return ExpireDate;
        }

        public string strTransID()
        {
            return TransID;
        }

    }
}
