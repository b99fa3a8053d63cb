namespace CalbeNix
{
    /// <summary>
    /// Editor of the order database's SideItems (Form1's button3).
    /// </summary>
    public class Form10 : FormTableEditor
    {
        public Form10(string orderDbPath) : base(orderDbPath, "SideItems", "Edit Side Items")
        {
        }
    }
}
