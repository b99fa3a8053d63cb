/*
 * Builds a comment for one order item from ingredient, side and typed parts, and keeps a running
 * unit price. The caller sets m_ptMainTab, m_iItemID, the display settings and optionally an
 * earlier m_strComment and m_strPrice; Load seeds the list and price from them and creates one
 * button per ingredient and side. Every part added or removed passes through fGetPartPrice, so
 * m_fPrice stays the start price plus the charges of parts added since. OK joins the list back
 * into m_strComment and writes m_strPrice; Cancel leaves both as the caller set them.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace EzOrder
{
    /// <summary>
    /// Comment and side order picker of the new comment format for item m_iItemID; returns
    /// m_strComment, a comma list such as "Rice,Fries$2,More:Cheese$1,None:Onion", and m_strPrice,
    /// the unit price with the charged parts ("$" and a price at the end of a part). Ingredient
    /// buttons add the part in the chosen section (More charges the ingredient's price, Less and
    /// None do not); side buttons (only when m_bHasSideOrder) add the side item.
    /// </summary>
    public class FormSideOrder : Form
    {
        public FormMainTab m_ptMainTab;
        public int m_iItemID;
        public string m_strComment;
        public string m_strPrice;
        public bool m_bHasSideOrder;
        public float m_fFontSize;
        public int m_iButtonPanelHeight;
        public int m_iLanguageOption;
        /// <summary>
        /// Set from the section button's caption, so the captions must stay exactly More, Less and
        /// None for buttonIngrident_Click and vShowSection to match.
        /// </summary>
        private string m_strSection = "More";
        private float m_fPrice;
        private Button buttonMore;
        private Button buttonLess;
        private Button buttonNone;
        private Label labelPrice;
        private FlowLayoutPanel panelIngrident;
        private FlowLayoutPanel panelSide;
        private ListBox listBoxComment;
        private Button buttonRemove;
        private TextBox textBoxText;
        private Button buttonAddText;
        private Button OK;
        private Button Cancel;

        public FormSideOrder()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.buttonMore = new System.Windows.Forms.Button();
            this.buttonLess = new System.Windows.Forms.Button();
            this.buttonNone = new System.Windows.Forms.Button();
            this.labelPrice = new System.Windows.Forms.Label();
            this.panelIngrident = new System.Windows.Forms.FlowLayoutPanel();
            this.panelSide = new System.Windows.Forms.FlowLayoutPanel();
            this.listBoxComment = new System.Windows.Forms.ListBox();
            this.buttonRemove = new System.Windows.Forms.Button();
            this.textBoxText = new System.Windows.Forms.TextBox();
            this.buttonAddText = new System.Windows.Forms.Button();
            this.OK = new System.Windows.Forms.Button();
            this.Cancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // buttonMore
            // 
            this.buttonMore.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.buttonMore.Location = new System.Drawing.Point(12, 12);
            this.buttonMore.Name = "buttonMore";
            this.buttonMore.Size = new System.Drawing.Size(100, 40);
            this.buttonMore.TabIndex = 0;
            this.buttonMore.Text = "More";
            this.buttonMore.Click += new System.EventHandler(this.buttonSection_Click);
            // 
            // buttonLess
            // 
            this.buttonLess.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.buttonLess.Location = new System.Drawing.Point(118, 12);
            this.buttonLess.Name = "buttonLess";
            this.buttonLess.Size = new System.Drawing.Size(100, 40);
            this.buttonLess.TabIndex = 1;
            this.buttonLess.Text = "Less";
            this.buttonLess.Click += new System.EventHandler(this.buttonSection_Click);
            // 
            // buttonNone
            // 
            this.buttonNone.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.buttonNone.Location = new System.Drawing.Point(224, 12);
            this.buttonNone.Name = "buttonNone";
            this.buttonNone.Size = new System.Drawing.Size(100, 40);
            this.buttonNone.TabIndex = 2;
            this.buttonNone.Text = "None";
            this.buttonNone.Click += new System.EventHandler(this.buttonSection_Click);
            // 
            // labelPrice
            // 
            this.labelPrice.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold);
            this.labelPrice.ForeColor = System.Drawing.Color.Blue;
            this.labelPrice.Location = new System.Drawing.Point(340, 18);
            this.labelPrice.Name = "labelPrice";
            this.labelPrice.Size = new System.Drawing.Size(304, 30);
            this.labelPrice.TabIndex = 3;
            // 
            // panelIngrident
            // 
            this.panelIngrident.AutoScroll = true;
            this.panelIngrident.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panelIngrident.Location = new System.Drawing.Point(12, 60);
            this.panelIngrident.Name = "panelIngrident";
            this.panelIngrident.Size = new System.Drawing.Size(312, 300);
            this.panelIngrident.TabIndex = 4;
            // 
            // panelSide
            // 
            this.panelSide.AutoScroll = true;
            this.panelSide.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panelSide.Location = new System.Drawing.Point(332, 60);
            this.panelSide.Name = "panelSide";
            this.panelSide.Size = new System.Drawing.Size(312, 300);
            this.panelSide.TabIndex = 5;
            // 
            // listBoxComment
            // 
            this.listBoxComment.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.listBoxComment.Location = new System.Drawing.Point(12, 370);
            this.listBoxComment.Name = "listBoxComment";
            this.listBoxComment.Size = new System.Drawing.Size(420, 124);
            this.listBoxComment.TabIndex = 6;
            // 
            // buttonRemove
            // 
            this.buttonRemove.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.buttonRemove.Location = new System.Drawing.Point(444, 370);
            this.buttonRemove.Name = "buttonRemove";
            this.buttonRemove.Size = new System.Drawing.Size(100, 50);
            this.buttonRemove.TabIndex = 7;
            this.buttonRemove.Text = "Remove";
            this.buttonRemove.Click += new System.EventHandler(this.buttonRemove_Click);
            // 
            // textBoxText
            // 
            this.textBoxText.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F);
            this.textBoxText.Location = new System.Drawing.Point(12, 508);
            this.textBoxText.Name = "textBoxText";
            this.textBoxText.Size = new System.Drawing.Size(312, 31);
            this.textBoxText.TabIndex = 8;
            // 
            // buttonAddText
            // 
            this.buttonAddText.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.buttonAddText.Location = new System.Drawing.Point(332, 505);
            this.buttonAddText.Name = "buttonAddText";
            this.buttonAddText.Size = new System.Drawing.Size(100, 38);
            this.buttonAddText.TabIndex = 9;
            this.buttonAddText.Text = "Add";
            this.buttonAddText.Click += new System.EventHandler(this.buttonAddText_Click);
            // 
            // OK
            // 
            this.OK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.OK.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F);
            this.OK.Location = new System.Drawing.Point(444, 440);
            this.OK.Name = "OK";
            this.OK.Size = new System.Drawing.Size(100, 55);
            this.OK.TabIndex = 10;
            this.OK.Text = "OK";
            this.OK.Click += new System.EventHandler(this.OK_Click);
            // 
            // Cancel
            // 
            this.Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Cancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F);
            this.Cancel.Location = new System.Drawing.Point(444, 500);
            this.Cancel.Name = "Cancel";
            this.Cancel.Size = new System.Drawing.Size(100, 55);
            this.Cancel.TabIndex = 11;
            this.Cancel.Text = "Cancel";
            // 
            // FormSideOrder
            // 
            this.AcceptButton = this.OK;
            this.CancelButton = this.Cancel;
            this.ClientSize = new System.Drawing.Size(656, 567);
            this.Controls.Add(this.Cancel);
            this.Controls.Add(this.OK);
            this.Controls.Add(this.buttonAddText);
            this.Controls.Add(this.textBoxText);
            this.Controls.Add(this.buttonRemove);
            this.Controls.Add(this.listBoxComment);
            this.Controls.Add(this.panelSide);
            this.Controls.Add(this.panelIngrident);
            this.Controls.Add(this.labelPrice);
            this.Controls.Add(this.buttonNone);
            this.Controls.Add(this.buttonLess);
            this.Controls.Add(this.buttonMore);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "FormSideOrder";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Side Order";
            this.Load += new System.EventHandler(this.FormSideOrder_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Without m_strPrice the item's list price is the start. The item's own ingredient and
        /// side lists hold hash keys of the main tab's tables; an item without a list gets the
        /// main tab's name lists, without prices.
        /// </summary>
        private void FormSideOrder_Load(object sender, EventArgs e)
        {
            // A null or unparsable m_strPrice falls back to the item's list price.
            if (!float.TryParse(m_strPrice, out m_fPrice))
            {
                m_fPrice = m_ptMainTab.GetItemPriceInHashTbl(m_iItemID);
            }
            if (!string.IsNullOrEmpty(m_strComment))
            {
                // AddRange skips vAddPart, so the given parts are not charged again; a given
                // m_strPrice already includes them. For example, price "12.5" with "Rice,Fries$2"
                // starts at 12.5, and removing Fries$2 leaves 10.5.
                listBoxComment.Items.AddRange(FormMainTab.alParseArrayList(m_strComment).ToArray());
            }

            ArrayList alIngrident = m_ptMainTab.GetItemIngridentIDListInHashTbl(m_iItemID);
            if (alIngrident != null)
            {
                foreach (object obj in alIngrident)
                {
                    int iKey;
                    // Keys that are not integers are skipped.
                    if (int.TryParse(obj.ToString(), out iKey))
                    {
                        vAddOptionButton(panelIngrident, m_ptMainTab.GetIngridentNameInHashTbl(iKey), m_ptMainTab.GetIngridentForeignNameInHashTbl(iKey), m_ptMainTab.GetIngridentPriceInHashTbl(iKey));
                    }
                }
            }
            else
            {
                // Name-only buttons carry no "$" in their tag, so they never change the price.
                foreach (object obj in m_ptMainTab.m_alAddMoreLessNone)
                {
                    vAddOptionButton(panelIngrident, obj.ToString(), "", 0.0f);
                }
            }

            panelSide.Visible = m_bHasSideOrder;
            if (m_bHasSideOrder)
            {
                ArrayList alSide = m_ptMainTab.GetItemSideOrderItemIDListInHashTbl(m_iItemID);
                if (alSide != null)
                {
                    foreach (object obj in alSide)
                    {
                        int iKey;
                        if (int.TryParse(obj.ToString(), out iKey))
                        {
                            vAddOptionButton(panelSide, m_ptMainTab.GetSideItemNameInHashTbl(iKey), m_ptMainTab.GetSideItemForeignNameInHashTbl(iKey), m_ptMainTab.GetSideItemPriceInHashTbl(iKey));
                        }
                    }
                }
                else
                {
                    foreach (object obj in m_ptMainTab.m_alSideOrder)
                    {
                        vAddOptionButton(panelSide, obj.ToString(), "", 0.0f);
                    }
                }
            }
            vShowSection();
            vShowPrice();
            TopMost = true;
        }

        /// <summary>
        /// The button shows the foreign name with language option 1; its tag is the part added,
        /// the name with "$" and the price when there is one.
        /// </summary>
        private void vAddOptionButton(FlowLayoutPanel panel, string strName, string strForeignName, float fPrice)
        {
            if (string.IsNullOrEmpty(strName))
            {
                return;
            }
            Button button = new Button();
            // Zero or negative settings fall back to 12 point and 60 pixels.
            float fFontSize = m_fFontSize > 0 ? m_fFontSize : 12F;
            int iHeight = m_iButtonPanelHeight > 0 ? m_iButtonPanelHeight : 60;
            button.Font = new System.Drawing.Font("Microsoft Sans Serif", fFontSize, System.Drawing.FontStyle.Bold);
            button.Size = new System.Drawing.Size(140, iHeight);
            button.BackColor = Color.WhiteSmoke;
            button.Text = strName;
            if (m_iLanguageOption == 1 && !string.IsNullOrEmpty(strForeignName))
            {
                button.Text = strForeignName;
            }
            button.Tag = strName;
            if (fPrice > 0)
            {
                // For example, Cheese at 1 gives the tag "Cheese$1"; the price is written here and
                // later parsed in the current culture, so the two match.
                button.Tag = strName + "$" + fPrice.ToString();
            }
            // Ingredient and side buttons differ only in their click handler.
            if (panel == panelSide)
            {
                button.Click += new System.EventHandler(this.buttonSide_Click);
            }
            else
            {
                button.Click += new System.EventHandler(this.buttonIngrident_Click);
            }
            panel.Controls.Add(button);
        }

        private void buttonSection_Click(object sender, EventArgs e)
        {
            m_strSection = ((Button)sender).Text;
            vShowSection();
        }

        private void vShowSection()
        {
            buttonMore.BackColor = m_strSection == "More" ? Color.GreenYellow : Color.WhiteSmoke;
            buttonLess.BackColor = m_strSection == "Less" ? Color.GreenYellow : Color.WhiteSmoke;
            buttonNone.BackColor = m_strSection == "None" ? Color.GreenYellow : Color.WhiteSmoke;
        }

        private void buttonIngrident_Click(object sender, EventArgs e)
        {
            string strPart = ((Button)sender).Tag.ToString();
            // Less and None keep the name and drop the "$" price, so only More charges: the tag
            // "Cheese$1" gives "More:Cheese$1" (plus 1) or "None:Cheese" (plus 0).
            if (m_strSection != "More" && strPart.IndexOf("$") > 0)
            {
                strPart = strPart.Substring(0, strPart.LastIndexOf("$"));
            }
            vAddPart(m_strSection + ":" + strPart);
        }

        private void buttonSide_Click(object sender, EventArgs e)
        {
            // Side parts keep their price tag whatever the section, so each one is charged.
            vAddPart(((Button)sender).Tag.ToString());
        }

        private void buttonAddText_Click(object sender, EventArgs e)
        {
            if (textBoxText.Text.Trim() != "")
            {
                // Typed text goes through the same pricing, so text ending in "$" and a number,
                // such as "Extra$2", is charged too.
                vAddPart(textBoxText.Text.Trim());
                textBoxText.Text = "";
            }
        }

        private void vAddPart(string strPart)
        {
            listBoxComment.Items.Add(strPart);
            m_fPrice = m_fPrice + fGetPartPrice(strPart);
            vShowPrice();
        }

        private void buttonRemove_Click(object sender, EventArgs e)
        {
            if (listBoxComment.SelectedIndex < 0)
            {
                return;
            }
            // The charge is taken back before removal, while the selected item can still be read.
            m_fPrice = m_fPrice - fGetPartPrice(listBoxComment.SelectedItem.ToString());
            listBoxComment.Items.RemoveAt(listBoxComment.SelectedIndex);
            vShowPrice();
        }

        /// <summary>
        /// The price after the last "$" of a part, 0 without one.
        /// </summary>
        private float fGetPartPrice(string strPart)
        {
            float fPrice = 0.0f;
            int iIndex = strPart.LastIndexOf("$");
            // A "$" at position 0 is not treated as a price marker, and a failed parse leaves
            // fPrice at 0; for example "More:Cheese$1" gives 1 and "None:Onion" gives 0.
            if (iIndex > 0)
            {
                float.TryParse(strPart.Substring(iIndex + 1), out fPrice);
            }
            return fPrice;
        }

        private void vShowPrice()
        {
            // The c format uses the current culture's currency.
            labelPrice.Text = "Price: " + string.Format("{0:c}", m_fPrice);
        }

        private void OK_Click(object sender, EventArgs e)
        {
            string strComment = "";
            foreach (object obj in listBoxComment.Items)
            {
                strComment = strComment + obj.ToString() + ",";
            }
            // The trailing comma is removed; an empty list gives an empty string.
            m_strComment = strComment.TrimEnd(',');
            // Holds the running price, which Load parses back when the caller passes it in again
            // as m_strPrice.
            m_strPrice = m_fPrice.ToString();
        }
    }
}
