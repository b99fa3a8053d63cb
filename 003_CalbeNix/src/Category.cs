/*
 * Holds one category row as ProductDBHandler reads it: ID, display name, full stored name, group
 * name, loading level and visibility, plus the active products that GetEx and Get attach to it.
 */
using System.Collections.Generic;


namespace CalbeNix
{
    public class Category
    {
        public int CategoryID { get; set; }
        public virtual string CategoryName { get; set; }
        public virtual string CategoryForeignName { get; set; }
        public virtual bool CategoryShow { get; set; }
        public virtual string GroupName { get; set; }
        public virtual int LoadingLevel { get; set; }
        public virtual string LoadingDay { get; set; }
        public virtual int LoadingTimeStart { get; set; }
        public virtual int LoadingTimeEnd { get; set; }
        public virtual bool DayTimeHidden
        {
            get;
            set;
        }
        public virtual ICollection<Product> Products { get; set; } 
    }
}
