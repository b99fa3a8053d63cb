/*
 * Lists the items of FormMainTab.alOldOrder as ticked or unticked entries, one per item and in the
 * same order. On OK, each entry's tick is written back to the item at that same index, and the
 * detail grid is then redrawn. The caller must set m_ptMainTab before the form loads. alOldOrder
 * must keep its order and count between Load and OK.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace EzOrder
{
    /// <summary>
    /// Marks items of the old order loaded in the order manager as void: the items of
    /// FormMainTab.alOldOrder are listed, void ones ticked; OK voids the ticked ones, un-voids the
    /// others and shows the result in the order detail grid, from which buttonVoidItem_Click saves
    /// the order.
    /// </summary>
    public class FormVoidItem : Form
    {
        /// <summary>
        /// Owner whose order data is read and changed here. It is dereferenced without a null check
        /// in Load and on OK.
        /// </summary>
        public FormMainTab m_ptMainTab;

        private Label labelOrder;
        private CheckedListBox checkedListBoxItem;
        private Button buttonOK;
        private Button buttonCancel;

        public FormVoidItem()
        {
            labelOrder = new Label();
            checkedListBoxItem = new CheckedListBox();
            buttonOK = new Button();
            buttonCancel = new Button();

            labelOrder.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold);
            labelOrder.Location = new Point(12, 9);
            labelOrder.Size = new Size(460, 24);
            checkedListBoxItem.Font = new Font("Microsoft Sans Serif", 12F);
            // Ticks an entry with one click, instead of a first click that only selects it.
            checkedListBoxItem.CheckOnClick = true;
            checkedListBoxItem.Location = new Point(12, 40);
            checkedListBoxItem.Size = new Size(460, 264);
            buttonOK.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold);
            buttonOK.Location = new Point(260, 316);
            buttonOK.Size = new Size(100, 40);
            buttonOK.Text = "OK";
            // The form closes after buttonOK_Click has returned, so the changes are applied before
            // the dialog ends. Cancel closes without calling anything on m_ptMainTab.
            buttonOK.DialogResult = DialogResult.OK;
            buttonOK.Click += new EventHandler(buttonOK_Click);
            buttonCancel.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold);
            buttonCancel.Location = new Point(372, 316);
            buttonCancel.Size = new Size(100, 40);
            buttonCancel.Text = "Cancel";
            buttonCancel.DialogResult = DialogResult.Cancel;

            ClientSize = new Size(484, 368);
            Controls.Add(labelOrder);
            Controls.Add(checkedListBoxItem);
            Controls.Add(buttonOK);
            Controls.Add(buttonCancel);
            // Pressing Enter performs a click on buttonOK, so it runs buttonOK_Click too.
            AcceptButton = buttonOK;
            CancelButton = buttonCancel;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Void Item";
            Load += new EventHandler(FormVoidItem_Load);
        }

        private void FormVoidItem_Load(object sender, EventArgs e)
        {
            // With no old order loaded, the label is left blank but the items are still listed.
            if (m_ptMainTab.m_OldOI != null)
            {
                labelOrder.Text = "Order #" + m_ptMainTab.m_OldOI.strGetOrderID() + ": tick the items to void";
            }
            foreach (Order item in FormMainTab.alOldOrder)
            {
                // The line total is price times quantity, in the current culture's currency
                // format. For quantity 2 and price 3.5 under en-US this gives "2 x Soup  $7.00".
                string strItem = string.Format("{0} x {1}  {2:c}", item.sGetItemQty(), item.strGetItemName(), item.sGetItemPrice() * item.sGetItemQty());
                // Items already void start ticked, so opening the dialog and pressing OK leaves
                // every status as it was.
                checkedListBoxItem.Items.Add(strItem, item.iGetItemStatus() == FormMainTab.ORDER_ITEM_VOID);
            }
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < checkedListBoxItem.Items.Count; i++)
            {
                // Index i of the list is the item's index in alOldOrder. Unticked entries are
                // passed as false, so they are un-voided as well.
                m_ptMainTab.vVoidOldOrderItem(i, checkedListBoxItem.GetItemChecked(i));
            }
            // Redraws the order detail grid from the updated items.
            m_ptMainTab.BindOldOrderData(0);
        }
    }
}
