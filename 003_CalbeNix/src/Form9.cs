namespace CalbeNix
{
    /// <summary>
    /// Editor of the order database's Ingrident table (Form1's buttonEditIngrident).
    /// </summary>
    public class Form9 : FormTableEditor
    {
        public Form9(string orderDbPath) : base(orderDbPath, "Ingrident", "Edit Ingredients")
        {
        }
    }
}
