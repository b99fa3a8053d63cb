namespace CalbeNix
{
    /// <summary>
    /// Editor of the order database's Groups (Form1's buttonEditGroup).
    /// </summary>
    public class Form8 : FormTableEditor
    {
        public Form8(string orderDbPath) : base(orderDbPath, "Groups", "Edit Groups")
        {
        }
    }
}
