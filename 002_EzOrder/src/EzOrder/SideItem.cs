/*
 * Carries one side item's data: ID, names, price, an item ID, a category ID, a back color string
 * and an ordering number. Each is exposed by a plain property with no checks, and the
 * parameterless constructor leaves the numbers at zero and the strings null.
 */
using System;

namespace EzOrder
{
    public class SideItem
    {
        private int iSideItemID;
        private String strItemName;
        private String strItemForeignName;
        private float sItemPrice;
        private int iItemID;
        private int iCategoryID;
        private String strBackColor;
        private int iOrderingNum;

        public SideItem()
        {
        }

        /// <summary>
        /// Parameter order differs from field order: Price comes before CategoryID, which comes
        /// before ItemID, so positional callers must pass the category ID fifth and the item ID
        /// sixth.
        /// </summary>
        public SideItem(int SideItemID, String ItemName, String ItemForeignName, float Price, int CategoryID, 
                        int ItemID, String backColor, int OrderingNum)
        {
            iSideItemID = SideItemID;
            strItemName = ItemName;
            strItemForeignName = ItemForeignName;
            sItemPrice = Price;
            iCategoryID = CategoryID;
            // Set through the ItemID property, which stores the value straight into iItemID, the
            // same effect as the direct field writes around it.
            this.ItemID = ItemID;
            strBackColor = backColor;
            iOrderingNum = OrderingNum;
        }

        #region Getter Setter

        public int OrderingNum
        {
            get
            {
                return iOrderingNum;
            }
            set
            {
                iOrderingNum = value;
            }
        }
        /// <summary>
        /// The color is kept as free text; nothing here parses or checks it.
        /// </summary>
        public String BackColor
        {
            get
            {
                return strBackColor;
            }
            set
            {
                strBackColor = value;
            }
        }
        public int SideItemID
        {
            get
            {
                return iSideItemID;
            }
            set
            {
                iSideItemID = value;
            }
        }

        public int ItemID
        {
            get
            {
                return iItemID;
            }
            set
            {
                iItemID = value;
            }
        }

        public String Name
        {
            get
            {
                return strItemName;
            }
            set
            {
                strItemName = value;
            }
        }

        public String ForeignName
        {
            get
            {
                return strItemForeignName;
            }
            set
            {
                strItemForeignName = value;
            }
        }

        /// <summary>
        /// Price is a float, so decimal amounts are held approximately; 0.1, for example, is not
        /// stored exactly.
        /// </summary>
        public float Price
        {
            get
            {
                return sItemPrice;
            }
            set
            {
                sItemPrice = value;
            }
        }

        public int CategoryID
        {
            get
            {
                return iCategoryID;
            }
            set
            {
                iCategoryID = value;
            }
        }
        #endregion

    }
}
