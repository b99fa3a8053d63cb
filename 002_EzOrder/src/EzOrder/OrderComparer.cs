using System.Collections;

namespace EzOrder
{
    /// <summary>
    /// Sorts an ArrayList of Order by Order.CompareTo: higher OrderingNum first.
    /// </summary>
    public class OrderComparer : IComparer
    {
        public int Compare(object x, object y)
        {
            return ((Order)x).CompareTo(y);
        }
    }
}
