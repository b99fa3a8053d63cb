namespace EzOrder
{
    /// <summary>
    /// Body of the ValidateCouponCode request (FormCoupon): ClaimIt true uses the coupon up,
    /// false only looks it up.
    /// </summary>
    public class CouponCodeCmd
    {
        public bool ClaimIt { get; set; }
        public string ClientId { get; set; }
        public string CouponCode { get; set; }
        public int Type { get; set; }
    }

    /// <summary>
    /// Answer to ValidateCouponCode: a Rate below 1 is a fraction off, e.g. 0.15 for 15 %, any
    /// other Rate a dollar amount off. Message says why when Success is false.
    /// </summary>
    public class CouponResult
    {
        public bool Success { get; set; }
        public string Message { get; set; }
        public decimal Rate { get; set; }
    }
}
