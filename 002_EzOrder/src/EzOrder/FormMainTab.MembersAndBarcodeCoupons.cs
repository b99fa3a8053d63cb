/*
 * Handles several parts of the main order form: discount totals, grid clicks that carry a category
 * or item choice into the order fields, and customer lookup by a scanned membership code. It also
 * tracks each customer's cycle-order promotion total and creates temporary member IDs. It builds a
 * sheet of ten coupon barcodes from a prefix and a running sequence, and blanks out any code
 * already stored as a coupon. It then prints the sheet and saves the next sequence to the INI
 * file, which checkBoxAutoSequ_Click reads back later. Coupon rows are written to and read from
 * the customer database through OleDb. Other handlers resize the category and item grids on hover,
 * reprint selected past orders, and zip the INI and log files for a licence request.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;
using System.IO;
using System.Drawing;
using System.Drawing.Printing;

namespace EzOrder
{
    public partial class FormMainTab : Form
    {
        /// <summary>
        /// Shows the discount inputs back in their controls, then the discounted total and the
        /// grand total with tip. The percentage comes off first and the flat amount after. For
        /// example, total 50, discount 10 and amount off 2 give 50 * 10 / 100 = 5, then 50 - 5 - 2
        /// = 43, and the grand total is 43 plus whatever sGetOrderTip returns.
        /// </summary>
        private void vDisplayOrderDiscount(float sTotal, float sDiscount, float sAmountOff)
        {
            comboBoxDiscount.Text = sDiscount.ToString();
            textBoxAmountOff.Text = sAmountOff.ToString();
            float fDiscount = 0;
            fDiscount = (sTotal * sDiscount) / 100;
            sTotal = sTotal - fDiscount - sAmountOff;
            labelTotalWithDiscount.Text = String.Format("{0:c}", sTotal);
            // The tip is added after the discount, so the discount never reduces the tip.
            float lGrandTotal = sTotal + sGetOrderTip();
            labelGrandTotalWithTip.Text = String.Format("{0:c}", lGrandTotal);
        }

        /// <summary>
        /// Acts only when the click lands on a cell: it makes that row current, highlights it, and
        /// loads that customer's details into the form by row index.
        /// </summary>
        private void dataGridCustList_MouseUp(object sender, MouseEventArgs e)
        {
            Point pt = new Point(e.X, e.Y);
            DataGrid.HitTestInfo HTI = dataGridCustList.HitTest(pt);
            if (HTI.Type == DataGrid.HitTestType.Cell)
            {
                dataGridCustList.CurrentCell = new DataGridCell(HTI.Row, HTI.Column);
                dataGridCustList.Select(HTI.Row);
                vDisplayDataGridCustomer(HTI.Row);
            }
        }

        /// <summary>
        /// Clicking a category cell replaces the item grid with that category's items. Column 1 of
        /// the category grid holds the ID passed to the item query.
        /// </summary>
        private void dataGridCategory_MouseUp(object sender, MouseEventArgs e)
        {
            Point pt = new Point(e.X, e.Y);
            DataGrid.HitTestInfo HTI = dataGridCategory.HitTest(pt);
            if (HTI.Type == DataGrid.HitTestType.Cell)
            {
                dataGridCategory.CurrentCell = new DataGridCell(HTI.Row, HTI.Column);
                dataGridCategory.Select(HTI.Row);

                int iCurrentSel = dataGridCategory.CurrentCell.RowNumber;
                // The ID is read from the row that was just made current, so it always matches the
                // clicked row.
                string id = dataGridCategory[iCurrentSel, 1].ToString();
                if (id != null && id != "")
                {
                    LabelCategoryID.Text = id;
                    // The item grid is cleared before it is rebuilt, so items from the previously
                    // chosen category do not stay mixed in.
                    vClearItemListDataGrid();
                    vBuildItemListFromDB(id);
                }

            }
        }

        /// <summary>
        /// Copies the clicked item into the order entry fields. Column 0 goes to the item name
        /// label, column 1 to the editable price box, and column 2 to the item ID label.
        /// </summary>
        private void dataGridItem_MouseUp(object sender, MouseEventArgs e)
        {
            Point pt = new Point(e.X, e.Y);
            DataGrid.HitTestInfo HTI = dataGridItem.HitTest(pt);
            if (HTI.Type == DataGrid.HitTestType.Cell)
            {
                dataGridItem.CurrentCell = new DataGridCell(HTI.Row, HTI.Column);
                dataGridItem.Select(HTI.Row);

                int iCurrentSel = HTI.Row;
                // A row with an empty ID in column 2 leaves the entry fields unchanged.
                string itemID = dataGridItem[iCurrentSel, 2].ToString();
                if (itemID != null && itemID != "")
                {
                    string iPrice = dataGridItem[iCurrentSel, 1].ToString();
                    string iiPrice = dataGridItem[iCurrentSel, 0].ToString();

                    labelItemName.Text = iiPrice;
                    textBoxPrice.Text = iPrice;
                    LabelItemID.Text = itemID;

                }
            }
        }

        /// <summary>
        /// Any cell click in the order list starts the cursor watch used with a barcode scanner.
        /// This happens only when the scanner setting is 1 and the watch is not already running.
        /// Any exception raised here is swallowed, so a failed hit test or start has no visible
        /// effect.
        /// </summary>
        private void dataGridOrderList_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                Point pt = new Point(e.X, e.Y);
                DataGrid.HitTestInfo HTI = dataGridOrderList.HitTest(pt);
                if (HTI.Type == DataGrid.HitTestType.Cell)
                {
                    // Checking bWatchCursor keeps repeated clicks from starting the watch more
                    // than once.
                    if (m_iUseBarcodeScanner == 1 && bWatchCursor == false)
                    {
                        startWatchCursor();
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Adds the amount in textBoxCycleOrder to the selected customer's running cycle-order
        /// total. The user is asked whether to reset once the combined amount reaches
        /// m_fPromptionAmt. A customer must be selected, which means labelIDvalue holds a numeric
        /// ID; both amounts must parse as numbers or Convert throws.
        /// </summary>
        private void buttonAddCycleOrder_Click(object sender, EventArgs e)
        {
            if (labelIDvalue.Text != "")
            {
                int iIndex = Convert.ToInt32(labelIDvalue.Text);
                float totalAmount = 0;
                // The new total is the entered amount plus the total already shown. For example,
                // 30 entered on top of 75 gives 105, which prompts when the promotion amount is
                // 100 or less.
                totalAmount = Convert.ToSingle(textBoxCycleOrder.Text) + Convert.ToSingle(labelCycleOrderTotal.Text);
                if (totalAmount >= m_fPromptionAmt)
                {
                    // Only Yes takes the reset path. No and Cancel both record the amount with
                    // mode 1, the same as when the threshold is not reached.
                    DialogResult dlgResult = MessageBox.Show("Promption amount reached, Do you want to reset it?", "Order Promption", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Asterisk);
                    if (dlgResult == DialogResult.Yes)
                    {
                        // Mode 0 is the call the Reset button also makes. The entry box is then
                        // set back to 0.00 so the same amount is not added again.
                        vUpdateCustomerHistoryOrder(0, iIndex, Convert.ToSingle(textBoxCycleOrder.Text));
                        textBoxCycleOrder.Text = "0.00";
                    }
                    else
                        vUpdateCustomerHistoryOrder(1, iIndex, Convert.ToSingle(textBoxCycleOrder.Text));
                }
                else
                    vUpdateCustomerHistoryOrder(1, iIndex, Convert.ToSingle(textBoxCycleOrder.Text));
            }
            else
                MessageBox.Show("No customer ID found.", "Order Promption", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        /// <summary>
        /// Calls the history update with mode 0 for the selected customer, passing the amount
        /// currently in the entry box. Without a customer ID it only shows a message.
        /// </summary>
        private void buttonResetCycleOrder_Click(object sender, EventArgs e)
        {
            if (labelIDvalue.Text != "")
            {
                int iIndex = Convert.ToInt32(labelIDvalue.Text);
                vUpdateCustomerHistoryOrder(0, iIndex, Convert.ToSingle(textBoxCycleOrder.Text));
            }
            else
                MessageBox.Show("No customer ID found.", "Order Promption", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        /// <summary>
        /// Opens the temporary VIP card dialog with a reference back to this form. If
        /// bGetNextMemberShipID succeeds, the dialog is also given the next free member ID.
        /// </summary>
        private void buttonCreateMemberID_Click(object sender, EventArgs e)
        {
            FormTempVIPCard dlg = new FormTempVIPCard();
            dlg.m_ptMainTab = this;
            string memberID = "";
            // When no next ID can be obtained, the dialog keeps whatever default m_nextMemberID it
            // has.
            if (bGetNextMemberShipID(ref memberID))
                dlg.m_nextMemberID = memberID;
            // On OK, only the phone number and member ID are copied into the form. The customer is
            // not stored until the user clicks Add.
            if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                textBoxPhoneNo.Text = dlg.m_PhoneNo;
                textBoxMemberID.Text = dlg.m_nextMemberID;
                MessageBox.Show("Check Temp ID Card and click [Add] to add this customer.");
            }
        }

        /// <summary>
        /// Runs the scanned-code check after each key press unless a double-click search is in
        /// progress.
        /// </summary>
        private void comboBoxSearch_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!bFireDblClickEvt)
                vAutoMembershipSearch();
        }

        private void comboBoxSearch_KeyUp(object sender, KeyEventArgs e)
        {
            // key up is to handle the scanner input on comboBox
            if (!bFireDblClickEvt)
                vAutoMembershipSearch();
        }

        /// <summary>
        /// Starts a Member ID search without the Search button when the combo text has the framed
        /// scanner form. Nothing happens for any other text, so ordinary typing is ignored.
        /// </summary>
        private void vAutoMembershipSearch()
        {
            // auto search 
            string strTyped = comboBoxSearch.Text;
            // The text must be exactly 12 characters, starting and ending with '+'. For example,
            // "+0000012345+" passes, and the ten characters between the markers, "0000012345",
            // become the search key.
            if (strTyped.Length == 12 && strTyped.StartsWith("+") && strTyped.EndsWith("+"))
            {
                vClearCustDataGrid();
                this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                ButtonSearch.Enabled = false;
                labelIDvalue.Text = "";
                labelRow.Text = "";
                if (alCustList.Count > 0)
                    alCustList.Clear();
                // Sets the match selector to the Member ID entry so the form shows which kind of
                // search ran.
                comboBoxMatch.Text = "Member ID";
                comboBoxMatch.SelectedIndex = 4;
                // Substring(1, 10) strips the two '+' markers. The button and cursor are restored
                // only after this call returns, so the user cannot start a second search while it
                // runs.
                bBuildCustomerListFromDB(strTyped.Substring(1, 10), 4, 0);
                this.Cursor = System.Windows.Forms.Cursors.Default;
                ButtonSearch.Enabled = true;
            }
        }

        /// <summary>
        /// Builds ten barcode values and renders them into the UtBarcode controls. With auto
        /// sequence on, the values are the prefix followed by ten consecutive sequence numbers.
        /// With it off, the text already in the boxes is used as it is. Codes that already exist as
        /// coupons are replaced before rendering.
        /// </summary>
        private void buttonBarcodeRefresh_Click(object sender, EventArgs e)
        {
            string sPrefix = textBoxBarcodePrefix.Text;
            // The prefix may have at most 5 characters, because each branch below pads the number
            // so that prefix plus number totals ten characters.
            if (sPrefix.Length > 5)
            {
                MessageBox.Show("Barcode prefix text must be less than 6 digits.", "DaldeRo");
                return;
            }
            // The sequence box may hold at most 5 characters. Any non-numeric text still makes
            // Convert.ToInt32 throw when auto sequence is on.
            if (textBoxAutoSequence.Text.Length > 5)
            {
                MessageBox.Show("Barcode sequence must be less than 99999.", "DaldeRo");
                return;
            }
            // iSequence is local, so textBoxAutoSequence keeps its starting value. The print
            // handler later adds 10 to that value.
            if (checkBoxAutoSequ.Checked)
            {
                int iSequence = Convert.ToInt32(textBoxAutoSequence.Text);

                // The zero padding shrinks as the prefix grows: 9 digits for a 1-character prefix
                // down to 5 for a 5-character one. For example, prefix "12" and sequence 5 give
                // "1200000005" through "1200000014". A number wider than its padding is not cut,
                // so the code becomes longer than ten characters. An empty prefix matches no
                // branch and leaves the boxes as they were.
                if (sPrefix.Length == 1)
                {
                    textBoxBarcodeData1.Text = sPrefix + String.Format("{0:000000000}", iSequence);
                    iSequence++;
                    textBoxBarcodeData2.Text = sPrefix + String.Format("{0:000000000}", iSequence);
                    iSequence++;
                    textBoxBarcodeData3.Text = sPrefix + String.Format("{0:000000000}", iSequence);
                    iSequence++;
                    textBoxBarcodeData4.Text = sPrefix + String.Format("{0:000000000}", iSequence);
                    iSequence++;
                    textBoxBarcodeData5.Text = sPrefix + String.Format("{0:000000000}", iSequence);
                    iSequence++;
                    textBoxBarcodeData6.Text = sPrefix + String.Format("{0:000000000}", iSequence);
                    iSequence++;
                    textBoxBarcodeData7.Text = sPrefix + String.Format("{0:000000000}", iSequence);
                    iSequence++;
                    textBoxBarcodeData8.Text = sPrefix + String.Format("{0:000000000}", iSequence);
                    iSequence++;
                    textBoxBarcodeData9.Text = sPrefix + String.Format("{0:000000000}", iSequence);
                    iSequence++;
                    textBoxBarcodeData10.Text = sPrefix + String.Format("{0:000000000}", iSequence);
                    iSequence++;
                }
                else if (sPrefix.Length == 2)
                {
                    textBoxBarcodeData1.Text = sPrefix + String.Format("{0:00000000}", iSequence);
                    iSequence++;
                    textBoxBarcodeData2.Text = sPrefix + String.Format("{0:00000000}", iSequence);
                    iSequence++;
                    textBoxBarcodeData3.Text = sPrefix + String.Format("{0:00000000}", iSequence);
                    iSequence++;
                    textBoxBarcodeData4.Text = sPrefix + String.Format("{0:00000000}", iSequence);
                    iSequence++;
                    textBoxBarcodeData5.Text = sPrefix + String.Format("{0:00000000}", iSequence);
                    iSequence++;
                    textBoxBarcodeData6.Text = sPrefix + String.Format("{0:00000000}", iSequence);
                    iSequence++;
                    textBoxBarcodeData7.Text = sPrefix + String.Format("{0:00000000}", iSequence);
                    iSequence++;
                    textBoxBarcodeData8.Text = sPrefix + String.Format("{0:00000000}", iSequence);
                    iSequence++;
                    textBoxBarcodeData9.Text = sPrefix + String.Format("{0:00000000}", iSequence);
                    iSequence++;
                    textBoxBarcodeData10.Text = sPrefix + String.Format("{0:00000000}", iSequence);
                    iSequence++;
                }
                else if (sPrefix.Length == 3)
                {
                    textBoxBarcodeData1.Text = sPrefix + String.Format("{0:0000000}", iSequence);
                    iSequence++;
                    textBoxBarcodeData2.Text = sPrefix + String.Format("{0:0000000}", iSequence);
                    iSequence++;
                    textBoxBarcodeData3.Text = sPrefix + String.Format("{0:0000000}", iSequence);
                    iSequence++;
                    textBoxBarcodeData4.Text = sPrefix + String.Format("{0:0000000}", iSequence);
                    iSequence++;
                    textBoxBarcodeData5.Text = sPrefix + String.Format("{0:0000000}", iSequence);
                    iSequence++;
                    textBoxBarcodeData6.Text = sPrefix + String.Format("{0:0000000}", iSequence);
                    iSequence++;
                    textBoxBarcodeData7.Text = sPrefix + String.Format("{0:0000000}", iSequence);
                    iSequence++;
                    textBoxBarcodeData8.Text = sPrefix + String.Format("{0:0000000}", iSequence);
                    iSequence++;
                    textBoxBarcodeData9.Text = sPrefix + String.Format("{0:0000000}", iSequence);
                    iSequence++;
                    textBoxBarcodeData10.Text = sPrefix + String.Format("{0:0000000}", iSequence);
                    iSequence++;
                }
                else if (sPrefix.Length == 4)
                {
                    textBoxBarcodeData1.Text = sPrefix + String.Format("{0:000000}", iSequence);
                    iSequence++;
                    textBoxBarcodeData2.Text = sPrefix + String.Format("{0:000000}", iSequence);
                    iSequence++;
                    textBoxBarcodeData3.Text = sPrefix + String.Format("{0:000000}", iSequence);
                    iSequence++;
                    textBoxBarcodeData4.Text = sPrefix + String.Format("{0:000000}", iSequence);
                    iSequence++;
                    textBoxBarcodeData5.Text = sPrefix + String.Format("{0:000000}", iSequence);
                    iSequence++;
                    textBoxBarcodeData6.Text = sPrefix + String.Format("{0:000000}", iSequence);
                    iSequence++;
                    textBoxBarcodeData7.Text = sPrefix + String.Format("{0:000000}", iSequence);
                    iSequence++;
                    textBoxBarcodeData8.Text = sPrefix + String.Format("{0:000000}", iSequence);
                    iSequence++;
                    textBoxBarcodeData9.Text = sPrefix + String.Format("{0:000000}", iSequence);
                    iSequence++;
                    textBoxBarcodeData10.Text = sPrefix + String.Format("{0:000000}", iSequence);
                    iSequence++;
                }
                else if (sPrefix.Length == 5)
                {
                    textBoxBarcodeData1.Text = sPrefix + String.Format("{0:00000}", iSequence);
                    iSequence++;
                    textBoxBarcodeData2.Text = sPrefix + String.Format("{0:00000}", iSequence);
                    iSequence++;
                    textBoxBarcodeData3.Text = sPrefix + String.Format("{0:00000}", iSequence);
                    iSequence++;
                    textBoxBarcodeData4.Text = sPrefix + String.Format("{0:00000}", iSequence);
                    iSequence++;
                    textBoxBarcodeData5.Text = sPrefix + String.Format("{0:00000}", iSequence);
                    iSequence++;
                    textBoxBarcodeData6.Text = sPrefix + String.Format("{0:00000}", iSequence);
                    iSequence++;
                    textBoxBarcodeData7.Text = sPrefix + String.Format("{0:00000}", iSequence);
                    iSequence++;
                    textBoxBarcodeData8.Text = sPrefix + String.Format("{0:00000}", iSequence);
                    iSequence++;
                    textBoxBarcodeData9.Text = sPrefix + String.Format("{0:00000}", iSequence);
                    iSequence++;
                    textBoxBarcodeData10.Text = sPrefix + String.Format("{0:00000}", iSequence);
                    iSequence++;
                }
            }
            // Runs before encoding, so any code replaced with "Not Available" is rendered as that
            // text and not as the reused number.
            bCheckBarcodeCouponUsed();
            // Each control encodes the final text of its box, whether that text was generated,
            // typed, or replaced above.
            UtBarcode1.DataToEncode = textBoxBarcodeData1.Text;
            UtBarcode1.RefreshImage();
            UtBarcode2.DataToEncode = textBoxBarcodeData2.Text;
            UtBarcode2.RefreshImage();
            UtBarcode3.DataToEncode = textBoxBarcodeData3.Text;
            UtBarcode3.RefreshImage();
            UtBarcode4.DataToEncode = textBoxBarcodeData4.Text;
            UtBarcode4.RefreshImage();
            UtBarcode5.DataToEncode = textBoxBarcodeData5.Text;
            UtBarcode5.RefreshImage();
            UtBarcode6.DataToEncode = textBoxBarcodeData6.Text;
            UtBarcode6.RefreshImage();
            UtBarcode7.DataToEncode = textBoxBarcodeData7.Text;
            UtBarcode7.RefreshImage();
            UtBarcode8.DataToEncode = textBoxBarcodeData8.Text;
            UtBarcode8.RefreshImage();
            UtBarcode9.DataToEncode = textBoxBarcodeData9.Text;
            UtBarcode9.RefreshImage();
            UtBarcode10.DataToEncode = textBoxBarcodeData10.Text;
            UtBarcode10.RefreshImage();

        }

        /// <summary>
        /// Checks all ten barcode boxes against the coupon table. Every box whose text already
        /// exists is overwritten with "Not Available". Returns true if at least one box was
        /// replaced. All ten are checked even after the first match.
        /// </summary>
        private bool bCheckBarcodeCouponUsed()
        {
            bool bUsed = false;
            if (bCheckCouponNumExisting(textBoxBarcodeData1.Text))
            {
                textBoxBarcodeData1.Text = "Not Available";
                bUsed = true;
            }
            if (bCheckCouponNumExisting(textBoxBarcodeData2.Text))
            {
                textBoxBarcodeData2.Text = "Not Available";
                bUsed = true;
            }
            if (bCheckCouponNumExisting(textBoxBarcodeData3.Text))
            {
                textBoxBarcodeData3.Text = "Not Available";
                bUsed = true;
            }
            if (bCheckCouponNumExisting(textBoxBarcodeData4.Text))
            {
                textBoxBarcodeData4.Text = "Not Available";
                bUsed = true;
            }
            if (bCheckCouponNumExisting(textBoxBarcodeData5.Text))
            {
                textBoxBarcodeData5.Text = "Not Available";
                bUsed = true;
            }
            if (bCheckCouponNumExisting(textBoxBarcodeData6.Text))
            {
                textBoxBarcodeData6.Text = "Not Available";
                bUsed = true;
            }
            if (bCheckCouponNumExisting(textBoxBarcodeData7.Text))
            {
                textBoxBarcodeData7.Text = "Not Available";
                bUsed = true;
            }
            if (bCheckCouponNumExisting(textBoxBarcodeData8.Text))
            {
                textBoxBarcodeData8.Text = "Not Available";
                bUsed = true;
            }
            if (bCheckCouponNumExisting(textBoxBarcodeData9.Text))
            {
                textBoxBarcodeData9.Text = "Not Available";
                bUsed = true;
            }
            if (bCheckCouponNumExisting(textBoxBarcodeData10.Text))
            {
                textBoxBarcodeData10.Text = "Not Available";
                bUsed = true;
            }
            return bUsed;
        }

        /// <summary>
        /// Prints the ten barcodes on one page to the configured barcode printer. It re-checks the
        /// codes first, because the boxes may have been edited since the last refresh.
        /// </summary>
        private void buttonPrintAll_Click(object sender, EventArgs e)
        {
            bool printAll = true;
            // If any code was already used, Yes still prints, with "Not Available" in those boxes,
            // and No cancels.
            if (bCheckBarcodeCouponUsed())
            {
                if (MessageBox.Show("Barcode coupon has been used, please check barcode data.", "DaldeRo", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.No)
                    printAll = false;
            }
            if (printAll)
            {
                // Printing needs a printer name that is set and is not the placeholder text
                // "Printer Name from Control Panel".
                if (m_BarcodePrinter != null && m_BarcodePrinter != "" && m_BarcodePrinter != "Printer Name from Control Panel")
                {
                    PrintDocument pdoc = new PrintDocument();
                    pdoc.DocumentName = "Printing a Barcode";
                    pdoc.PrintPage += new PrintPageEventHandler(PrintAllBarcodeOnPrintPage);
                    pdoc.PrinterSettings.PrinterName = m_BarcodePrinter;
                    pdoc.Print();
                    // In auto sequence mode, the number after the last printed code is saved with
                    // the prefix so the next session can resume from the INI file.
                    if (checkBoxAutoSequ.Checked)
                    {
                        // Adds 10 because one sheet uses ten consecutive numbers. For example, a
                        // start of 41 saves 51, which checkBoxAutoSequ_Click loads next time. The
                        // prefix is saved with it so the pair resumes together.
                        int iSequence = Convert.ToInt32(textBoxAutoSequence.Text) + 10;
                        WIN32Wrapper.WriteINIValue(m_AppPath + INI_FILE_NAME, "SystemSetting", "LastBarcodeSequence", iSequence.ToString());
                        WIN32Wrapper.WriteINIValue(m_AppPath + INI_FILE_NAME, "SystemSetting", "LastBarcodePrefix", textBoxBarcodePrefix.Text);
                    }
                }
                else
                {
                    MessageBox.Show("No printer specified in configuration.", "DaldeRo");
                }
            }
        }

        /// <summary>
        /// Draws the single page: the ten barcode pictures in two columns of five rows, placed by
        /// the layout boxes. Every gp variable is the same page Graphics object. The form's title
        /// text is drawn at the top-left corner before each barcode picture is fetched.
        /// </summary>
        private void PrintAllBarcodeOnPrintPage(object sender, PrintPageEventArgs ppea)
        {
            // RefreshPrinterDPI is called before each Picture is read, so the metafile is taken
            // after the control has been set up for the printer.
            Graphics gp = ppea.Graphics;
            gp.DrawString(this.Text, this.Font, Brushes.Black, 0, 0);
            UtBarcode1.RefreshPrinterDPI();
            System.Drawing.Imaging.Metafile barcode1 = UtBarcode1.Picture;
            Graphics gp1 = ppea.Graphics;
            gp1.DrawString(this.Text, this.Font, Brushes.Black, 0, 0);
            UtBarcode2.RefreshPrinterDPI();
            System.Drawing.Imaging.Metafile barcode2 = UtBarcode2.Picture;
            Graphics gp2 = ppea.Graphics;
            gp2.DrawString(this.Text, this.Font, Brushes.Black, 0, 0);
            UtBarcode3.RefreshPrinterDPI();
            System.Drawing.Imaging.Metafile barcode3 = UtBarcode3.Picture;
            Graphics gp3 = ppea.Graphics;
            gp3.DrawString(this.Text, this.Font, Brushes.Black, 0, 0);
            UtBarcode4.RefreshPrinterDPI();
            System.Drawing.Imaging.Metafile barcode4 = UtBarcode4.Picture;
            Graphics gp4 = ppea.Graphics;
            gp4.DrawString(this.Text, this.Font, Brushes.Black, 0, 0);
            UtBarcode5.RefreshPrinterDPI();
            System.Drawing.Imaging.Metafile barcode5 = UtBarcode5.Picture;
            Graphics gp5 = ppea.Graphics;
            gp5.DrawString(this.Text, this.Font, System.Drawing.Brushes.Black, 0, 0);
            UtBarcode6.RefreshPrinterDPI();
            System.Drawing.Imaging.Metafile barcode6 = UtBarcode6.Picture;
            Graphics gp6 = ppea.Graphics;
            gp6.DrawString(this.Text, this.Font, Brushes.Black, 0, 0);
            UtBarcode7.RefreshPrinterDPI();
            System.Drawing.Imaging.Metafile barcode7 = UtBarcode7.Picture;
            Graphics gp7 = ppea.Graphics;
            gp7.DrawString(this.Text, this.Font, Brushes.Black, 0, 0);
            UtBarcode8.RefreshPrinterDPI();
            System.Drawing.Imaging.Metafile barcode8 = UtBarcode8.Picture;
            Graphics gp8 = ppea.Graphics;
            gp8.DrawString(this.Text, this.Font, Brushes.Black, 0, 0);
            UtBarcode9.RefreshPrinterDPI();
            System.Drawing.Imaging.Metafile barcode9 = UtBarcode9.Picture;
            Graphics gp9 = ppea.Graphics;
            gp9.DrawString(this.Text, this.Font, Brushes.Black, 0, 0);
            UtBarcode10.RefreshPrinterDPI();
            System.Drawing.Imaging.Metafile barcode10 = UtBarcode10.Picture;
            // Layout values come from text boxes and must be integers, or Convert throws while the
            // page is printing.
            int barcodeTopAlign = Convert.ToInt32(textBoxPrintTop.Text);
            int barcodeLeftAlign = Convert.ToInt32(textBoxPrintLeft.Text);

            int barcodeWidth = Convert.ToInt32(textBoxPrintWidth.Text);
            int barcodeHeight = Convert.ToInt32(textBoxPrintHeight.Text);

            int barcodeXDist = Convert.ToInt32(textBoxBarcodeXDist.Text);
            int barcodeYDist = Convert.ToInt32(textBoxBarcodeYDist.Text);

            // Any value below 0 or above 1000 is replaced with a fixed default: top 0, left 40,
            // width 300, height 80, horizontal gap 350, vertical gap 200.
            if (barcodeTopAlign < 0 || barcodeTopAlign > 1000)
                barcodeTopAlign = 0;

            if (barcodeLeftAlign < 0 || barcodeLeftAlign > 1000)
                barcodeLeftAlign = 40;

            if (barcodeWidth < 0 || barcodeWidth > 1000)
                barcodeWidth = 300;

            if (barcodeHeight < 0 || barcodeHeight > 1000)
                barcodeHeight = 80;

            if (barcodeXDist < 0 || barcodeXDist > 1000)
                barcodeXDist = 350;

            if (barcodeYDist < 0 || barcodeYDist > 1000)
                barcodeYDist = 200;

            // The first column always starts at the left margin.
            gp.DrawImage(barcode1, (barcodeLeftAlign), (barcodeTopAlign), (barcodeWidth), (barcodeHeight));
            // The second column's X is left plus the horizontal gap, capped at 500. For example,
            // 40 + 350 = 390, while 300 + 350 is capped to 500.
            int nY = barcodeLeftAlign + barcodeXDist;
             if (nY > 500)
                nY = 500;
            gp1.DrawImage(barcode2, nY, (barcodeTopAlign), (barcodeWidth), (barcodeHeight));
            // Each row's top is top plus row index times the vertical gap, capped at 1000. With
            // the defaults the five rows sit at 0, 200, 400, 600 and 800.
            int nTop = barcodeTopAlign + barcodeYDist;
            if (nTop > 1000)
                nTop = 1000;
            gp2.DrawImage(barcode3, (barcodeLeftAlign), nTop, (barcodeWidth), (barcodeHeight));
            gp3.DrawImage(barcode4, nY, nTop, (barcodeWidth), (barcodeHeight));

            // With a large gap, several rows can hit the 1000 cap and print on the same spot.
            nTop = barcodeTopAlign + (barcodeYDist*2);
            if (nTop > 1000)
                nTop = 1000;
            gp4.DrawImage(barcode5, (barcodeLeftAlign), nTop, (barcodeWidth), (barcodeHeight));
            gp5.DrawImage(barcode6, nY, nTop, (barcodeWidth), (barcodeHeight));

            nTop =  barcodeTopAlign+ (barcodeYDist * 3);
            if (nTop > 1000)
                nTop = 1000;
            gp6.DrawImage(barcode7, (barcodeLeftAlign), nTop, (barcodeWidth), (barcodeHeight));
            gp7.DrawImage(barcode8, nY, nTop, (barcodeWidth), (barcodeHeight));

            nTop = barcodeTopAlign + (barcodeYDist * 4);
            if (nTop > 1000)
                nTop = 1000;
            gp8.DrawImage(barcode9, (barcodeLeftAlign), nTop, (barcodeWidth), (barcodeHeight));
            gp9.DrawImage(barcode10, nY, nTop, (barcodeWidth), (barcodeHeight));
            }

        private void buttonUpdateBarcodeData1_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Inserts a coupon row marked unused, stamped with the current local time, and returns the
        /// new row's ID through couponID. Returns false after showing a message if OleDb reports an
        /// error. On that error the print-coupon button is also disabled.
        /// </summary>
        private bool bAddCouponToDB(string memberID, string userName, string orderNum, float CouponAmt, ref string couponID)
        {
            bool writeOK = false;
            string issuedTime = System.DateTime.Now.ToString();
            OleDbConnection myDB = new OleDbConnection(m_connStrCustDB);
            string isUsed = "0";
            // OleDb matches '?' placeholders by position, not by name. The AddWithValue calls must
            // therefore stay in the same order as the column list.
            string strTmp = "INSERT INTO " + "Coupon (MembershipID,DateIssued,Used,UserName, OrderNum, Amount) values" +
                "(?, ?, ?, ?, ?, ?)";
            OleDbCommand myCMD = new OleDbCommand(strTmp, myDB);
            // A null member ID, user name or order number is stored as DBNull, not as an empty
            // string.
            myCMD.Parameters.AddWithValue("@MembershipID", (object)memberID ?? DBNull.Value);
            myCMD.Parameters.AddWithValue("@DateIssued", issuedTime);
            myCMD.Parameters.AddWithValue("@Used", isUsed);
            myCMD.Parameters.AddWithValue("@UserName", (object)userName ?? DBNull.Value);
            myCMD.Parameters.AddWithValue("@OrderNum", (object)orderNum ?? DBNull.Value);
            myCMD.Parameters.AddWithValue("@Amount", CouponAmt.ToString());
            try
            {
                myDB.Open();
                myCMD.ExecuteNonQuery();
                // The new ID is taken as the highest ID in the table, read on the same open
                // connection right after the insert.
                strTmp = "select MAX(ID) from Coupon";
                OleDbCommand myCmd = new OleDbCommand(strTmp, myDB);
                OleDbDataReader reader = myCmd.ExecuteReader();
                if (reader.Read())
                {
                    // The query returns one column, so couponID ends up holding that maximum ID as
                    // text.
                    for (int i = 0; i < reader.FieldCount; i++)
                    {
                        string colName = reader.GetName(i);
                        string colValue = reader.GetValue(i).ToString();
                        couponID = colValue;
                    }
                }
                reader.Close();
                myDB.Close();
                writeOK = true;
            }
            catch (OleDbException ex)
            {
                // Only OleDbException is caught here; other exceptions leave this method.
                string strErr = ex.Message;
                myDB.Close();
                MessageBox.Show("Database error: " + strErr, "Database Error", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.Cursor = Cursors.Default;
                // After a database failure the print-coupon button stays disabled until other code
                // enables it again.
                buttonPrintCoupon.Enabled = false;
                return false;
            }
            myDB.Close();
            return writeOK;
        }

        /// <summary>
        /// Looks up a coupon by order number and returns true if one exists. On a match, couponID
        /// is set from the first matching row. A database error shows a message, disables the
        /// print-coupon button and returns false.
        /// </summary>
        private bool bIsCouponIssued(string orderNum, ref string couponID)
        {
            bool printOK = false;
            string issuedTime = System.DateTime.Now.ToString();
            OleDbConnection myDB = new OleDbConnection(m_connStrCustDB);
            string isUsed = "0";
            try
            {
                myDB.Open();
                // The order number is bound as a positional parameter; null is sent as DBNull.
                string strTmp = "select * from Coupon where OrderNum = ?";
                OleDbCommand myCmd = new OleDbCommand(strTmp, myDB);
                myCmd.Parameters.AddWithValue("@OrderNum", (object)orderNum ?? DBNull.Value);
                OleDbDataReader reader = myCmd.ExecuteReader();
                if (reader.Read())
                {
                    // couponID is overwritten for every column, so it ends up holding the value of
                    // the row's last column, not necessarily the ID column.
                    for (int i = 0; i < reader.FieldCount; i++)
                    {
                        string colName = reader.GetName(i);
                        string colValue = reader.GetValue(i).ToString();
                        couponID = colValue;
                    }
                    // Only the first matching row is read, and further matches are ignored.
                    printOK = true;
                }
                reader.Close();
                myDB.Close();
            }
            catch (OleDbException ex)
            {
                string strErr = ex.Message;
                myDB.Close();
                MessageBox.Show("Database error: " + strErr, "Database Error", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.Cursor = Cursors.Default;
                buttonPrintCoupon.Enabled = false;
                return false;
            }
            myDB.Close();
            return printOK;
        }

        /// <summary>
        /// When grid repositioning is 1, hovering over the category grid gives it 75% of the two
        /// grids' combined original width. The item grid gets 25% and moves to the right-side X.
        /// For example, a combined width of 800 gives 600 and 200.
        /// </summary>
        private void dataGridCategory_MouseHover(object sender, EventArgs e)
        {
            if (m_iGridReposition == 1)
            {
                dataGridCategory.Size = new Size((int)((m_iGridGategoryOriginalW + m_iGridItemOriginalW) * 0.75), m_iGridGategoryOriginalH);
                dataGridItem.Size = new Size((int)((m_iGridGategoryOriginalW + m_iGridItemOriginalW) * 0.25), m_iGridItemOriginalH);
                dataGridItem.Location = new Point(m_iGridItemRightX, m_iGridItemY);
                dataGridItem.Update(); dataGridItem.Show();
                dataGridCategory.Update(); dataGridCategory.Show();
            }
        }

        /// <summary>
        /// Mirrors the category hover: the item grid gets 75%, the category grid gets 25%, and the
        /// item grid moves to the left-side X.
        /// </summary>
        private void dataGridItem_MouseHover(object sender, EventArgs e)
        {
            if (m_iGridReposition == 1)
            {
                dataGridCategory.Size = new Size((int)((m_iGridGategoryOriginalW + m_iGridItemOriginalW) * 0.25), m_iGridGategoryOriginalH);
                dataGridItem.Size = new Size((int)((m_iGridGategoryOriginalW + m_iGridItemOriginalW) * 0.75), m_iGridItemOriginalH);
                dataGridItem.Location = new Point(m_iGridItemLeftX, m_iGridItemY);
                dataGridItem.Update(); dataGridItem.Show();
                dataGridCategory.Update(); dataGridCategory.Show();
            }
        }

        /// <summary>
        /// Hovering over the current order grid restores both grids to their original sizes and the
        /// item grid to its original X.
        /// </summary>
        private void dataGridCurrentOrder_MouseHover(object sender, EventArgs e)
        {
            if (m_iGridReposition == 1)
            {
                dataGridCategory.Size = new Size(m_iGridGategoryOriginalW, m_iGridGategoryOriginalH);
                dataGridItem.Size = new Size(m_iGridItemOriginalW, m_iGridItemOriginalH);
                dataGridItem.Location = new Point(m_iGridItemOriginalX, m_iGridItemY);
                dataGridItem.Update(); dataGridItem.Show();
                dataGridCategory.Update(); dataGridCategory.Show();
            }
        }

        /// <summary>
        /// When the box is checked, loads the last saved sequence and prefix from the INI file into
        /// their text boxes. A missing value falls back to "1" for the sequence and "0" for the
        /// prefix and is written back to the file. Unchecking changes nothing.
        /// </summary>
        private void checkBoxAutoSequ_Click(object sender, EventArgs e)
        {
            if (checkBoxAutoSequ.Checked)
            {
                string sequence = WIN32Wrapper.GetINIValue(m_AppPath + INI_FILE_NAME, "SystemSetting", "LastBarcodeSequence");
                // A null or empty INI value both count as missing.
                if (sequence == null || sequence == "")
                {
                    sequence = "1";
                    WIN32Wrapper.WriteINIValue(m_AppPath + INI_FILE_NAME, "SystemSetting", "LastBarcodeSequence", "1");
                }
                textBoxAutoSequence.Text = sequence;
                string prefix = WIN32Wrapper.GetINIValue(m_AppPath + INI_FILE_NAME, "SystemSetting", "LastBarcodePrefix");
                // The prefix default is seeded the same way, so the next Refresh always has a
                // prefix of at least one character.
                if (prefix == null || prefix == "")
                {
                    prefix = "0";
                    WIN32Wrapper.WriteINIValue(m_AppPath + INI_FILE_NAME, "SystemSetting", "LastBarcodePrefix", "0");
                }
                textBoxBarcodePrefix.Text = prefix;
            }
        }

        private void tabPageOrder_Click(object sender, EventArgs e)
        {

        }

         /// <summary>
         /// Reprints every selected row of the order list as a receipt. This runs only when
         /// m_iRunMode is 3, and it asks for a selection if no row is selected.
         /// </summary>
         private void menuItemOrderMgrPrintAll_Click(object sender, EventArgs e)
        {
            // In any other run mode the menu item does nothing.
            if (m_iRunMode != 3)
                return;

            bool bHasSelect = false;
            // The first pass stops at the first selected row; it only decides whether a selection
            // exists.
            for (int i = 0; i < tblOrderListGrid.Rows.Count; i++)
            {
                if (dataGridOrderList.IsSelected(i))
                {
                    bHasSelect = true;
                    break;
                }
            }
            if (!bHasSelect)
            {
                MessageBox.Show("Please select row for printing.");
                return;
            }
            // Rows are printed in grid order. bHasSelect is already known to be true here, so only
            // IsSelected decides which rows print.
            for (int cc = 0; cc < tblOrderListGrid.Rows.Count; cc++)
            {
                if (bHasSelect && dataGridOrderList.IsSelected(cc))
                {
                    // Column 5 of the order list holds the order ID that both builders load.
                    string id = dataGridOrderList[cc, 5].ToString();
                    if (id != null && id != "")
                    {
                        vBuildOrderInformation(id, 0);
                        vBuildOrderDetails(id, 0);
                        // The builders are expected to fill m_OldOI. A row whose order does not
                        // load is skipped silently.
                        if (m_OldOI != null)
                        {
                            string strPrintHeading = strGetPrintHeading(false, false, true, false, false);
                            string billText = strFormatReceiptString(null, false);
                            billText = strPrintHeading + billText;

                            // The same file is reused for every order and overwritten each time,
                            // so each receipt is written and printed before the next order is
                            // loaded.
                            string strFileName = m_AppPath + "\\OldOrder.txt";
                            // Create a file to write to
                            StreamWriter sw = new StreamWriter(strFileName, false);
                            sw.Write(billText);
                            sw.Close();
                            // Waits one second after closing the file before handing its path to
                            // vPrinting.
                            System.Threading.Thread.Sleep(1000);
                            vPrinting(strFileName, "");
                        }
                    }
                }
            }
        }

        private void textBoxPrice_KeyUp(object sender, KeyEventArgs e)
        {
        }

        /// <summary>
        /// Zips the INI file and the log file into one archive on drive C for a licence request.
        /// The user is told where the archive is only if the archive file exists afterwards.
        /// </summary>
        private void menuItemRequestLicence_Click(object sender, EventArgs e)
        {
            try
            {
                string logfile = m_AppPath + "\\DaldeRoLog.txt";
                // The DebugLog setting must parse as an integer. A missing or non-numeric value
                // throws and lands in the catch below.
                int iTmp = Convert.ToInt32(WIN32Wrapper.GetINIValue(m_AppPath + INI_FILE_NAME, "SystemSetting", "DebugLog"));
                int iRet = WIN32Wrapper.ZipLogFile(iTmp, logfile);
                // The return codes of the zip calls are not checked. The existence test after
                // CloseZip is the only success check.
                iRet = WIN32Wrapper.OpenZip("C:\\RequestLicenseKey.zip");
                if (System.IO.File.Exists(m_AppPath + INI_FILE_NAME))
                    iRet = WIN32Wrapper.AddNewFile(m_AppPath + INI_FILE_NAME, 1);
                if (System.IO.File.Exists(logfile))
                    iRet = WIN32Wrapper.AddNewFile(logfile, 2);
                iRet = WIN32Wrapper.CloseZip();
                if (System.IO.File.Exists("C:\\RequestLicenseKey.zip"))
                {
                    System.Windows.Forms.MessageBox.Show("Please send  [C:\\RequestLicenseKey.zip] file to: info@vendor.example to request a license key.",
                        "DaldeRo", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            catch (Exception)
            {
                // Any exception in the sequence above ends with this generic help message, so the
                // cause of the failure is not shown to the user.
                System.Windows.Forms.MessageBox.Show("Please contact DaldeRo System for help.", "Self Order",
                    MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
            }
        }

        private void buttonFrequentOrder_DoubleClick(object sender, EventArgs e)
        {
        }
    }
}
