/*
 * Holds one row of the Groups table and, after ProductDBHandler.GetEx runs, the visible categories
 * found under its name.
 */
using System.Collections.Generic;

namespace CalbeNix
{
    public class Group
    {       
        public int GroupID { get; set; }         
        public virtual string GroupName { get; set; }
        public virtual string Description { get; set; }
        public virtual bool GroupShow { get; set; }       
        public virtual ICollection<Category> Categories { get; set; } 
    }
}
