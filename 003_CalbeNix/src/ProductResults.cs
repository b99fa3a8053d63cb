/*
 * Property-only data classes with no logic of their own. GroupResult and CategoryResult each pair
 * a list with a Success flag and a ConfigurationResult; GroupResult also carries a CompanyInfo.
 * CompanyInfoResult wraps a single CompanyInfo, and SampleMenu holds a list of SampleMenuItem. No
 * constructor sets defaults, so every list, array and object property is null until a caller
 * assigns it, and readers have to check for null before iterating.
 */
using System.Collections.Generic;

namespace CalbeNix
{
    /// <summary>
    /// A menu item as ProductDBHandler reads it from the Items table.
    /// </summary>
    public class Product
    {
        public int CategoryID { get; set; }
        public int ItemID { get; set; }
        public string Description { get; set; }
        public string ItemName { get; set; }
        public string ItemShortName { get; set; }
        public string ForeignName { get; set; }
        public string ImageFile { get; set; }
        public string SideOrderItemsIDList { get; set; }
        public string ItemCode { get; set; }
        public bool ItemHasSideOrder { get; set; }
        public bool Spicy { get; set; }
        public bool Status { get; set; }
        public bool Show { get; set; }
        /// <summary>
        /// Price is decimal here but float in SampleMenuItem, so copying a sample price into a
        /// Product needs an explicit cast.
        /// </summary>
        public decimal Price { get; set; }
    }

    /// <summary>
    /// The menu by groups, with the settings and company details the self-order app needs.
    /// </summary>
    public class GroupResult
    {
        public List<Group> Groups { get; set; }
        /// <summary>
        /// Success defaults to false, so a result that nothing marks as successful reads as a
        /// failure.
        /// </summary>
        public bool Success { get; set; }
        public ConfigurationResult Configuration { get; set; }
        public CompanyInfo CompanyInfo { get; set; }
    }

    public class CategoryResult
    {
        public List<Category> Categories { get; set; }
        public bool Success { get; set; }
        public ConfigurationResult Configuration { get; set; }
    }

    public class ConfigurationResult
    {
        /// <summary>
        /// Both arrays are null until assigned; no empty array is created.
        /// </summary>
        public string[] ZipcodeList { get; set; }
        public string[] CityList { get; set; }
        public bool bLoadingAd { get; set; }
        public int CustomerType { get; set; }
    }

    public class CompanyInfo
    {
        /// <summary>
        /// These minimums are float, unlike Product.Price, so comparing them with a decimal order
        /// total needs a conversion.
        /// </summary>
        public float OrderMinium { get; set; }
        public float DeliveryMinium { get; set; }
        public string SendOrderURL { get; set; }
        public string SecondSendOrderURL { get; set; }
        public string IngridentEnglish { get; set; }
        public string IngridentForeign { get; set; }
        public string SideOrderEnglish { get; set; }
        public string SideOrderForeign { get; set; }
        public string OrderNoteEnglish { get; set; }
        public string OrderNoteForeign { get; set; }
    }

    public class CompanyInfoResult
    {
        public CompanyInfo Company { get; set; }
    }

    /// <summary>
    /// The menu of SampleMenu.txt (JSON).
    /// </summary>
    public class SampleMenu
    {
        public List<SampleMenuItem> Items { get; set; }
    }

    public class SampleMenuItem
    {
        public string ItemName { get; set; }
        public string ForeignName { get; set; }
        public int CategoryID { get; set; }
        public bool Spicy { get; set; }
        public float Price { get; set; }
        public bool Status { get; set; }
        public string Description { get; set; }
        public string ItemShortName { get; set; }
        public string ImageFile { get; set; }
    }

    /// <summary>
    /// The upload host's reply (JSON).
    /// </summary>
    public class UploadFileResult
    {
        public string Message { get; set; }
    }
}
