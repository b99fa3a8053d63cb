namespace CalbeNix
{
    /// <summary>
    /// Editor of the order database's Items (Form1's buttonEditItem).
    /// </summary>
    public class Form7 : FormTableEditor
    {
        public Form7(string orderDbPath) : base(orderDbPath, "Items", "Edit Items")
        {
        }
    }
}
