/*
 * Builds the printable receipt text for mobile orders and for in-store orders, plus small checks
 * on the current order's items and two direct reads and writes of the Orders table. The two
 * formatters share the same steps: they sort an item list in place, skip items with status 3,
 * print one line per item, and keep taxable and non-taxable amounts apart so that tax is charged
 * only on the taxable part. FOR_WHICH_PRINTER, chosen by the caller, decides which prices, totals
 * and payment lines appear. Besides their parameters, the formatters read form fields:
 * m_currentMobileOI and m_currentCustomerMobile for mobile orders, and m_currentOI, m_OldOI,
 * alOrder and alOldOrder for in-store ones. These fields must be set before a formatter is called.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Data;
using System.Data.OleDb;
using System.Drawing.Imaging;
using System.Collections;

namespace EzOrder
{
    public partial class FormMainTab : System.Windows.Forms.Form
    {
        /// <summary>
        /// The result is a single string of CRLF-separated lines, some starting with &lt;QTY&gt; or
        /// &lt;COMMENT&gt; tags when m_iColorPrintOption is 1. Target 0 is the full customer copy
        /// with subtotal, tax, gratuity and "Thank you!". Target 2 hides prices and drops some
        /// items. Target 1 keeps prices and the payment block but shows no subtotal or tax. oi
        /// supplies the date and order type, while the order number, server and table come from
        /// m_currentMobileOI.
        /// </summary>
        private string strFormatMobileOrderReceiptString(OrderInfo oi, int FOR_WHICH_PRINTER, int Adult, int Kids,int iMobileSource, string creditCardNo, string cardExpireDate, float Tip, float DiscountRate)
        {
            string strReceipt;
            float nonTaxableItemTotal=0.0f;   
            float ItemTotal = 0.0f;
            float taxTotal=0.0f;
            float GrandTotal=0.0f;


            StringBuilder sb = new StringBuilder();
            string OrderTypeLabel = "";
            // The company heading is printed only under license type 0; other license types start
            // straight with the date line.
            if (Form1.m_iLicenseType == 0)
            {
                string strHeading = strGetCompanyHeading();
                sb.Append(strHeading + "\r\n");
            }
            sb.Append("Date/Time:" + oi.strGetOrderDateTime() + "\r\n");
      
            // With iMobileSource 0 the name line is labelled "Customer:". Under license type 0 it
            // shows the first name from m_currentCustomerMobile; otherwise it shows the server ID.
            // Any other source prints the server ID as "Server:".
            if (iMobileSource == 0)
            {
                if (Form1.m_iLicenseType == 0)
                {
                    sb.Append("Customer:" + m_currentCustomerMobile.GetFirstName() + "\r\n");
                }
                else
                {
                    sb.Append("Customer:" + m_currentMobileOI.strGetServerID() + "\r\n");
                }
            }
            else
            {
                sb.Append("Server:" + m_currentMobileOI.strGetServerID() + "\r\n");
            }


            // Order type 0 prints the address block from m_currentCustomerMobile whatever the
            // source, so that object must be loaded for these orders even when iMobileSource is
            // not 0.
            if (oi.iGetOrderType() == 0)
            {
                sb.Append("Phone:" + m_currentCustomerMobile.GetPhone() + "\r\n");
                sb.Append("UnitName:" + m_currentCustomerMobile.GetCompanyName() + "\r\n");
                sb.Append("Add1:" + m_currentCustomerMobile.GetAddress1() + "\r\n");
                sb.Append("Add2:" + m_currentCustomerMobile.GetAddress2() + "\r\n");
                sb.Append("City:" + m_currentCustomerMobile.GetCity() + "\r\n");
                sb.Append("Zip :" + m_currentCustomerMobile.GetZipCode() + "\r\n");
                if (iMobileSource == 0)
                {
                    OrderTypeLabel = m_OrderForOnlineDeliveryLabel;
                }
            }
            // This chain has no branch for type 0, so the delivery label set above survives it.
            // For a type 0 order from a non-zero source the label stays empty unless a comment
            // keyword below sets one.
            if (oi.iGetOrderType() == 3)  // Dine In
            {
                OrderTypeLabel = m_OrderForDineInLabel;
                
            }
            else if (oi.iGetOrderType() == 2)  // To Go
            {
                OrderTypeLabel = m_OrderForToGoLabel;
            }
            else if (oi.iGetOrderType() == 1) // Online
            {
                OrderTypeLabel = m_OrderForOnlineToGoLabel;
            }


            // The four keyword checks run in order and each overwrites the label, so the last
            // match wins: a comment holding both "uber" and "grubhub" yields "GRUBHUB DELIVERY".
            // The DOORDASH test compares without upper-casing, so only the upper-case word matches
            // it.
            if (oi != null && string.IsNullOrEmpty(oi.strGetComment()) == false)
            {
                if (oi.strGetComment().Contains("DOORDASH"))
                {
                    OrderTypeLabel = "DOORDASH DELIVERY";
                }
            }

            if (oi != null && string.IsNullOrEmpty(oi.strGetComment()) == false)
            {
                if (oi.strGetComment().ToUpper().Contains("UBER"))
                {
                    OrderTypeLabel = "UBER DELIVERY";
                }
            }
            if (oi != null && string.IsNullOrEmpty(oi.strGetComment()) == false)
            {
                if (oi.strGetComment().ToUpper().Contains("GRUBHUB"))
                {
                    OrderTypeLabel = "GRUBHUB DELIVERY";
                }
            }

            if (oi != null && string.IsNullOrEmpty(oi.strGetComment()) == false)
            {
                if (oi.strGetComment().ToUpper().Contains("3RDPARTY"))
                {
                    OrderTypeLabel = "3RDPARTY DELIVERY";
                }
            }

            if (oi.iGetOrderType() == 3)  // Dine In
            {
                // The table number is printed with exactly one leading '#': "12" becomes "#12" and
                // "#12" is left as it is.
                if (m_currentMobileOI.strGetServiceTable().StartsWith("#"))
                {
                    sb.Append("Order For:>>" + m_currentMobileOI.strGetServiceTable() + ":" + OrderTypeLabel + "\r\n");
                }
                else
                {
                    sb.Append("Order For:>>#" + m_currentMobileOI.strGetServiceTable() + ":" + OrderTypeLabel + "\r\n");
                }
            }
            else if(oi.iGetOrderType() == 2)  // To Go
            {
                sb.Append("Order For:>>Takeout:" + OrderTypeLabel + "\r\n");
                // For to-go and pickup orders the service-table field is printed as the phone
                // number.
                sb.Append("Phone #:" + m_currentMobileOI.strGetServiceTable() + "\r\n");
            }
            else if (oi.iGetOrderType() == 1) // Online
            {
                sb.Append("Order For:>>Pickup:" + OrderTypeLabel + "\r\n");
                sb.Append("Phone #:" + m_currentMobileOI.strGetServiceTable() + "\r\n");
            }
            else if (oi.iGetOrderType() == 0)
            {
                sb.Append("Order For:>>Delivery:" + OrderTypeLabel + "\r\n");
            }

            sb.Append("Order #:  " + m_currentMobileOI.strGetOrderID() + "\r\n");
            if (m_bTicketNumOnReceipt)
            {
                sb.Append("Ticket #:  " + GetTicketNumberInDataGrid(m_currentMobileOI.strGetOrderID()) + "\r\n");
            }
            // Prints adults and kids joined by '+', for example "Guest:2+1".
            sb.Append("Guest:" + Adult.ToString() + "+" + Kids.ToString() + "\r\n");
            if (iMobileSource == 0)
            {
                sb.Append("Comment: " + m_currentCustomerMobile.GetComment() + "\r\n");
            }
            else
            {
                sb.Append("Comment: " + m_currentMobileOI.strGetComment() + "\r\n");
            }

            if (iMobileSource == 0)
            {
                // The pickup time is printed only for pickup orders (type 1) from source 0 whose
                // customer record holds a non-empty time.
                if (oi.iGetOrderType() == 1 && m_currentCustomerMobile.strGetOrderPickupTime().Length > 0)
                {
                    sb.Append("Pickup time:" + m_currentCustomerMobile.strGetOrderPickupTime() + "\r\n");
                }
            }
            sb.Append("\r\n");

            strReceipt = string.Format("Qty--\tName--\tPrice\r\n");
            sb.Append(strReceipt);
            sb.Append("-------------------------------------\r\n");

            float fItemCount = 0.0f;
            float fTotalQty = 0.0f;
            // Sorting changes the order of the shared alOrderMobile list itself, not a copy, so
            // later code that walks the list sees the sorted order.
            alOrderMobile.Sort(new OrderComparer());
            foreach (Order o1 in alOrderMobile)
            {
                // Items with status 3 are skipped entirely: they are neither printed nor added to
                // any total or count.
                if (o1.iGetItemStatus() != 3)
                {
                    // The item ID, not a printer number, is the key for both the printer-list
                    // lookup and the name format lookup below.
                    int iPrinterId = o1.iGetItemID();
                    ArrayList aPrinterId = new ArrayList();

                    aPrinterId = GetItemPrinterIDInHashTbl(iPrinterId);

                    // For target 2, an item whose printer list contains "-1" or "100" is left off.
                    // Every other target prints every item, and an item with no printer list is
                    // printed on every target.
                    if (aPrinterId == null || ((aPrinterId.Contains("-1") == false && aPrinterId.Contains("100") == false)
                        || (FOR_WHICH_PRINTER != 2)))
                    {

                        string itemname = "";
                        // Target 2 asks for name format 2; targets 0 and 1 both use format 1.
                        if (FOR_WHICH_PRINTER == 2)
                        {
                            itemname = GetItemNamePrintingFormat(iPrinterId, 2);
                        }
                        else
                        {
                            itemname = GetItemNamePrintingFormat(iPrinterId, 1);
                        }
                        float qty = o1.sGetItemQty();
                        string strComment = o1.strGetItemComment();
                        // Trailing commas are trimmed first, so a comment made only of commas
                        // becomes empty and prints nothing.
                        strComment = strComment.TrimEnd(',');
                        // Non-taxable items are marked with a leading '*' and summed apart from
                        // ItemTotal. Subtotal and tax below use ItemTotal only, so they leave
                        // out these items; the grand total adds them untaxed.
                        if (GetItemNonTaxableInHashTbl(o1.ItemID) == true)
                        {
                            nonTaxableItemTotal += o1.sGetItemPrice() * o1.sGetItemQty();
                            // The <QTY> form is used whenever the quantity is not 1 and color
                            // printing is on. It prints the price even on target 2; only the plain
                            // form blanks the price there.
                            if (o1.sGetItemQty() != 1.0f && m_iColorPrintOption == 1)
                            {
                                strReceipt = string.Format("<QTY>*{0}--\t{1}--{2}\r\n", o1.sGetItemQty().ToString(), itemname, o1.sGetItemPrice().ToString());
                            }
                            else
                            {
                                if (FOR_WHICH_PRINTER == 2)
                                {
                                    strReceipt = string.Format("*{0}-{1}-{2}\r\n", o1.sGetItemQty().ToString(), itemname, "");
                                }
                                else
                                {
                                    strReceipt = string.Format("*{0}-{1}-{2}\r\n", o1.sGetItemQty().ToString(), itemname, o1.sGetItemPrice().ToString());
                                }
                            }

                        }
                        else
                        {
                            if (o1.sGetItemQty() != 1.0f && m_iColorPrintOption == 1)
                            {
                                strReceipt = string.Format("<QTY>{0}--\t{1}--{2}\r\n", o1.sGetItemQty().ToString(), itemname, o1.sGetItemPrice().ToString());
                            }
                            else
                            {
                                if (FOR_WHICH_PRINTER == 2)
                                {
                                    strReceipt = string.Format("{0}-{1}-{2}\r\n", o1.sGetItemQty().ToString(), itemname, "");
                                }
                                else
                                {
                                    // Under license type 0 the customer copy puts the item code
                                    // between quantity and name, for example "2-A5-Soup-3.5".
                                    if (Form1.m_iLicenseType == 0)
                                    {
                                        string itemCode = GetItemCodeInHashTbl(o1.ItemID);
                                        strReceipt = string.Format("{0}-{1}-{2}-{3}\r\n", o1.sGetItemQty().ToString(), itemCode, itemname, o1.sGetItemPrice().ToString());
                                    }
                                    else
                                    {
                                        strReceipt = string.Format("{0}-{1}-{2}\r\n", o1.sGetItemQty().ToString(), itemname, o1.sGetItemPrice().ToString());
                                    }
                                }
                            }

                            // Only taxable items are added to ItemTotal, so the subtotal printed
                            // later covers taxable lines only.
                            ItemTotal += o1.sGetItemPrice() * o1.sGetItemQty();
                        }
                        sb.Append(strReceipt);
                        if (strComment != "")
                        {
                            // Item comments always print on targets 1 and 2, but on target 0 only
                            // when m_iPrintCommentOnReceipt is 1.
                            if ((m_iPrintCommentOnReceipt == 1 && FOR_WHICH_PRINTER == 0) ||
                                FOR_WHICH_PRINTER != 0)
                            {
                                strComment = strFormtCommentForPrinting(strComment);
                                strReceipt = string.Format("{0}\r\n", strComment);
                                if (m_iColorPrintOption == 1)
                                {
                                    strReceipt = "<COMMENT>" + strReceipt;
                                }
                                sb.Append("\r\n");
                                sb.Append(strReceipt);
                            }

                        }

                        // fItemCount counts printed lines, while fTotalQty sums their quantities.
                        fItemCount++;
                        fTotalQty += qty;
                        sb.Append("----------------------\r\n");

                    }
                }


            }
            // Put order total
            taxTotal = ItemTotal * sTaxRate;
            sb.Append("\r\n");
            // For example, two lines with quantities 2 and 1.5 print "Total Items: 2--3.5".
            strReceipt = string.Format("Total Items: {0}--{1}\r\n", fItemCount, fTotalQty);

            sb.Append(strReceipt);
            sb.Append("\r\n");
            // Subtotal and tax lines appear only on the customer copy; the other targets show only
            // the grand total below.
            if (FOR_WHICH_PRINTER == 0)
            {
                strReceipt = string.Format("Subtotal: {0:c}\r\n", ItemTotal);
                sb.Append(strReceipt);
                strReceipt = string.Format("Tax:      {0:c}\r\n", taxTotal);
                sb.Append(strReceipt);
            }

            // Both lines together give GrandTotal = (ItemTotal + non-taxable + tax) * (1 - DiscountRate). For
            // example, a 20.00 subtotal at a 0.08 tax rate gives 1.60 tax. With DiscountRate 0.1
            // that is 21.60 - 2.16 = 19.44.
            GrandTotal = (ItemTotal + nonTaxableItemTotal + taxTotal) * DiscountRate;
            GrandTotal = ItemTotal + nonTaxableItemTotal + taxTotal - GrandTotal;

            // The labelled "Grand Total:" line goes on target 0, and on target 1 for source 0.
            // Every other case prints the bare amount.
            if (FOR_WHICH_PRINTER == 0 || (FOR_WHICH_PRINTER != 2 && iMobileSource == 0))
            {
                strReceipt = string.Format("Grand Total: {0:c}\r\n", GrandTotal);
                sb.Append(strReceipt);
                sb.Append("\r\n");
            }
            else
            {
                // Only the grand total amount
                strReceipt = string.Format("{0:c}\r\n", GrandTotal);
                sb.Append(strReceipt);
                sb.Append("\r\n");
            }
            bool signatureOnReceipt = false;
            // Suggested gratuities print only on the customer copy, and only when item printers
            // are in use or the order type is 0, 3 or 4.
            if (m_bAddGratuityOnReceipt && (FOR_WHICH_PRINTER == 0))
            {
                if (m_bUseItemPrinter ||
                    m_currentMobileOI.iGetOrderType() == 0 ||
                    m_currentMobileOI.iGetOrderType() == 3 ||
                    m_currentMobileOI.iGetOrderType() == 4
                    )
                {
                    sb.Append("-------------------------------------\r\n");
                    // At a grand total of 5.00 or less, only the two separator lines print. With
                    // 19.44 in a dollar culture, the lines read $2.92 + Tip = $22.36, $3.50 + Tip
                    // = $22.94 and $3.89 + Tip = $23.33.
                    if (GrandTotal > 5.0f)
                    {
                        float fGratuity = 0.0f;
                        fGratuity = 0.15f * GrandTotal;
                        strReceipt = string.Format("15% Gratuity: {0:c} + Tip = {1:c}\r\n", fGratuity, fGratuity+GrandTotal);
                        sb.Append(strReceipt);
                        fGratuity = 0.18f * GrandTotal;
                        strReceipt = string.Format("18% Gratuity: {0:c} + Tip = {1:c}\r\n", fGratuity, fGratuity + GrandTotal);
                        sb.Append(strReceipt);
                        fGratuity = 0.20f * GrandTotal;
                        strReceipt = string.Format("20% Gratuity: {0:c} + Tip = {1:c}\r\n", fGratuity, fGratuity + GrandTotal);
                        sb.Append(strReceipt);
                    }
                    sb.Append("-------------------------------------\r\n");
                }
            }
            // The payment block and the non-taxable footnote appear only on targets 0 and 1.
            if (FOR_WHICH_PRINTER == 1 ||
              FOR_WHICH_PRINTER == 0)
            {
                if (iMobileSource == 0)
                {

                        int payBy = m_currentCustomerMobile.GetPayBy();

                        // Cash is printed when payBy is 0 and the company phone is none of the
                        // four listed values. Otherwise the card block prints when a card number
                        // is given and either payBy is 1 or the phone matches one of those values.
                        // If neither case holds, no payment lines are added.
                        if (payBy == 0 && 
                            m_companyPhone != "5550101234" && 
                            m_companyPhone != "5550105678" &&
                            m_companyPhone != "555-010-1234" && 
                            m_companyPhone != "555-010-5678")
                        {
                            sb.Append("Pay by CASH");
                            sb.Append("\r\n");
                            signatureOnReceipt = true;
                        }
                        else if(creditCardNo.Length > 0 && (payBy == 1 ||
                            m_companyPhone == "5550101234" ||
                            m_companyPhone == "555-010-1234" ||
                            m_companyPhone == "5550105678" ||
                            m_companyPhone == "555-010-5678"))
                        {

                            // A known tip prints as a line with the total plus tip; with no tip,
                            // blank Tip and Total lines are left for handwriting.
                            if (Tip > 0.0f)
                            {
                                string strTip = Tip.ToString();
                                string strSubtotal = string.Format("{0:c}",GrandTotal+Tip);

                                sb.Append("+Tip:$" + strTip + " =" + strSubtotal + "\r\n");
                            }
                            else
                            {
                                sb.Append("Tip:____________________\r\n");
                                sb.Append("\r\n");
                                sb.Append("Total:____________________\r\n");
                              
                            }
                            // With m_bPrintCreditCardNumberOut set and more than four digits, the
                            // whole number and expiry date are printed. Otherwise only the last
                            // four digits follow the "xxxxxx" prefix.
                            if (m_bPrintCreditCardNumberOut && creditCardNo.Length > 4)
                            {
                                sb.Append("-> " + creditCardNo + "\r\n");
                                sb.Append("-> " + cardExpireDate + "\r\n");

                            }
                            else
                            {
                                // A number of four characters or fewer is printed as it is after
                                // "xxxxxx", and an empty one prints just the prefix and the
                                // expiry.
                                if (creditCardNo.Length > 4)
                                    creditCardNo = creditCardNo.Substring(creditCardNo.Length - 4);
                                sb.Append("-> xxxxxx" + creditCardNo + "-" + cardExpireDate);
                            }
                            sb.Append("\r\n");
                            sb.Append("\r\n");
                            sb.Append("Signature:____________________\r\n");
                            signatureOnReceipt = true;
                            
                        }
                    
                }
                else
                {
                    // For non-zero sources, card lines appear only on the customer copy and only
                    // when m_bPrintCreditCardNumberOut is set. Even then the number is cut to its
                    // last four digits.
                    if (FOR_WHICH_PRINTER == 0)
                    {
                        if (m_bPrintCreditCardNumberOut && creditCardNo.Length > 4)
                        {
                            if (creditCardNo.Length > 4)
                                creditCardNo = creditCardNo.Substring(creditCardNo.Length - 4);
                            sb.Append("-> xxxxxx" + creditCardNo + "-" + cardExpireDate);
                            sb.Append("\r\n");
                            sb.Append("\r\n");
                            sb.Append("Tip:____________________\r\n");
                            sb.Append("\r\n");
                            sb.Append("\r\n");
                            sb.Append("Signature:____________________\r\n");
                            signatureOnReceipt = true;

                        }
                    }
                }
                // The footnote explains the '*' marker put before non-taxable item lines above.
                if (nonTaxableItemTotal > 0)
                {
                    sb.Append("\r\n* is a non-taxable item\r\n");
                }

            }
            if (FOR_WHICH_PRINTER == 0)
            {
                // The general signature line is added only when no payment branch has already
                // printed one, so the receipt never carries two signature lines.
                if(!signatureOnReceipt && m_bSignatureOnReceipt)
                {
                    sb.Append("\r\n");
                    sb.Append("Signature:_________________\r\n");
                    sb.Append("\r\n");
                }
                sb.Append("Thank you!");
            }
            strReceipt = sb.ToString();
            return strReceipt;
        }

        /// <summary>
        /// Builds receipt text for the in-store order: isCurrentOrder picks m_currentOI and
        /// alOrder, or m_OldOI and alOldOrder. With PrintNewItemOnly the result lists only the item
        /// lines, with no totals, and is empty when no item qualifies. Otherwise totals, discount,
        /// grand total and "Thank you!" follow.
        /// </summary>
        private string strFormatReceiptStringEx(OrderInfo oi, bool isCurrentOrder, int FOR_WHICH_PRINTER, bool PrintNewItemOnly)        
        {
            string strReceiptText = "";
            float nonTaxableItemTotal=0.0f;
            float ItemTotal = 0.0f;
            float taxTotal=0.0f;
            float GrandTotal=0.0f;

            StringBuilder sb = new StringBuilder();

            // The order and ticket numbers come from whichever order object matches
            // isCurrentOrder; if that object is null, the header is left out.
            if (bOrderNumOnReceipt == true)
            {
                if (m_currentOI != null && isCurrentOrder)
                {
                    sb.Append("Order #:  " + m_currentOI.strGetOrderID() + "\r\n\r\n");
                    if (m_bTicketNumOnReceipt)
                    {
                        sb.Append("Ticket #:  " + GetTicketNumberInDataGrid(m_currentOI.strGetOrderID()) + "\r\n\r\n");
                    }
                }
                else if (m_OldOI != null && !isCurrentOrder)
                {
                    sb.Append("Order #:  " + m_OldOI.strGetOrderID() + "\r\n\r\n");
                    if (m_bTicketNumOnReceipt)
                    {
                        sb.Append("Ticket #:  " + GetTicketNumberInDataGrid(m_OldOI.strGetOrderID()) + "\r\n\r\n");
                    }

                }
            }
 

                string strReceipt;

#region items info
                
                // The columns here run quantity, price, name, unlike the mobile receipt's
                // quantity, name, price.
                strReceipt = string.Format("Qty--\tPrice--\tName\r\n");
                sb.Append(strReceipt);
                sb.Append("-------------------------------------\r\n");

                float fItemCount = 0.0f;
                float fTotalQty = 0.0f;
                if (isCurrentOrder == true)
                {
                    alOrder.Sort(new OrderComparer());
                    foreach (Order o1 in alOrder)
                    {
                        if (o1.iGetItemStatus() != 3)
                        {
                            // With PrintNewItemOnly only status 0 items print, and the
                            // printer-list filter below applies too. Without it every item except
                            // status 3 is printed.
                            if (PrintNewItemOnly == false || o1.iGetItemStatus() == 0)
                            {
                                int iPrinterId = o1.iGetItemID();
                                ArrayList aPrinterId = new ArrayList();

                                aPrinterId = GetItemPrinterIDInHashTbl(iPrinterId);

                                // When only new items are printed, items whose printer list
                                // contains "-1" or "100" are left out; a full receipt keeps them.
                                if (aPrinterId == null || ((aPrinterId.Contains("-1") == false && aPrinterId.Contains("100") == false)
                                    || (PrintNewItemOnly == false)))
                                {

                                    string itemname = "";
                                    // FOR_WHICH_PRINTER is passed straight through as the name
                                    // format, unlike the mobile receipt, which maps it to 1 or 2.
                                    itemname = GetItemNamePrintingFormat(iPrinterId, FOR_WHICH_PRINTER);
                                    float qty = o1.sGetItemQty();
                                    string strComment = o1.strGetItemComment();
                                    if (GetItemNonTaxableInHashTbl(o1.ItemID) == true)
                                    {
                                        nonTaxableItemTotal += o1.sGetItemPrice() * o1.sGetItemQty();
                                        // Target 1 prints no price for an item, but the price
                                        // still goes into the totals.
                                        if (FOR_WHICH_PRINTER == 1)
                                        {
                                            strReceipt = string.Format("{0}-{1}-{2}\r\n", o1.sGetItemQty().ToString(), itemname, "");
                                        }
                                        else
                                        {
                                            if (o1.sGetItemQty() != 1.0f && m_iColorPrintOption == 1)
                                            {
                                                strReceipt = string.Format("<QTY>*{0}--\t{1}--\t{2}\r\n", o1.sGetItemQty().ToString(), o1.sGetItemPrice().ToString(), itemname);
                                            }
                                            else
                                            {
                                                strReceipt = string.Format("*{0}--\t{1}--\t{2}\r\n", o1.sGetItemQty().ToString(), o1.sGetItemPrice().ToString(), itemname);
                                            }
                                        }

                                    }
                                    else
                                    {
                                        if (FOR_WHICH_PRINTER == 1)
                                        {
                                            strReceipt = string.Format("{0}-{1}-{2}\r\n", o1.sGetItemQty().ToString(), itemname, "");
                                        }
                                        else
                                        {
                                            if (o1.sGetItemQty() != 1.0f && m_iColorPrintOption == 1)
                                            {
                                                strReceipt = string.Format("<QTY>{0}--\t{1}--\t{2}\r\n", o1.sGetItemQty().ToString(), o1.sGetItemPrice().ToString(), itemname);
                                            }
                                            else
                                            {
                                                strReceipt = string.Format("{0}--\t{1}--\t{2}\r\n", o1.sGetItemQty().ToString(), o1.sGetItemPrice().ToString(), itemname);
                                            }
                                        }

                                        ItemTotal += o1.sGetItemPrice() * o1.sGetItemQty();
                                    }
                                    sb.Append(strReceipt);
                                    if (strComment != "")
                                    {
                                        // Here only m_iPrintCommentOnReceipt decides whether item
                                        // comments print, on any target.
                                        if (m_iPrintCommentOnReceipt == 1)
                                        {
                                            strComment = strFormtCommentForPrinting(strComment);
                                            strReceipt = string.Format("{0}\r\n", strComment);
                                            if (m_iColorPrintOption == 1)
                                            {
                                                strReceipt = "<COMMENT>" + strReceipt;
                                            }
                                            sb.Append(strReceipt);
                                        }
                                    }

                                    fItemCount++;
                                    fTotalQty += qty;

                                }
                            }
                        }
                    }
                }
                else
                {
                    // The old-order path applies no new-item or printer-list filter and no color
                    // tags, and it always prints item comments.
                    alOldOrder.Sort(new OrderComparer());
                    foreach (Order o2 in alOldOrder)
                    {
                        if (o2.iGetItemStatus() != 3)
                        {
                            int iPrinterId = o2.iGetItemID();
                            string itemname = "";
                            itemname = GetItemNamePrintingFormat(iPrinterId, FOR_WHICH_PRINTER);

                            float qty = o2.sGetItemQty();
                            string strComment = o2.strGetItemComment();
                            if (GetItemNonTaxableInHashTbl(o2.ItemID) == true)
                            {
                                nonTaxableItemTotal += o2.sGetItemPrice() * o2.sGetItemQty();
                                strReceipt = string.Format("*{0}--\t{1}--\t{2}\r\n", o2.sGetItemQty().ToString(), o2.sGetItemPrice().ToString(), itemname);

                            }
                            else
                            {
                                strReceipt = string.Format("{0}--\t{1}--\t{2}\r\n", o2.sGetItemQty().ToString(), o2.sGetItemPrice().ToString(), itemname);
                                ItemTotal += o2.sGetItemPrice() * o2.sGetItemQty();
                            }
                            sb.Append(strReceipt);
                            if (strComment != "")
                            {
                                strComment = strFormtCommentForPrinting(strComment);
                                strReceipt = string.Format("{0}\r\n", strComment);
                                sb.Append(strReceipt);
                            }

                            fItemCount++;
                            fTotalQty += qty;
                        }
                    }
                }

#endregion
                // The totals section depends only on PrintNewItemOnly being false; it is not split
                // by target.
                if (PrintNewItemOnly == false)
                {
                    sb.Append("\r\n");
                    strReceipt = string.Format("Total Items: {0}--{1}\r\n",  fItemCount,fTotalQty);
                    sb.Append(strReceipt);
                    sb.Append("\r\n");
                    strReceipt = string.Format("Subtotal: {0:c}\r\n", ItemTotal);
                    sb.Append(strReceipt);
                    // Tax is charged on taxable items only, for example 20.00 at a rate of 0.08
                    // gives 1.60.
                    taxTotal = ItemTotal * sTaxRate;
                    strReceipt = string.Format("Tax:      {0:c}\r\n", taxTotal);
                    sb.Append(strReceipt);
                    if(nonTaxableItemTotal > 0)
                    {
                        strReceipt = string.Format("Non taxable item:{0:c}\r\n", nonTaxableItemTotal);
                        sb.Append(strReceipt);
                    }

                    float fTip = 0.0f;
                    float fDiscount = 0.0f;
                    float fAmountOff = 0.0f;
                    float fOff = 0.0f;
                    
                    // A tip is read and printed only for the old order, so a current-order receipt
                    // always totals with a zero tip.
                    if(isCurrentOrder == false)
                    {
                        fTip = m_OldOI.sGetTip();
                        strReceipt = string.Format("Tip:      {0:c}\r\n", fTip);
                        sb.Append(strReceipt);
                        sb.Append("\r\n");
                        fDiscount = m_OldOI.sGetDiscount();
                        fAmountOff = m_OldOI.sGetAmountOff();

                        if (isCurrentOrder == false && (fDiscount >0.0f || fAmountOff > 0.0f ))
                        {
                            // The discount is a percentage, for example 10 for ten percent,
                            // applied to items plus tax, and then the fixed amount is added. With
                            // 21.60 before discount, 10 and 2.00 off, this gives 2.16 + 2.00 =
                            // 4.16.
                            fOff = (ItemTotal + nonTaxableItemTotal + taxTotal) * (fDiscount / 100) + fAmountOff;
                            strReceipt = string.Format("Discount: {0:c}\r\n", fOff);
                            sb.Append(strReceipt);
                            sb.Append("\r\n");
                        }
                    }
                    else
                    {
                        if (m_currentOI != null)
                        {
                            fDiscount = m_currentOI.sGetDiscount();
                            fAmountOff = m_currentOI.sGetAmountOff();
                            if(fAmountOff > 0.0f || fDiscount > 0.0f)
                            {
                                fOff = (ItemTotal + nonTaxableItemTotal + taxTotal) * (fDiscount / 100) + fAmountOff;
                                strReceipt = string.Format("Discount: {0:c}\r\n", fOff);
                                sb.Append(strReceipt);
                                sb.Append("\r\n");
                            }

                        }

                    }
                    // The tip is added after the discount, so it is never discounted. With the
                    // numbers above and a 3.00 tip, this gives 21.60 + 3.00 - 4.16 = 20.44.
                    GrandTotal = ItemTotal + nonTaxableItemTotal + taxTotal + fTip - fOff;

                    strReceipt = string.Format("Grand Total: {0:c}\r\n", GrandTotal);
                    sb.Append(strReceipt);
                    sb.Append("\r\n");
                    sb.Append("Thank you!");
                    if (nonTaxableItemTotal > 0)
                    {
                        sb.Append("\r\n* is a non-taxable item");
                    }

                    
                    strReceiptText = sb.ToString();
                }
                else if (PrintNewItemOnly == true)
                {
                    // An empty string tells the caller that no new item qualified, even though the
                    // header text was already built.
                    if (fItemCount == 0)
                    {
                        strReceiptText = "";
                    }
                    else
                    {
                        sb.Append("\r\n");
                        strReceiptText = sb.ToString();
                    }
                }
            
            return strReceiptText;

        }

        /// <summary>
        /// Shows the order-type choice through bDisplayOrderForOption, which fills the ref values.
        /// When it returns true, the add-customer-info checkbox is checked for order types 0 and 4
        /// and cleared for others. When it returns false, the checkbox is left as it was and false
        /// is returned.
        /// </summary>
        private bool bCheckAddCustomerInfo(ref int iOrderType, ref float sDiscount, ref float sAmountOff, ref bool bPaid, ref int iPayType, ref string CustId)
        {
            bool bRet = false;
            if (bDisplayOrderForOption(ref iOrderType, ref sDiscount, ref sAmountOff, ref bPaid, ref iPayType, ref CustId))
            {
                if (iOrderType == 0 || iOrderType == 4)
                {
                    checkBoxAddCustinfo.Checked = true;
                }
                else
                {
                    checkBoxAddCustinfo.Checked = false;
                }
                bRet = true;
            }

            return bRet;

        }
        private void buttonPrintReceipt_Click(object sender, System.EventArgs e)
        {
            vPrintReceipt();
        }
        /// <summary>
        /// Returns true as soon as any item in alOrder has status 0; an empty list gives false.
        /// </summary>
        private bool bOrderHasNewItem()
        {
            bool bRet = false;
            foreach (Order tmpOrder in alOrder)
            {
                if (tmpOrder.iGetItemStatus() == 0)
                {
                    bRet = true;
                    break;
                }
            }
            return bRet;
        }
        /// <summary>
        /// Replaces the whole Comment column of the matching Orders row with the coupon code, and a
        /// null code writes an empty string. Any failure to open the connection or run the update
        /// is caught and dropped, so the caller gets no error.
        /// </summary>
        public bool bAddCouponCodeToOrderComment(string CouponCode, int iOrderNum)
        {
            bool bResult = false;
            // Modify the order comment
            try
            {
                // OLE DB binds '?' placeholders by position, so the single added parameter fills
                // Comment whatever its name.
                string strOleDBCmd = "Update Orders Set Comment = ? where OrderID=" + iOrderNum;
                OleDbCommand cmdOLE = null;

                OleDbConnection oleDBORderConn = null;
                oleDBORderConn = new OleDbConnection(this.m_connStrOrderDB);

                oleDBORderConn.Open();
                cmdOLE = new OleDbCommand(strOleDBCmd, oleDBORderConn);
                cmdOLE.Parameters.AddWithValue("@Comment", CouponCode ?? "");
                cmdOLE.ExecuteNonQuery();
                cmdOLE.Dispose();

                oleDBORderConn.Close();

            }
            catch (Exception)
            {

            }

            return bResult;

        }
        /// <summary>
        /// Reads one order's total, paid flag, discount and amount off as strings through the ref
        /// parameters, and returns true only when the paid flag reads "true" in any case.
        /// </summary>
        public bool bIsOrderPaid(int iOrderNum, ref string strOrderTotal, ref string strPaid, ref string strDiscount, ref string strAmountOff)
        {
            bool bResult = false;
            // Defaults are set before the query, so a missing row or a caught exception leaves
            // these values in the ref parameters and yields false.
            strOrderTotal = "0.0";
            strPaid = "false";
            strDiscount = "0.0";
            strAmountOff = "0.0";
            try
            {
                // The column order in this SELECT must match the case numbers in the switch below,
                // which assign values by position.
                string strOleDBCmd = "SELECT OrderTotal,Paid, Discount, AmountOff FROM Orders WHERE OrderID=" + iOrderNum; OleDbCommand cmdOLE = null;

                OleDbConnection oleDBORderConn = null;
                oleDBORderConn = new OleDbConnection(this.m_connStrOrderDB);

                oleDBORderConn.Open();
                cmdOLE = new OleDbCommand(strOleDBCmd, oleDBORderConn);
                OleDbDataReader datareader = cmdOLE.ExecuteReader();

                if (datareader.HasRows == true)
                {
                    while (datareader.Read())
                    {
                        for (int i = 0; i < datareader.FieldCount; i++)
                        {
                            string value = datareader.GetValue(i).ToString();
                            // If several rows match, each one overwrites the values and the last
                            // row read wins.
                            switch (i)
                            {
                                case 0:
                                    {
                                        strOrderTotal = value;
                                        break;
                                    }
                                case 1:
                                    {
                                        strPaid = value;
                                        break;
                                    }
                                case 2:
                                    {
                                        strDiscount = value;
                                        break;
                                    }
                                case 3:
                                    {
                                        strAmountOff = value;
                                        break;
                                    }
                            }


                        }

                    }


                }
                oleDBORderConn.Close();

            }
            catch (Exception)
            {

            }
            // A Boolean column converts to "True" or "False", so the lower-case compare accepts
            // it; any other text counts as unpaid.
            if (strPaid.ToLower() == "true")
            {
                bResult = true;
            }
            return bResult;

        }
        /// <summary>
        /// Returns true only when every item in alOrder has status 0.
        /// </summary>
        private bool bIsOrderStatusNew()
        {
            bool bRet = false;
            int newItemNum = 0;
            foreach (Order o1 in alOrder)
            {
                if (o1.iGetItemStatus() == 0)
                {
                    newItemNum++;
                }
                
            }
            // An empty alOrder also gives true, because zero items equal zero new items.
            if (alOrder.Count == newItemNum)
            {
                bRet = true;
            }


            return bRet;
        }
        /// <summary>
        /// Returns true as soon as any item in alOrder has status 4; an empty list gives false.
        /// </summary>
        private bool bIsOrderStatusReload()
        {
            bool bResult = false;
            foreach (Order order in alOrder)
            {
                if (order.iGetItemStatus() == 4)
                {
                    bResult = true;
                    break;
                }
            }
            return bResult;
        }

        /// <summary>
        /// Returns true when any item in alOrder has a category ID equal to
        /// m_iFamilyMealCategoryId.
        /// </summary>
        private bool bOrderHasFamilyMealItem()
        {
            bool bResult = false;
            foreach (Order order in alOrder)
            {
                if (order.iGetItemCategoryID() == m_iFamilyMealCategoryId)
                {
                    bResult = true;
                    break;
                }
            }
            return bResult;
        }
    }
}
