/*
 * Adds an event that passes the resized ColumnHeader, and a switch that blocks width changes.
 */
using System;
using System.Windows.Forms;

namespace EzOrder
{
    public class ColumnHeaderChangedEventArgs : EventArgs
    {
        public ColumnHeader ColumnHeader;

        public ColumnHeaderChangedEventArgs(ColumnHeader columnHeader)
        {
            ColumnHeader = columnHeader;
        }
    }

    public delegate void ColumnHeaderChangedEventHandler(object sender, ColumnHeaderChangedEventArgs e);

    /// <summary>
    /// ListView that reports a column resized by the user; AllowResizing false keeps the widths.
    /// </summary>
    public class MyListView : ListView
    {
        /// <summary>
        /// Can be changed at any time. It is checked on each resize attempt.
        /// </summary>
        public bool AllowResizing = true;
        public event ColumnHeaderChangedEventHandler ColumnHeaderChanged;

        protected override void OnColumnWidthChanging(ColumnWidthChangingEventArgs e)
        {
            if (!AllowResizing)
            {
                // Cancelling alone may still let the drag show a width, so NewWidth is also reset
                // to the current width.
                e.Cancel = true;
                e.NewWidth = Columns[e.ColumnIndex].Width;
            }
            base.OnColumnWidthChanging(e);
        }

        protected override void OnColumnWidthChanged(ColumnWidthChangedEventArgs e)
        {
            // Runs after the base handler, so listeners read the width already applied. Nothing is
            // raised when no handler is attached.
            base.OnColumnWidthChanged(e);
            if (ColumnHeaderChanged != null)
                ColumnHeaderChanged(this, new ColumnHeaderChangedEventArgs(Columns[e.ColumnIndex]));
        }
    }
}
