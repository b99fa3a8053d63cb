/*
 * Holds one order's customer and order details. They are filled once through the long constructor
 * and read back only through getters. No member changes a field after construction, and nothing
 * here validates, trims or formats a value, so every getter returns exactly what the caller
 * passed, null included.
 */
namespace EzOrder
{
    /// <summary>
    /// The customer of the order being taken. iGetCustomerFrom tells where it came from: 0 a
    /// customer from the database (GetDbID is its id), 1 a web user (GetUserID), 2 an online or
    /// mobile order, which brings its order type, pickup time, discount and payment along.
    /// </summary>
    public class CustomerOrderInfo
    {
        /// <summary>
        /// None of these fields has a setter, so changing a detail means building a new instance
        /// with all the arguments again.
        /// </summary>
        string strDbID;
        string strUserID;
        string strFirstName;
        string strCompanyName;
        string strPhone;
        string strAddress1;
        string strAddress2;
        string strCity;
        string strZipCode;
        string strComment;
        string strCustomerLoginType;
        /// <summary>
        /// The card number and expiry are plain strings kept as given, with no format or expiry
        /// check here.
        /// </summary>
        string strCreditCard;
        string strCreditCardExpire;
        /// <summary>
        /// Read by iGetCustomerFrom. Any int is accepted, so a code outside the three in the class
        /// comment passes through unchanged.
        /// </summary>
        int iCustomerFrom;
        /// <summary>
        /// Kept exactly as passed, with no rounding, sign or range check.
        /// </summary>
        float sOrderDiscount;
        string strOrderComment;
        string strOrderType;
        /// <summary>
        /// Stored without conversion. The class neither computes it from the address nor checks it
        /// against anything.
        /// </summary>
        float sCustomerDistance;
        string strOrderPickupTime;
        /// <summary>
        /// Returned by GetPayBy. Like the other numbers it is not checked, so any code, including a
        /// negative one, is kept.
        /// </summary>
        int iPayBy;

        /// <summary>
        /// State, country, the second phone and e-mail are taken but not kept: nothing reads
        /// them. No caller passes a value in the two strings after the login type.
        /// </summary>
        public CustomerOrderInfo(string strDbID, string strUserID, string strFirstName, string strCompanyName,
            string strPhone, string strAddress1, string strAddress2, string strCity, string strState,
            string strZipCode, string strCountry,
            string strComment, string strCustomerLoginType, string strNotUsed1, string strNotUsed2, string strCreditCard,
            string strCreditCardExpire, int iCustomerFrom, string strPhone2, string strEmail, float sOrderDiscount,
            string strOrderComment, string strOrderType, float sCustomerDistance,
            string strOrderPickupTime, int iPayBy)
        {
            // Arguments map one to one onto the fields of the same name. The unused ones are
            // dropped simply by having no assignment.
            this.strDbID = strDbID;
            this.strUserID = strUserID;
            this.strFirstName = strFirstName;
            this.strCompanyName = strCompanyName;
            this.strPhone = strPhone;
            this.strAddress1 = strAddress1;
            this.strAddress2 = strAddress2;
            this.strCity = strCity;
            this.strZipCode = strZipCode;
            this.strComment = strComment;
            this.strCustomerLoginType = strCustomerLoginType;
            this.strCreditCard = strCreditCard;
            this.strCreditCardExpire = strCreditCardExpire;
            this.iCustomerFrom = iCustomerFrom;
            this.sOrderDiscount = sOrderDiscount;
            this.strOrderComment = strOrderComment;
            this.strOrderType = strOrderType;
            this.sCustomerDistance = sCustomerDistance;
            this.strOrderPickupTime = strOrderPickupTime;
            this.iPayBy = iPayBy;
        }

        /// <summary>
        /// Each getter hands back the stored string reference itself, and none substitutes an empty
        /// string for null.
        /// </summary>
        public string GetDbID()
        {
            return strDbID;
        }
        public string GetUserID()
        {
            return strUserID;
        }
        public string GetFirstName()
        {
            return strFirstName;
        }
        public string GetCompanyName()
        {
            return strCompanyName;
        }
        public string GetPhone()
        {
            return strPhone;
        }
        public string GetAddress1()
        {
            return strAddress1;
        }
        public string GetAddress2()
        {
            return strAddress2;
        }
        public string GetCity()
        {
            return strCity;
        }
        public string GetZipCode()
        {
            return strZipCode;
        }
        public string GetComment()
        {
            return strComment;
        }
        public string GetCustomerLoginType()
        {
            return strCustomerLoginType;
        }
        public string GetCreditCard()
        {
            return strCreditCard;
        }
        public string GetCreditCardExpire()
        {
            return strCreditCardExpire;
        }
        public int iGetCustomerFrom()
        {
            return iCustomerFrom;
        }
        public float sGetOrderDiscount()
        {
            return sOrderDiscount;
        }
        public string strGetOrderComment()
        {
            return strOrderComment;
        }
        /// <summary>
        /// The order type is a free string here. Nothing in this class ties it to iGetCustomerFrom
        /// being 2, so other sources may carry any value or null.
        /// </summary>
        public string strGetOrderType()
        {
            return strOrderType;
        }
        public float sGetCustomerDistance()
        {
            return sCustomerDistance;
        }
        public string strGetOrderPickupTime()
        {
            return strOrderPickupTime;
        }
        public int GetPayBy()
        {
            return iPayBy;
        }
    }
}
