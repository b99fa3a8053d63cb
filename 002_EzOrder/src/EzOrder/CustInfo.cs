namespace EzOrder {
    /// <summary>
    /// Contains all the user INFO
    /// </summary>
    public class CustInfo {

        /// <summary>
        /// Only the 14-argument constructor assigns these fields, and nothing in the class writes
        /// them afterwards, so a CustInfo keeps its values for its whole lifetime.
        /// </summary>
        string userID;
        string username;
        string strPhone;
        string strFirstName;
        string strAddress;
        string strAptNo;
        string strCity;
        string strZipCode;
        string strComment;
        string strMemberID;
        string strEmail;
        string strFrequentOrderID;
        string strLastTimeOrderID;
        string strCreditCard;

        /// <summary>
        /// Leaves every field null, so each getter returns null on an object built this way.
        /// </summary>
        public CustInfo() { 
        }
        /// <summary>
        /// Parameter order differs from field order: strEmail comes before strMemberID, so
        /// positional callers must pass email tenth and member ID eleventh or the two values end up
        /// swapped.
        /// </summary>
        public CustInfo(string userID, string username, string strPhone, string strFirstName, string strAddress, string strAptNo, string strCity, string strZip, string strComment, string strEmail, string strMemberID, string strFrequentOrderID, string strLastTimeOrderID, string strCreditCard)
        {
            this.userID = userID;
            this.username = username;
            this.strPhone = strPhone;
            this.strFirstName = strFirstName;
            this.strAddress = strAddress;
            this.strAptNo = strAptNo;
            this.strCity = strCity;
            // The parameter strZip is stored as strZipCode and is read back through GetZipcode.
            this.strZipCode = strZip;
            this.strComment = strComment;
            this.strEmail = strEmail;
            this.strMemberID = strMemberID;
            this.strFrequentOrderID = strFrequentOrderID;
            this.strLastTimeOrderID = strLastTimeOrderID;
            this.strCreditCard = strCreditCard;
        }

        /// <summary>
        /// The getters return the stored strings unchanged, with no null checks or formatting, so a
        /// null passed to the constructor comes back as null.
        /// </summary>
        public string GetUserID()
        {
            return userID;
        }
        public string GetUsername() {
            return username;
        }
        public string GetPhone() {
            return strPhone;
        }
        public string GetFirstName() {
            return strFirstName;
        }
        public string GetAddress() {
            return strAddress;
        }
        public string GetAptNo() {
            return strAptNo;
        }
        public string GetCity() {
            return strCity;
        }
        public string GetZipcode() {
            return strZipCode;
        }
        public string GetComment()
        {
            return strComment;
        }
        public string GetEmail()
        {
            return strEmail;
        }
        public string GetMemberID()
        {
            return strMemberID;
        }
        public string GetFrequentOrderID()
        {
            return strFrequentOrderID;
        }
        public string GetLastTimeOrderID()
        {
            return strLastTimeOrderID;
        }
        /// <summary>
        /// Returns whatever string was passed to the constructor as strCreditCard, as is.
        /// </summary>
        public string GetCreditCard()
        {
            return strCreditCard;
        }
    }
}
