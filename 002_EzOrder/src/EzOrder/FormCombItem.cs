/*
 * Builds the combo's entry list on Load, lets the user swap an entry's item, and rebuilds the
 * comment on OK. FormCombItem_Load fills m_alEntry with "qtyxID" strings, taken from the raw half
 * of an earlier comment or from the item's combo list, and drops malformed entries. vShowEntries
 * redraws listBoxCombo from m_alEntry, so every change goes to m_alEntry first and is then
 * redrawn. buttonReplace_Click rewrites one entry in place. OK_Click joins the entries into
 * strComment, and the OK button's DialogResult then closes the dialog.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace EzOrder
{
    /// <summary>
    /// Fixed combo item picker for iItemID. Lists the combo's "qty x item ID" entries (the item's
    /// combo list, or the raw half of a comment it made before); with the "Modify Combo Item"
    /// setting an entry's item can be swapped for one of the "Combo Item ID List". Returns
    /// strComment as bIsCombItem writes it, "2xSoup,1xRoll|2x1,1x2", and strPrice, the combo's list
    /// price unless the caller gave one.
    /// </summary>
    public class FormCombItem : Form
    {
        public FormMainTab m_ptMainTab;
        public int iItemID;
        public string strComment;
        public string strPrice;
        /// <summary>
        /// Each entry is "qtyxID", for example "2x1", and its index matches its row in
        /// listBoxCombo.
        /// </summary>
        private ArrayList m_alEntry = new ArrayList();
        private ListBox listBoxCombo;
        private ListBox listBoxReplace;
        private Button buttonReplace;
        private Button OK;
        private Button Cancel;

        public FormCombItem()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.listBoxCombo = new System.Windows.Forms.ListBox();
            this.listBoxReplace = new System.Windows.Forms.ListBox();
            this.buttonReplace = new System.Windows.Forms.Button();
            this.OK = new System.Windows.Forms.Button();
            this.Cancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // listBoxCombo
            // 
            this.listBoxCombo.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F);
            this.listBoxCombo.Location = new System.Drawing.Point(12, 12);
            this.listBoxCombo.Name = "listBoxCombo";
            this.listBoxCombo.Size = new System.Drawing.Size(300, 280);
            this.listBoxCombo.TabIndex = 0;
            // 
            // listBoxReplace
            // 
            this.listBoxReplace.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F);
            this.listBoxReplace.Location = new System.Drawing.Point(324, 12);
            this.listBoxReplace.Name = "listBoxReplace";
            this.listBoxReplace.Size = new System.Drawing.Size(300, 220);
            this.listBoxReplace.TabIndex = 1;
            // 
            // buttonReplace
            // 
            this.buttonReplace.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.buttonReplace.Location = new System.Drawing.Point(324, 240);
            this.buttonReplace.Name = "buttonReplace";
            this.buttonReplace.Size = new System.Drawing.Size(300, 50);
            this.buttonReplace.TabIndex = 2;
            this.buttonReplace.Text = "<< Replace";
            this.buttonReplace.Click += new System.EventHandler(this.buttonReplace_Click);
            // 
            // OK
            // 
            this.OK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.OK.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F);
            this.OK.Location = new System.Drawing.Point(205, 305);
            this.OK.Name = "OK";
            this.OK.Size = new System.Drawing.Size(105, 55);
            this.OK.TabIndex = 3;
            this.OK.Text = "OK";
            this.OK.Click += new System.EventHandler(this.OK_Click);
            // 
            // Cancel
            // 
            this.Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Cancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F);
            this.Cancel.Location = new System.Drawing.Point(324, 305);
            this.Cancel.Name = "Cancel";
            this.Cancel.Size = new System.Drawing.Size(105, 55);
            this.Cancel.TabIndex = 4;
            this.Cancel.Text = "Cancel";
            // 
            // FormCombItem
            // 
            this.AcceptButton = this.OK;
            this.CancelButton = this.Cancel;
            this.ClientSize = new System.Drawing.Size(636, 372);
            this.Controls.Add(this.Cancel);
            this.Controls.Add(this.OK);
            this.Controls.Add(this.buttonReplace);
            this.Controls.Add(this.listBoxReplace);
            this.Controls.Add(this.listBoxCombo);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "FormCombItem";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Combo";
            this.Load += new System.EventHandler(this.FormCombItem_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void FormCombItem_Load(object sender, EventArgs e)
        {
            string strList = "";
            // An earlier comment holds the display names before the first "|" and the raw list
            // after it. For "2xSoup,1xRoll|2x1,1x2" this takes "2x1,1x2" and ignores the names.
            if (!string.IsNullOrEmpty(strComment) && strComment.IndexOf("|") >= 0)
            {
                strList = strComment.Substring(strComment.IndexOf("|") + 1);
            }
            else if (m_ptMainTab.GetItemCombItemIDListInHashTbl(iItemID) != null)
            {
                // ToArray(typeof(string)) needs every element of the item's combo list to be a
                // string.
                strList = string.Join(",", (string[])m_ptMainTab.GetItemCombItemIDListInHashTbl(iItemID).ToArray(typeof(string)));
            }
            foreach (object obj in FormMainTab.alParseArrayList(strList))
            {
                int iID;
                string strEntry = obj.ToString();
                // iPos > 0 needs at least one quantity character before the first "x", and the
                // text after it must parse as an int. Entries such as "x5" or "2xA" are dropped
                // here, so strGetEntryQty and iGetEntryItemID never fail on stored entries.
                int iPos = strEntry.IndexOf("x");
                if (iPos > 0 && int.TryParse(strEntry.Substring(iPos + 1), out iID))
                {
                    m_alEntry.Add(strEntry);
                }
            }
            vShowEntries();

            // The replace controls show only when the setting is on and the replacement list
            // exists.
            bool bModify = m_ptMainTab.m_bModifyCombItem && m_ptMainTab.alCombItemIDList != null;
            listBoxReplace.Visible = bModify;
            buttonReplace.Visible = bModify;
            if (bModify)
            {
                foreach (object obj in m_ptMainTab.alCombItemIDList)
                {
                    int iID;
                    // Non-numeric IDs in the list are skipped. Each kept ID's Value is what
                    // buttonReplace_Click writes into an entry.
                    if (int.TryParse(obj.ToString(), out iID))
                    {
                        listBoxReplace.Items.Add(new ComboboxItemCode { Text = m_ptMainTab.strGetDisplayItemName(iID), Value = iID });
                    }
                }
            }
            TopMost = true;
        }

        private string strGetEntryQty(string strEntry)
        {
            // The quantity is the text before the first "x", so "2x1" gives "2". It is kept as
            // text and not checked as a number.
            return strEntry.Substring(0, strEntry.IndexOf("x"));
        }

        private int iGetEntryItemID(string strEntry)
        {
            return int.Parse(strEntry.Substring(strEntry.IndexOf("x") + 1));
        }

        private void vShowEntries()
        {
            // Clear resets the selection, so the index is saved first and restored, or set to -1
            // if the list got shorter.
            int iSelected = listBoxCombo.SelectedIndex;
            listBoxCombo.Items.Clear();
            foreach (string strEntry in m_alEntry)
            {
                listBoxCombo.Items.Add(strGetEntryQty(strEntry) + " x " + m_ptMainTab.strGetDisplayItemName(iGetEntryItemID(strEntry)));
            }
            listBoxCombo.SelectedIndex = iSelected < listBoxCombo.Items.Count ? iSelected : -1;
        }

        /// <summary>
        /// The chosen item takes the selected entry's place with the same quantity.
        /// </summary>
        private void buttonReplace_Click(object sender, EventArgs e)
        {
            if (listBoxCombo.SelectedIndex < 0 || listBoxReplace.SelectedIndex < 0)
            {
                return;
            }
            ComboboxItemCode item = (ComboboxItemCode)listBoxReplace.SelectedItem;
            int iIndex = listBoxCombo.SelectedIndex;
            // With entry "2x1" and chosen ID 7, the entry becomes "2x7".
            m_alEntry[iIndex] = strGetEntryQty(m_alEntry[iIndex].ToString()) + "x" + item.Value.ToString();
            vShowEntries();
        }

        private void OK_Click(object sender, EventArgs e)
        {
            string strNames = "";
            string strList = "";
            foreach (string strEntry in m_alEntry)
            {
                // The names half uses display names and the list half the raw entries. For entries
                // "2x1" and "1x2" this gives "2xSoup,1xRoll|2x1,1x2". With no entries the result
                // is just "|".
                strNames = strNames + strGetEntryQty(strEntry) + "x" + m_ptMainTab.strGetDisplayItemName(iGetEntryItemID(strEntry)) + ",";
                strList = strList + strEntry + ",";
            }
            strComment = strNames.TrimEnd(',') + "|" + strList.TrimEnd(',');
            // The list price is used only when the caller passed no price.
            if (string.IsNullOrEmpty(strPrice))
            {
                strPrice = m_ptMainTab.GetItemPriceInHashTbl(iItemID).ToString();
            }
        }
    }
}
