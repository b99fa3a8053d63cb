/*
 * Pairs display text with any value; a combo box shows Text through ToString.
 */
namespace EzOrder
{
    public class ComboboxItemCode
    {
        public string Text { get; set; }
        public object Value { get; set; }

        public override string ToString()
        {
            return Text;
        }
    }


}
