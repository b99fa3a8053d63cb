using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace EzOrder
{
    /// <summary>
    /// Number column of the current order grid that paints the cells of the items ticked in the
    /// row's Select column on a coloured background.
    /// </summary>
    public class DataGridOrderColoredTextBoxColumn : DataGridTextBoxColumn
    {
        protected override void Paint(Graphics g, Rectangle bounds, CurrencyManager source, int rowNum, Brush backBrush, Brush foreBrush, bool alignToRight)
        {
            if (rowNum < source.Count)
            {
                DataRowView row = source.List[rowNum] as DataRowView;
                if (row != null && row.DataView.Table.Columns.Contains("Select") && (row["Select"] is bool) && (bool)row["Select"])
                {
                    backBrush = Brushes.LightSkyBlue;
                }
            }
            base.Paint(g, bounds, source, rowNum, backBrush, foreBrush, alignToRight);
        }
    }
}
