namespace EzOrder
{
    /// <summary>
    /// The client's account as the cloud sign-in returns it. Nothing fills it in this program, so
    /// it keeps its defaults (no valid licence).
    /// </summary>
    public class ClientLoginResultInfo
    {
        public bool bHasValidLicense { get; set; }
        public string CompanyName { get; set; }
        public string Address1 { get; set; }
        public string Address2 { get; set; }
        public string City { get; set; }
        public string ZipCode { get; set; }
        public string State { get; set; }
        public string PhoneNumber { get; set; }
        public decimal TaxRate { get; set; }
        public string username { get; set; }
        public string password { get; set; }
        public string WCFServerIP { get; set; }
        public int WCFPort { get; set; }
        public string WebSiteURL { get; set; }
    }
}
