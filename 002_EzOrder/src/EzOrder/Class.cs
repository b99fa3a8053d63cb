/*
 * Plain data holders for a point-of-sale menu and order flow: menu ingredients and items, ordered
 * lines, caller records, per-order payment figures grouped under a label, staff logins and
 * item-code pairs. Each is filled through its constructor and then read through properties, getter
 * methods or public fields. Only Item does more than assign: its constructor turns four ID strings
 * into ArrayLists through FormMainTab.alParseArrayList. Order does not reference an Item object;
 * it repeats the item's ID, name, short name, price and CategoryID as separate values.
 */
using System;
using System.Collections;

namespace EzOrder
{
    /// <summary>
    /// A menu ingredient with IngridentName, IngridentForeignName, a float Price, a BackColor
    /// string and an OrderingNum, all readable and writable through properties.
    /// </summary>
    public class Ingrident
    {
        #region data members
        private int iIngridentID;
        private string strIngridentName;
        private string strIngridentForeignName;
        /// <summary>
        /// Held as float, so prices carry binary rounding; for example 0.1f is not exactly one
        /// tenth, and sums of many prices can drift by small fractions.
        /// </summary>
        private float sIngridentPrice;
        private string strBackColor;
        /// <summary>
        /// Kept exactly as given; nothing in this class checks that it is unique or non-negative.
        /// </summary>
        private int iOrderingNum;
        #endregion


        /// <summary>
        /// Leaves every string null and every number zero, so callers using this form must set the
        /// properties before reading names or colours.
        /// </summary>
        public Ingrident()
        {
        }

        public Ingrident(int IngridentID, string IngridentName, string IngridentForeignName, float Price, string backColor, int OrderingNum)
        {
            this.iIngridentID       = IngridentID;
            this.strIngridentName   = IngridentName;
            this.strIngridentForeignName = IngridentForeignName;
            this.sIngridentPrice    = Price;
            this.strBackColor       = backColor;
            this.iOrderingNum       = OrderingNum; 
        }

        #region data access
        public int OrderingNum
        {
            get { return iOrderingNum; }
            set { iOrderingNum = value; }
        }

        public string BackColor
        {
            get { return strBackColor; }
            set { strBackColor = value; }
        }

        public int IngridentID
        {
            get { return iIngridentID; }
            set { iIngridentID = value; }
        }
        public string IngridentName
        {
            get { return strIngridentName; }
            set { strIngridentName = value; }
        }

        public string IngridentForeignName
        {
            get { return strIngridentForeignName; }
            set { strIngridentForeignName = value; }
        }

        public float Price
        {
            
            get { return sIngridentPrice; }
            set { sIngridentPrice = value; }

            
        }
        #endregion
    }

    /// <summary>
    /// A menu item with display, price, tax and colour settings plus four ID lists. When built
    /// through the full constructor, each list is either a non-empty ArrayList from the parser or
    /// null, never an empty list, so readers test for null to mean "none".
    /// </summary>
    public class Item
    {
        #region data members
        private int iItemID;
        private string strItemName;
        private string strItemShortName;
        private float sItemPrice;
        private string strItemImage;
        private bool bNonTaxable;
        private int iOrderingNum;
        private string strItemFontColor;
        private string strItemBackColor;
        private int iCategoryID;

        private string strItemForeignName;

        private bool bSpicy;
        private string sItemCode;
       
        /// <summary>
        /// An ArrayList of printer IDs parsed from the constructor's ItemPrinterID string, not a
        /// single string; null when parsing gave no entries.
        /// </summary>
        private ArrayList strItemPrinterID;
        private ArrayList CombItemIDList;
        /// <summary>
        /// Stored independently of SideOrderItemID: the flag can be true while the side-order list
        /// is null, so a caller needs both to decide whether side orders exist.
        /// </summary>
        private bool bItemHasSideOrder;
        private ArrayList SideOrderItemID;
        private ArrayList IngridentID;

        #endregion

        
        
        public Item()
        {
        }


        /// <summary>
        /// Copies the scalar arguments straight into fields, then builds the lists. The
        /// combination, side-order and ingredient strings are parsed only when not "", and both ""
        /// and an empty parse result leave the list null. Example: CombItemID "" sets
        /// ItemCombItemIDList to null without calling the parser, while a string that parses to no
        /// entries also ends as null.
        /// </summary>
        public Item(int ItemID, string ItemName, string ShortName, float Price,string Image,
                    bool bNTaxable, int iOrderingNum, string ItemFontColor,int iCategoryID, string ItemForeignName, string strItemBackColor, string ItemPrinterID,string CombItemID, bool Spicy, bool hasSideOrder, string SideOrderItemID, string IngridentID,string ItemCode)
        {
            this.iItemID = ItemID;
            this.strItemName = ItemName;
            this.strItemShortName = ShortName;
            this.sItemPrice = Price;
            this.strItemImage = Image;
            this.iOrderingNum = iOrderingNum;
            this.bNonTaxable = bNTaxable;
            this.strItemFontColor = ItemFontColor;
            this.iCategoryID = iCategoryID;
            this.strItemForeignName = ItemForeignName;
            this.strItemBackColor = strItemBackColor;
            // Goes through the Spicy property, whose setter only assigns bSpicy, so the result
            // matches a direct field write.
            this.Spicy = Spicy;

            this.sItemCode = ItemCode;
            ArrayList PrinterTmp = new ArrayList();
            // Unlike the three lists below, no "" check comes first, so the parser receives the
            // printer string whatever it holds.
            PrinterTmp = FormMainTab.alParseArrayList(ItemPrinterID);
            // Normalised to null: readers of ItemPrinterID see null, not an empty list, when no
            // printer IDs were parsed.
            if (PrinterTmp.Count == 0)
                PrinterTmp = null;
            this.ItemPrinterID = PrinterTmp;

            ArrayList CombTmp = new ArrayList();
            if (CombItemID != "")
            {
                CombTmp = FormMainTab.alParseArrayList(CombItemID);
                if (CombTmp.Count == 0)
                    CombTmp = null;
                this.ItemCombItemIDList = CombTmp;
            }
            else
                this.ItemCombItemIDList = null;

            this.ItemHasSideOrder = hasSideOrder;
            // Same pattern as the combination list, reusing the CombTmp variable; each branch
            // assigns the parser's result before storing it.
            if (SideOrderItemID != "")
            {
                CombTmp = FormMainTab.alParseArrayList(SideOrderItemID);
                if (CombTmp.Count == 0)
                    CombTmp = null;
                this.ItemSideOrderIDList = CombTmp;
            }
            else
                this.ItemSideOrderIDList = null;

            if (IngridentID != "")
            {
                CombTmp = FormMainTab.alParseArrayList(IngridentID);
                if (CombTmp.Count == 0)
                    CombTmp = null;
                this.IngridentIDList = CombTmp;
            }
            else
                this.IngridentIDList = null;
            
        }

        #region data access
        public string ItemCode
        {
            get { return sItemCode; }
            set { sItemCode = value; }
        }

        /// <summary>
        /// Hands out the stored ArrayList itself, so a caller that adds or removes entries changes
        /// this item's ingredient list.
        /// </summary>
        public ArrayList IngridentIDList
        {
            
            get { return IngridentID; }
            set { IngridentID = value; }

        }

        public bool ItemHasSideOrder
        {
            get { return bItemHasSideOrder; }
            set { bItemHasSideOrder = value; }

        }
        public ArrayList ItemSideOrderIDList
        {
            get { return SideOrderItemID; }
            set { SideOrderItemID = value; }

        }
                

        public ArrayList ItemCombItemIDList
        {

            get { return CombItemIDList; }
            set { CombItemIDList = value; }

        }

        public ArrayList ItemPrinterID
        {
            get { return strItemPrinterID; }
            set { strItemPrinterID = value; }
        }

        public String ItemBackColor
        {
            get { return strItemBackColor; }
            set { strItemBackColor = value; }
        }
        
        public string ItemForeignName
        {
            get { return strItemForeignName; }
            set { strItemForeignName = value; }

        }

        public int CategoryID
        {
            get { return iCategoryID; }
            set { iCategoryID = value; }
        }

        public int ItemID
        {
            get { return iItemID; }
            set { iItemID = value; }
        }

        public int OrderingNum
        {
            get { return iOrderingNum; }
            set { iOrderingNum = value; }
        }

        public bool NonTaxable
        {
            get { return bNonTaxable; }
            set { bNonTaxable = value; }
        }

        public bool Spicy
        {
            get { return bSpicy; }
            set { bSpicy = value; }
        }

        public string Name
        {
            get { return strItemName; }
            set { strItemName = value; }
        }
        public string ShortName
        {
            get { return strItemShortName; }
            set { strItemShortName = value; }
        }

        public float Price
        {
            get { return sItemPrice; }
            set { sItemPrice = value; }
        }

        public string Image
        {
            get { return strItemImage; }
            set { strItemImage = value; }
        }
        public string ItemFontColor
        {
            get { return strItemFontColor; }
            set { strItemFontColor = value; }
        }
        #endregion
    }

    /// <summary>
    /// One ordered line: item ID, name, short name, unit price, float quantity, comment,
    /// CategoryID, an int status and an OrderingNum. Only ItemID, OrderingNum, Price and Comment
    /// have setters; quantity, status, category and names are fixed after construction and read
    /// through Get methods.
    /// </summary>
    public class Order
    {
        #region data members
        private int iItemID;
        private string strItemName;
        private float sItemPrice;
        /// <summary>
        /// Float, so fractional quantities such as 0.5 can be stored as well as whole counts.
        /// </summary>
        private float sItemQty;
        private string strItemComment;
        private int iStatus;
        private int iCategoryID;
        private string strItemShortName;

        private int iOrderingNum;
        #endregion

        public Order()
        {
        }
        
        public Order(int ItemID, string ItemName, float ItemPrice, float ItemQty, string ItemComment,int iCategoryID,int iStatus,string ItemShortName,int iOrderingNum)
        {
            this.iItemID = ItemID;
            this.strItemName = ItemName;
            this.sItemPrice = ItemPrice;
            this.sItemQty = ItemQty;
            this.strItemComment = ItemComment;
            this.iCategoryID = iCategoryID;
            this.iStatus=iStatus;
            this.strItemShortName = ItemShortName;
             
            this.iOrderingNum = iOrderingNum;
        }

        #region data access
        public int ItemID
        {
            get { return iItemID; }
            set { iItemID = value; }
        }

        public int OrderingNum
        {
            get { return iOrderingNum; }
            set { iOrderingNum = value; }
        }

        

        public float Price
        {
            get { return sItemPrice; }
            set { sItemPrice = value; }
        }


        public string Comment
        {
            get { return strItemComment; }
            set { strItemComment = value; }
        }
        public String strGetItemShortName()
        {
            return strItemShortName;
        }
        public int iGetItemCategoryID()
        {
            return iCategoryID;
        }
        public int iGetItemStatus()
        {
            return iStatus; 
        }
        public int iGetItemID()
        {
           
            return iItemID;
        }
        public String strGetItemName()
        {
            return strItemName;
        }
        public float sGetItemPrice()
        {
            return sItemPrice;
        }
        public float sGetItemQty()
        {
            return sItemQty;
        }
        public String strGetItemComment()
        {
            return strItemComment;
        }

        /// <summary>
        /// Compares obj's OrderingNum against this one, the reverse of the usual direction, so
        /// ordering by it is descending. Example: this 2 and obj 5 give 5.CompareTo(2) = 1, placing
        /// this after obj. The cast throws InvalidCastException for a non-Order argument and
        /// NullReferenceException for null.
        /// </summary>
        public int CompareTo(object obj)
        {
            return ((Order)obj).iOrderingNum.CompareTo(this.iOrderingNum);
        }

        #endregion
    }

    /// <summary>
    /// One incoming call record with time, phone number, name and note, all kept as strings; there
    /// are getters and no setters, so the values stay as passed to the constructor.
    /// </summary>
    public class CallID
    {

        #region data members
        private string strTime;
        private string strPhoneNum;
        private string strName;
        private string strNote;
        #endregion

        public CallID()
        {
        }

        #region data access
        public String strGetTime()
        {
            return strTime;
        }
        public String strGetPhoneNum()
        {
            return strPhoneNum;
        }
        public String strGetName()
        {
            return strName;
        }
        public String strGetNote()
        {
            return strNote;
        }
        #endregion

        public CallID(string Time, string Phone, string Name, string Note)
        {
            strTime = Time;
            strPhoneNum = Phone;
            strName = Name;
            strNote = Note;
        }
    }
    /// <summary>
    /// Payment figures for a single order in public fields. Total, discount and tip are floats,
    /// while the four split amounts are strings defaulting to "0.0", so any arithmetic on splits
    /// has to parse them first.
    /// </summary>
    public class OrderStat
    {
        public string strOrderID = "";


        public float sOrderTotal;
        public float sOrderDiscount;
        public float sOrderTip;
        public string strPayType = "";
        public string sSplitCredit = "0.0";
        public string sSplitCheck = "0.0";
        public string sSplitCash = "0.0";
        public string sSplitOther = "0.0";
        /// <summary>
        /// Defaults to false when the parameterless constructor is used.
        /// </summary>
        public bool isOnlineOrder;
        public OrderStat()
        {
            
        }
        public OrderStat(string strOrderID,float sOrderTotal, float sOrderDiscount, float sOrderTip, 
            string PayType, string sSplitCredit, string sSplitCheck, string sSplitCash, string sSplitOther,bool bOnlineOrder)
        {
            this.strOrderID = strOrderID;
            this.sOrderTotal = sOrderTotal;
            this.sOrderDiscount = sOrderDiscount;
            this.sOrderTip = sOrderTip;
            this.strPayType = PayType;
            this.sSplitCredit = sSplitCredit;
            this.sSplitCheck = sSplitCheck;
            this.sSplitCash = sSplitCash;
            this.sSplitOther = sSplitOther;
            this.isOnlineOrder = bOnlineOrder;
        }
    };
    /// <summary>
    /// Groups OrderStat entries under one strType label. alOrderStat is created with the object, so
    /// it is an empty list rather than null even after the parameterless constructor.
    /// </summary>
    public class StatisticOrder
    {
        public string strType;
        public ArrayList alOrderStat = new ArrayList();
        public StatisticOrder()
        {
        }
        public StatisticOrder(string Type, OrderStat OS)
        {
            strType = Type;
            // On the freshly created list, inserting at index 0 leaves OS as the only entry. The
            // list is untyped, so readers cast elements back to OrderStat.
            alOrderStat.Insert(0, OS);
        }
        
    }
    /// <summary>
    /// A staff login record with user name, passcode, an integer security level and first name,
    /// held in public fields and stored exactly as given.
    /// </summary>
    public class Employee
    {
        public string strUserName;
        public string strPasscode;
        public int iSecurityLevel;
        public string strFirstName;
        public Employee()
        {
        }

        public Employee(string user, string passcode, int Security,string FirstName)
        {
            strUserName = user;
            strPasscode = passcode;
            iSecurityLevel = Security;
            this.strFirstName = FirstName;
        }
    }


    /// <summary>
    /// Pairs an item ID with a code string; defaults are 0 and "", so the parameterless form never
    /// holds a null code.
    /// </summary>
    public class Item_Code
    {
        public int ItemId = 0;
        public string ItemCode = "";

        public Item_Code()
        { 
        

        }
        public Item_Code(int id, string code)
        {
            ItemId =id;
            ItemCode = code;
        } 


    }
}
