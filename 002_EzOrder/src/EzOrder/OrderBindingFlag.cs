namespace EzOrder
{
    /// <summary>
    /// Options of FormMainTab.BindOrderData: 0 shows the old order, any other value the current
    /// order.
    /// </summary>
    public class OrderBindingFlag
    {
        public const int BIND_ORDER_LIST = 1;
        public const int BIND_ALL = 2;
    }
}
