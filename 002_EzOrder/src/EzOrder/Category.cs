/*
 * Holds a category ID and one boolean flag, UseCategoryItemPrice, as plain fields with no
 * validation; the parameterless constructor leaves them at 0 and false.
 */
namespace EzOrder
{
    public class Category
    {
        private int iCategoryID;
        private bool bUseCategoryItemPrice;
      
        public Category()
        {}

        /// <summary>
        /// Copies both arguments straight into the fields, so any integer ID is accepted, including
        /// zero or a negative one.
        /// </summary>
        public Category(int CategoryID, bool UseCategoryItemPrice )
        {
            iCategoryID = CategoryID;
            bUseCategoryItemPrice = UseCategoryItemPrice;
           
        }
        #region Getter Setter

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

        public bool UseCategoryItemPrice
        {
            get
            {
                return bUseCategoryItemPrice;
            }
            set
            {
                bUseCategoryItemPrice = value;
            }
        }
        #endregion
    }
}
