/*
 * Combo-choice dialog. Load turns the category in m_CatId into one button per item and restores
 * earlier choices from strComment. Choices are kept in m_alChoice as quantity-x-ID strings and
 * shown by name in the list box, which is rebuilt after every change so its indexes match the
 * list. OK writes both halves of the combo comment and the combo item's price; Cancel leaves
 * strComment and strPrice as they were.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace EzOrder
{
    /// <summary>
    /// Combo item m_CatItemId whose choices come from a category: m_CatId is the combo list's
    /// "cat" entry, e.g. "cat1" for category 1. Each tap on an item button adds one of it to the
    /// choices. Returns strComment in the combo form "2xSoup,1xRoll|2x1,1x2" and strPrice, the
    /// combo's list price.
    /// </summary>
    public class FormCatItem : Form
    {
        public FormMainTab m_ptMainTab;
        public string m_CatId;
        public int m_CatItemId;
        public float m_fFontSize;
        public string strComment;
        public string strPrice;
        /// <summary>
        /// Entries look like "2x7": the quantity, the letter x, then the item ID. Their order is
        /// the order of first taps.
        /// </summary>
        private ArrayList m_alChoice = new ArrayList();
        private FlowLayoutPanel panelItem;
        private ListBox listBoxChoice;
        private Button buttonRemove;
        private Button OK;
        private Button Cancel;

        public FormCatItem()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.panelItem = new System.Windows.Forms.FlowLayoutPanel();
            this.listBoxChoice = new System.Windows.Forms.ListBox();
            this.buttonRemove = new System.Windows.Forms.Button();
            this.OK = new System.Windows.Forms.Button();
            this.Cancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // panelItem
            // 
            this.panelItem.AutoScroll = true;
            this.panelItem.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panelItem.Location = new System.Drawing.Point(12, 12);
            this.panelItem.Name = "panelItem";
            this.panelItem.Size = new System.Drawing.Size(400, 400);
            this.panelItem.TabIndex = 0;
            // 
            // listBoxChoice
            // 
            this.listBoxChoice.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F);
            this.listBoxChoice.Location = new System.Drawing.Point(424, 12);
            this.listBoxChoice.Name = "listBoxChoice";
            this.listBoxChoice.Size = new System.Drawing.Size(260, 280);
            this.listBoxChoice.TabIndex = 1;
            // 
            // buttonRemove
            // 
            this.buttonRemove.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.buttonRemove.Location = new System.Drawing.Point(424, 300);
            this.buttonRemove.Name = "buttonRemove";
            this.buttonRemove.Size = new System.Drawing.Size(260, 45);
            this.buttonRemove.TabIndex = 2;
            this.buttonRemove.Text = "Remove";
            this.buttonRemove.Click += new System.EventHandler(this.buttonRemove_Click);
            // 
            // OK
            // 
            this.OK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.OK.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F);
            this.OK.Location = new System.Drawing.Point(424, 357);
            this.OK.Name = "OK";
            this.OK.Size = new System.Drawing.Size(125, 55);
            this.OK.TabIndex = 3;
            this.OK.Text = "OK";
            this.OK.Click += new System.EventHandler(this.OK_Click);
            // 
            // Cancel
            // 
            this.Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Cancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F);
            this.Cancel.Location = new System.Drawing.Point(559, 357);
            this.Cancel.Name = "Cancel";
            this.Cancel.Size = new System.Drawing.Size(125, 55);
            this.Cancel.TabIndex = 4;
            this.Cancel.Text = "Cancel";
            // 
            // FormCatItem
            // 
            this.AcceptButton = this.OK;
            this.CancelButton = this.Cancel;
            this.ClientSize = new System.Drawing.Size(696, 424);
            this.Controls.Add(this.Cancel);
            this.Controls.Add(this.OK);
            this.Controls.Add(this.buttonRemove);
            this.Controls.Add(this.listBoxChoice);
            this.Controls.Add(this.panelItem);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "FormCatItem";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Combo";
            this.Load += new System.EventHandler(this.FormCatItem_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// The category's items come from the main tab's temporary item list; a comment made here
        /// before gives the choices back through its raw half.
        /// </summary>
        private void FormCatItem_Load(object sender, EventArgs e)
        {
            // Drops the three-letter prefix and any ':', '=' or spaces around the id, so "cat1",
            // "cat:1" and "cat= 1" all give "1". An m_CatId shorter than three characters throws.
            string strCategoryID = m_CatId.Substring(3).Trim(':', '=', ' ');
            m_ptMainTab.vBuildTempItemListFromDB(strCategoryID);
            // A font size of zero or less falls back to 12.
            float fFontSize = m_fFontSize > 0 ? m_fFontSize : 12F;
            foreach (DataRow row in m_ptMainTab._TemptblItemListGrid.Rows)
            {
                int iID = Convert.ToInt32(row["ID"]);
                Button button = new Button();
                button.Font = new System.Drawing.Font("Microsoft Sans Serif", fFontSize, System.Drawing.FontStyle.Bold);
                button.Size = new System.Drawing.Size(120, 70);
                button.BackColor = Color.WhiteSmoke;
                button.Text = m_ptMainTab.strGetDisplayItemName(iID);
                // The Tag carries the item ID that buttonItem_Click reads back.
                button.Tag = iID;
                button.Click += new System.EventHandler(this.buttonItem_Click);
                panelItem.Controls.Add(button);
            }

            if (!string.IsNullOrEmpty(strComment) && strComment.IndexOf("|") >= 0)
            {
                // Only the part after the first '|' is used; the names before it are rebuilt from
                // the IDs on OK.
                m_alChoice.AddRange(FormMainTab.alParseArrayList(strComment.Substring(strComment.IndexOf("|") + 1)));
            }
            vShowChoices();
            TopMost = true;
        }

        /// <summary>
        /// A second tap on the same item raises its quantity.
        /// </summary>
        private void buttonItem_Click(object sender, EventArgs e)
        {
            int iID = (int)((Button)sender).Tag;
            // The ID is compared with the text after the first x. With choices "1x7", tapping 7
            // makes "2x7" and tapping 9 appends "1x9".
            for (int i = 0; i < m_alChoice.Count; i++)
            {
                string strChoice = m_alChoice[i].ToString();
                int iPos = strChoice.IndexOf("x");
                if (strChoice.Substring(iPos + 1) == iID.ToString())
                {
                    m_alChoice[i] = (Convert.ToInt32(strChoice.Substring(0, iPos)) + 1).ToString() + "x" + iID.ToString();
                    vShowChoices();
                    return;
                }
            }
            m_alChoice.Add("1x" + iID.ToString());
            vShowChoices();
        }

        private void buttonRemove_Click(object sender, EventArgs e)
        {
            if (listBoxChoice.SelectedIndex >= 0)
            {
                // Removes the whole entry whatever its quantity. The list box and m_alChoice share
                // indexes because vShowChoices adds entries in list order.
                m_alChoice.RemoveAt(listBoxChoice.SelectedIndex);
                vShowChoices();
            }
        }

        private string strGetChoiceName(string strChoice)
        {
            int iPos = strChoice.IndexOf("x");
            return strChoice.Substring(0, iPos) + "x" + m_ptMainTab.strGetDisplayItemName(Convert.ToInt32(strChoice.Substring(iPos + 1)));
        }

        private void vShowChoices()
        {
            listBoxChoice.Items.Clear();
            foreach (string strChoice in m_alChoice)
            {
                listBoxChoice.Items.Add(strGetChoiceName(strChoice));
            }
        }

        private void OK_Click(object sender, EventArgs e)
        {
            string strNames = "";
            string strList = "";
            foreach (string strChoice in m_alChoice)
            {
                strNames = strNames + strGetChoiceName(strChoice) + ",";
                strList = strList + strChoice + ",";
            }
            // No choices give an empty comment, not a lone "|".
            strComment = "";
            if (m_alChoice.Count > 0)
            {
                strComment = strNames.TrimEnd(',') + "|" + strList.TrimEnd(',');
            }
            // The combo item's own price, the same whatever choices were made.
            strPrice = m_ptMainTab.GetItemPriceInHashTbl(m_CatItemId).ToString();
        }
    }
}
