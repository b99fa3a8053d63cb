namespace CalbeNix
{
    /// <summary>
    /// Editor of the order database's Categories (Form1's buttonEditCategory).
    /// </summary>
    public class Form6 : FormTableEditor
    {
        public Form6(string orderDbPath) : base(orderDbPath, "Categories", "Edit Categories")
        {
        }
    }
}
