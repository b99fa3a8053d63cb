using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace EzOrder
{
    /// <summary>
    /// Text column of the order list (Time, Comment, SplitInfo) that paints the cells of unpaid
    /// orders, rows whose Paid column is false, on a coloured background.
    /// </summary>
    public class DataGridColoredTextBoxColumn : DataGridTextBoxColumn
    {
        protected override void Paint(Graphics g, Rectangle bounds, CurrencyManager source, int rowNum, Brush backBrush, Brush foreBrush, bool alignToRight)
        {
            if (rowNum < source.Count)
            {
                DataRowView row = source.List[rowNum] as DataRowView;
                if (row != null && row.DataView.Table.Columns.Contains("Paid") && (row["Paid"] is bool) && !(bool)row["Paid"])
                {
                    backBrush = Brushes.LightPink;
                }
            }
            base.Paint(g, bounds, source, rowNum, backBrush, foreBrush, alignToRight);
        }
    }
}
