/*
 * Builds the plain text printed for an order: one ticket per enabled item printer, a single order
 * ticket, and a customer receipt with totals. All three read the form's shared item lists
 * (alOrder, alOrderMobile, alCancelOrder, alOldOrder) and order headers (m_currentOI,
 * m_currentMobileOI, m_OldOI). Each sorts the list it walks with OrderComparer and then writes one
 * block of lines per item. Item comments go through strFormtCommentForPrinting, which shapes the
 * raw option text according to the printer and comment-format settings. When m_iColorPrintOption
 * is 1, lines get <QTY> or <COMMENT> tags. The per-printer method returns nothing and appends its
 * results to alItemPrintingList, so callers read that list afterwards.
 */
using System;
using System.Linq;
using System.Text;
using System.Collections;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace EzOrder
{
    public partial class FormMainTab : Form
    {
        /// <summary>
        /// For each item printer that is turned on, builds a ticket holding only the lines routed
        /// to that printer. It appends a four-element string array to alItemPrintingList: the file
        /// name "order{k}.txt", the printer index k, the ticket text and the count of printed
        /// lines. The work happens only when isCurrentOrder is true. The mobile flag switches the
        /// source from alOrder and m_currentOI to alOrderMobile and m_currentMobileOI.
        /// </summary>
        private void vFormatOrderStringForDifferentItemPrinterEx(OrderInfo oi, bool isCurrentOrder, bool isMobileOrder)
        {
            if (isCurrentOrder)
            {
                if (!isMobileOrder)
                {
                    // The list is sorted once, before the printer loop, so every printer's ticket
                    // lists items in the same order. alCancelOrder is not sorted here, and its
                    // items are placed ahead of these in alOrderTemp.
                    alOrder.Sort(new OrderComparer());
                }
                else
                {
                    alOrderMobile.Sort(new OrderComparer());
                }

                // Printer indexes run from 0 to m_iTotalItemPrinter-1. With a count of 0, nothing
                // is added to alItemPrintingList.
                for (int k = 0; k < m_iTotalItemPrinter; k++)
                {
                    // A zero from iGetItemPrinterTurnOn skips this printer, so its index never
                    // appears in alItemPrintingList.
                    if (iGetItemPrinterTurnOn(k) == 0)
                    {
                        continue;
                    }

                    string str = "";
                    StringBuilder sb = new StringBuilder();

                    // The heading goes first, on its own line, ahead of the order number.
                    string str1 = strGetPrintHeading(true, true, false, isMobileOrder, false);

                    // add Order #
                    sb.Append(str1);
                    sb.Append("\r\n");

                    if (!isCurrentOrder)
                    {
                        sb.Append("Order #:  " + oi.strGetOrderID() + "\r\n");
                    }
                    else
                    {
                        if (!isMobileOrder)
                        {
                            sb.Append("Order #:  " + m_currentOI.strGetOrderID() + "\r\n");
                        }
                        else
                        {
                            sb.Append("Order #:  " + m_currentMobileOI.strGetOrderID() + "\r\n");
                        }
                    }

                    // The ticket number is fetched with GetTicketNumberInDataGrid using the same
                    // order ID printed above. It appears only when m_bTicketNumOnReceipt is set.
                    if (m_bTicketNumOnReceipt)
                    {
                        if (!isCurrentOrder)
                        {
                            sb.Append("Ticket #:  " + GetTicketNumberInDataGrid(oi.strGetOrderID()) + "\r\n");
                        }
                        else
                        {
                            if (!isMobileOrder)
                            {
                                sb.Append("Ticket #:  " + GetTicketNumberInDataGrid(m_currentOI.strGetOrderID()) + "\r\n");
                            }
                            else
                            {
                                sb.Append("Ticket #:  " + GetTicketNumberInDataGrid(m_currentMobileOI.strGetOrderID()) + "\r\n");
                            }
                        }
                    }

                    // add total
                    if (!isMobileOrder)
                    {
                        float sSubTotal1 = 0.0f;

                        // sSubTotal is passed by ref only to receive the subtotal, which this
                        // ticket does not print. Only the returned grand total is used.
                        float sTotal1 = sGetOrderTotal(ref sSubTotal1, isCurrentOrder);
                        // {0:c} formats the total with the current culture's currency settings.
                        string total1 = String.Format("Grand Total:{0:c}\r\n\r\n", sTotal1);

                        string strComment1 = "";
                        if (isMobileOrder)
                        {
                            strComment1 = m_currentMobileOI.strGetComment();
                        }
                        else
                        {
                            strComment1 = m_currentOI.strGetComment();
                        }
                        // The total prints unless the order comment contains one of the four
                        // marker words. The first word is matched exactly as written and the other
                        // three after upper-casing, so "via 3rdparty" hides the total. A null or
                        // empty comment always shows it.
                        if (String.IsNullOrEmpty(strComment1) || (!strComment1.Contains("DOORDASH") && !strComment1.ToUpper().Contains("UBER") && !strComment1.ToUpper().Contains("GRUBHUB") && !strComment1.ToUpper().Contains("3RDPARTY")))
                        {
                            sb.Append(total1);
                        }
                    }
                    else
                    {
                        // Mobile orders print a grand total only on printers whose
                        // iGetItemPrinterFormat value is 2, and they take it from
                        // sGetMobileOrderTotal.
                        if (isMobileOrder && iGetItemPrinterFormat(k) == 2)
                        {
                            float sSubTotal1 = 0.0f;

                            float sTotal1 = sGetMobileOrderTotal(ref sSubTotal1, isCurrentOrder);
                            string total1 = String.Format("Grand Total:{0:c}\r\n\r\n", sTotal1);

                            string strComment1 = "";
                            if (isMobileOrder)
                            {
                                strComment1 = m_currentMobileOI.strGetComment();
                            }
                            else
                            {
                                strComment1 = m_currentOI.strGetComment();
                            }
                            if (String.IsNullOrEmpty(strComment1) || (!strComment1.Contains("DOORDASH") && !strComment1.ToUpper().Contains("UBER") && !strComment1.ToUpper().Contains("GRUBHUB") && !strComment1.ToUpper().Contains("3RDPARTY")))
                            {
                                sb.Append(total1);
                            }
                        }
                    }
                    sb.Append("\r\n");

                    // add comment
                    if (isMobileOrder)
                    {
                        // The order-level comment is printed verbatim, without
                        // strFormtCommentForPrinting. When it is empty, the line still appears as
                        // "Comment: ".
                        sb.Append("Comment: " + m_currentMobileOI.strGetComment() + "\r\n");
                    }
                    else
                    {
                        sb.Append("Comment: " + m_currentOI.strGetComment() + "\r\n");
                    }
                    sb.Append("\r\n");

                    // add an empty line
                    sb.Append("\r\n");

                    string output1 = String.Format("Qty--\tPrice--\tName\r\n");
                    sb.Append(output1);

                    sb.Append("-------------------------------------\r\n");
                    // The header block is copied into str, which then grows by one block per
                    // printed item.
                    str = str + sb.ToString();

                    // Layout of s: [0] file name, [1] printer index, [2] ticket text, [3] printed
                    // line count. For example, printer 2 gives "order2.txt" and "2".
                    string[] s = new string[4];
                    s[0] = "order" + k.ToString() + ".txt";
                    s[1] = k.ToString();

                    // iOrderCount counts every printed line, cancelled ones included. iItemCount
                    // counts only non-cancelled lines and feeds the "Total Items=" footer.
                    int iOrderCount = 0;
                    int iItemCount = 0;

                    // alOrderTemp is a shared field reused by every printer pass. It is emptied
                    // first so items from the previous printer's pass do not repeat.
                    if (alOrderTemp.Count > 0)
                    {
                        alOrderTemp.Clear();
                    }

                    // Non-mobile tickets list alCancelOrder items before alOrder items. Inserting
                    // at the running index n into the emptied list appends in source order.
                    int n = 0;
                    if (!isMobileOrder)
                    {
                        foreach (Order o4 in alCancelOrder)
                        {
                            alOrderTemp.Insert(n, o4);
                            n = n + 1;
                        }

                        foreach (Order o5 in alOrder)
                        {
                            alOrderTemp.Insert(n, o5);
                            n = n + 1;
                        }
                    }
                    else
                    {
                        // Mobile tickets take items only from alOrderMobile. alCancelOrder is not
                        // included.
                        foreach (Order o5 in alOrderMobile)
                        {
                            alOrderTemp.Insert(n, o5);
                            n = n + 1;
                        }
                    }

                    foreach (Order o4 in alOrderTemp)
                    {
                        StringBuilder sb1 = new StringBuilder();
                        int iItemID = o4.iGetItemID();

                        // This printer's format value is passed in, so names are built separately
                        // for each printer.
                        string strName21 = GetItemNamePrintingFormatEx(iItemID, 1, iGetItemPrinterFormat(k));

                        // check item printer
                        ArrayList alItemPr = new ArrayList();
                        // An item prints on this ticket only when the returned list is not null
                        // and contains k in string form, e.g. "2" for printer 2.
                        alItemPr = GetItemPrinterIDInHashTbl(iItemID);
                        if (alItemPr != null)
                        {
                            if (alItemPr.Contains(k.ToString()))
                            {
                                // Only status 0 and status 3 lines print. Status 3 lines have
                                // their comment replaced by the CANCEL-THIS-ITEM marker and are
                                // left out of iItemCount.
                                if ((o4.iGetItemStatus() == 0) || (o4.iGetItemStatus() == 3))
                                {
                                    float sQty1 = o4.sGetItemQty();
                                    float sExtra1 = 0.0f;
                                    float sPrice1 = o4.sGetItemPrice();
                                    string nameString0 = " ";
                                    string strComment1 = o4.strGetItemComment();

                                    if (o4.iGetItemStatus() == 3)
                                        strComment1 = "CANCEL-THIS-ITEM";

                                    if (o4.iGetItemStatus() != 3)
                                    {
                                        iItemCount++;
                                    }

                                    // An empty comment gives one line, "qty--name--". Otherwise
                                    // the name and the comment go on two lines. For example, qty 2
                                    // of "Burger" prints "2--Burger" and then "--" followed by the
                                    // formatted comment.
                                    if (strComment1.Length == 0)
                                    {
                                        output1 = String.Format("{0}--{1}--{2}\r\n", o4.sGetItemQty().ToString(), strName21, strComment1);
                                    }
                                    else if (o4.iGetItemStatus() == 0)
                                    {
                                        // Under color printing, the formatted comment is tagged
                                        // <COMMENT>. A quantity other than exactly 1 also puts a
                                        // <QTY> tag in front of the line.
                                        if (m_iColorPrintOption == 1)
                                        {
                                            strComment1 = "<COMMENT>" + strFormtCommentForPrinting(strComment1);
                                        }
                                        else
                                        {
                                            strComment1 = strFormtCommentForPrinting(strComment1);
                                        }

                                        if (o4.sGetItemQty() != 1.0f && m_iColorPrintOption == 1)
                                        {
                                            output1 = String.Format("<QTY>{0}--{1}\r\n--{2}\r\n", o4.sGetItemQty().ToString(), strName21, strComment1);
                                        }
                                        else
                                        {
                                            output1 = String.Format("{0}--{1}\r\n--{2}\r\n", o4.sGetItemQty().ToString(), strName21, strComment1);
                                        }
                                    }
                                    else if (o4.iGetItemStatus() == 3)
                                    {
                                        // Cancelled lines print the marker as is, with no
                                        // formatting and no color tags.
                                        output1 = String.Format("{0}--{1}\r\n--{2}\r\n", o4.sGetItemQty().ToString(), strName21, strComment1);
                                    }

                                    sb1.Append(output1);
                                    // A short dashed rule follows each printed item.
                                    sb1.Append("------------------\r\n");
                                    str = str + sb1.ToString();

                                    iOrderCount++;
                                }
                            }
                        }


                    }

                    // The footer counts only non-cancelled lines. For example, three routed lines
                    // with one cancelled give "Total Items=2", while s[3] is "3".
                    str = str + "Total Items=" + iItemCount.ToString() + "\r\n";

                    s[2] = str;
                    s[3] = iOrderCount.ToString();

                    if (str != "")
                    {
                        // Each ticket is added at the end of alItemPrintingList, after the entries
                        // from lower-numbered printers.
                        if (alItemPrintingList.Count == 0)
                        {
                            alItemPrintingList.Add(s);
                        }
                        else
                        {
                            int n1 = alItemPrintingList.Count;
                            alItemPrintingList.Insert(n1, s);
                        }
                    }
                }
            }
        }



        /// <summary>
        /// Builds one order ticket: order number, optional ticket number, optional grand total,
        /// then a line per item and an "End" trailer. With isCurrentOrder, the ID, comment and
        /// items come from m_currentOI and alOrder, and oi is not read. Otherwise oi supplies the
        /// ID and comment, and the items come from alOldOrder.
        /// </summary>
        private string strFormatOrderString(OrderInfo oi, bool isCurrentOrder)
        {
            string str;
            StringBuilder sb = new StringBuilder();

            // add Order #
            if (!isCurrentOrder)
            {
                sb.Append("Order #:  " + oi.strGetOrderID() + "\r\n");
            }
            else
            {
                sb.Append("Order #:  " + m_currentOI.strGetOrderID() + "\r\n");
            }

            if (m_bTicketNumOnReceipt)
            {
                if (!isCurrentOrder)
                {
                    sb.Append("Ticket #:  " + GetTicketNumberInDataGrid(oi.strGetOrderID()) + "\r\n");
                }
                else
                {
                    sb.Append("Ticket #:  " + GetTicketNumberInDataGrid(m_currentOI.strGetOrderID()) + "\r\n");
                }
            }

            // add total
            int iOrderCount = 0;
            float sSubTotal = 0.0f;

            // sGetOrderTotal is called in both cases. Its result prints only when
            // m_iStatisticSecurity is 0 and the order comment holds none of the four marker words,
            // matched the same way as on the item-printer tickets.
            float sTotal = sGetOrderTotal(ref sSubTotal, isCurrentOrder);
            string total;

            if (m_iStatisticSecurity == 0)
            {
                total = String.Format("Grand Total:{0:c}\r\n\r\n", sTotal);

                string strComment = "";
                if (!isCurrentOrder)
                {
                    strComment = oi.strGetComment();
                }
                else
                {
                    strComment = m_currentOI.strGetComment();
                }
                if (String.IsNullOrEmpty(strComment) || (!strComment.Contains("DOORDASH") && !strComment.ToUpper().Contains("UBER") && !strComment.ToUpper().Contains("GRUBHUB") && !strComment.ToUpper().Contains("3RDPARTY")))
                {
                    sb.Append(total);
                }
            }

            string output = String.Format("Qty--Name--Comment\r\n");
            sb.Append(output);
            sb.Append("------------------\r\n");

            if (isCurrentOrder)
            {
                // Current-order items pass their comments through strFormtCommentForPrinting, and
                // a dashed rule follows each item.
                alOrder.Sort(new OrderComparer());
                foreach (Order o in alOrder)
                {
                    int iItemID = o.iGetItemID();
                    string strName1 = GetItemNamePrintingFormat(iItemID, 1);

                    float sQty = o.sGetItemQty();
                    float sExtra = 0.0f;
                    float sPrice = o.sGetItemPrice();
                    string nameString = " ";
                    string strComment = o.strGetItemComment();

                    if (strComment.Length == 0)
                    {
                        output = String.Format("{0}--{1}--{2}\r\n", o.sGetItemQty().ToString(), strName1, strComment);
                    }
                    else
                    {
                        if (m_iColorPrintOption == 1)
                        {
                            strComment = "<COMMENT>" + strFormtCommentForPrinting(strComment);
                        }
                        else
                        {
                            strComment = strFormtCommentForPrinting(strComment);
                        }

                        if (o.sGetItemQty() != 1.0f && m_iColorPrintOption == 1)
                        {
                            output = String.Format("<QTY>{0}--{1}\r\n--{2}\r\n", o.sGetItemQty().ToString(), strName1, strComment);
                        }
                        else
                        {
                            output = String.Format("{0}--{1}\r\n--{2}\r\n", o.sGetItemQty().ToString(), strName1, strComment);
                        }
                    }
                    sb.Append(output);
                    sb.Append("------------------\r\n");
                }
            }
            else
            {
                // Old-order items skip strFormtCommentForPrinting. A comment is cut to its first
                // 30 characters, so a 45-character comment keeps characters 0 to 29. No dashed
                // rule separates these items.
                alOldOrder.Sort(new OrderComparer());
                foreach (Order o in alOldOrder)
                {
                    int iItemID = o.iGetItemID();
                    string strName1 = GetItemNamePrintingFormat(iItemID, 1);

                    float sQty = o.sGetItemQty();
                    float sExtra = 0.0f;
                    float sPrice = o.sGetItemPrice();
                    string nameString = " ";
                    string strComment = o.strGetItemComment();
                    if (strComment.Length == 0)
                    {
                        // Unlike the current-order branch, this branch adds the <QTY> tag even for
                        // items without a comment.
                        if (o.sGetItemQty() != 1.0f && m_iColorPrintOption == 1)
                        {
                            output = String.Format("<QTY>{0}--{1}--{2}\r\n", o.sGetItemQty().ToString(), strName1, strComment);
                        }
                        else
                        {
                            output = String.Format("{0}--{1}--{2}\r\n", o.sGetItemQty().ToString(), strName1, strComment);
                        }
                    }
                    else
                    {
                        if (strComment.Length > 30)
                        {
                            strComment = strComment.Substring(0, 30);
                        }

                        if (m_iColorPrintOption == 1)
                        {
                            strComment = "<COMMENT>" + strComment;
                        }

                        if (o.sGetItemQty() != 1.0f && m_iColorPrintOption == 1)
                        {
                            output = String.Format("<QTY>{0}--{1}\r\n--{2}\r\n", o.sGetItemQty().ToString(), strName1, strComment);
                        }
                        else
                        {
                            output = String.Format("{0}--{1}\r\n--{2}\r\n", o.sGetItemQty().ToString(), strName1, strComment);
                        }
                    }
                    sb.Append(output);
                }
            }

            // The "End" trailer and three line breaks close the ticket.
            sb.Append("End");
            sb.Append("\r\n\r\n\r\n");
            str = sb.ToString();

            return str;
        }

        /// <summary>
        /// Turns a raw item comment into printable text. After trimming, a leading "and:" in any
        /// case is dropped, outer commas are removed, and everything from the first "|" on is cut
        /// unless "|" is the first character. The remaining text is shaped by one of three paths:
        /// color printing on a set maker, the keyword format, or the new format parsed by
        /// alParseArrayList. A comment that is empty after trimming returns an empty string.
        /// </summary>
        private string strFormtCommentForPrinting(string Comment)
        {
            string str1 = "";

            Comment = Comment.Trim();

            // For example, "  AND:Salt,," becomes "Salt" after this step and the comma trim.
            if (Comment.ToLower().StartsWith("and:"))
            {
                Comment = Comment.Substring(4);
            }

            Comment = Comment.Trim(',');

            if (Comment.Length > 0)
            {
                int n;
                // The test is n > 0 rather than >= 0, so a comment starting with "|" is kept
                // whole. "Salt|x" becomes "Salt".
                n = Comment.IndexOf("|");
                if (n > 0)
                {
                    Comment = Comment.Substring(0, n);
                }

                n = 0;
                string sSymbol1 = "";
                string smore = "";

                // The color path needs m_iColorPrintOption 1 and a non-empty printer maker other
                // than the one excluded by name. Every other case falls to the keyword formats
                // below.
                if (m_iColorPrintOption == 1 && !String.IsNullOrEmpty(m_strPrinterMaker) && m_strPrinterMaker.ToLower() != "beiyang")
                {
                    // Each ';'-separated option keeps only the text before its first '-'; a '-' at
                    // position 0 keeps the whole option. The options are then put on separate
                    // lines, so "Salt-1;Oil-2" becomes "Salt\r\nOil". Commas are not turned into
                    // line breaks on this path.
                    string[] arrStr = Comment.Split(';');
                    int iLength = arrStr.Length;
                    int iCount1 = 0;
                    foreach (string strTemp in arrStr)
                    {
                        iCount1++;
                        n = strTemp.IndexOf("-");
                        if (n > 0)
                            smore = strTemp.Substring(0, n);
                        else
                            smore = strTemp;

                        str1 = str1 + smore;

                        if (iCount1 < iLength)
                            str1 = str1 + ";";

                    }
                    Comment = str1;
                    n = Comment.IndexOf(";");
                    if (n >= 0)
                    {
                        Comment = Comment.Replace(";", "\r\n");
                    }
                    str1 = Comment;
                }
                else
                {

                    // In the keyword format, the result depends on m_iKetchenOrderPrintOption.
                    // Values other than 0, 1 and 2 return the comment after the common trimming,
                    // with no substitution.
                    if (m_bUseNewCommentFormat == false)
                    {
                        if (m_iKetchenOrderPrintOption == 1) // kitchen order
                        {
                            // This option only splits the text onto new lines at each ',' and ';'.
                            // Keywords stay as written.
                            n = Comment.IndexOf(",");
                            if (n >= 0)
                            {
                                Comment = Comment.Replace(",", "\r\n");
                            }

                            n = Comment.IndexOf(";");
                            if (n >= 0)
                            {
                                Comment = Comment.Replace(";", "\r\n");
                            }
                        }

                        if (m_iKetchenOrderPrintOption == 0)
                        { // receipt order
                            // Keywords become short symbols: the text after the first '-' in the
                            // matching label, or '+', '-' and '0' when the label has no '-'. For
                            // example, label "More-++" turns "More Salt" into "++ Salt". Matching
                            // is case-sensitive and replaces every occurrence, including
                            // occurrences inside other words.
                            sSymbol1 = "+";

                            n = m_strAddMoreLabel.IndexOf("-");
                            if (n >= 0)
                            {
                                sSymbol1 = m_strAddMoreLabel.Substring(n + 1);
                            }
                            n = Comment.IndexOf("More");
                            if (n >= 0)
                            {
                                Comment = Comment.Replace("More", sSymbol1);  // for more option
                            }

                            sSymbol1 = "-";
                            n = m_strAddLessLabel.IndexOf("-");
                            if (n >= 0)
                            {
                                sSymbol1 = m_strAddLessLabel.Substring(n + 1);
                            }
                            n = Comment.IndexOf("Less");
                            if (n >= 0)
                            {
                                Comment = Comment.Replace("Less", sSymbol1);
                            }

                            sSymbol1 = "0";
                            n = m_strAddNoneLabel.IndexOf("-");
                            if (n >= 0)
                            {
                                sSymbol1 = m_strAddNoneLabel.Substring(n + 1);
                            }
                            n = Comment.IndexOf("None");
                            if (n >= 0)
                            {
                                Comment = Comment.Replace("None", sSymbol1);
                            }

                            sSymbol1 = " ";
                            n = Comment.IndexOf("And");
                            if (n >= 0)
                            {
                                // Every case-sensitive "And" becomes one space. After that, each
                                // ',' and ';' starts a new line.
                                Comment = Comment.Replace("And", sSymbol1);
                            }

                            n = Comment.IndexOf(",");
                            if (n >= 0)
                            {
                                Comment = Comment.Replace(",", "\r\n");
                            }

                            n = Comment.IndexOf(";");
                            if (n >= 0)
                            {
                                Comment = Comment.Replace(";", "\r\n");
                            }
                        }
                        else if (m_iKetchenOrderPrintOption == 2)
                        {
                            // Option 2 substitutes the whole label strings rather than the text
                            // after '-'. "More" becomes all of m_strAddMoreLabel.
                            n = Comment.IndexOf("More");
                            if (n >= 0)
                            {
                                Comment = Comment.Replace("More", m_strAddMoreLabel);  // for more option
                            }

                            n = Comment.IndexOf("Less");
                            if (n >= 0)
                            {
                                Comment = Comment.Replace("Less", m_strAddLessLabel);
                            }

                            n = Comment.IndexOf("None");
                            if (n >= 0)
                            {
                                Comment = Comment.Replace("None", m_strAddNoneLabel);
                            }

                            sSymbol1 = " ";
                            n = Comment.IndexOf("And");
                            if (n >= 0)
                            {
                                // Only an "And" preceded by two spaces is replaced. The IndexOf
                                // check just gates the call, so an "And" without those spaces
                                // stays in the text.
                                Comment = Comment.Replace("  And", sSymbol1);
                            }

                            n = Comment.IndexOf(",");
                            if (n >= 0)
                            {
                                Comment = Comment.Replace(",", "\r\n");
                            }

                            n = Comment.IndexOf(";");
                            if (n >= 0)
                            {
                                Comment = Comment.Replace(";", "\r\n");
                            }
                        }

                        // Each keyword path ends with the edited comment as its result.
                        str1 = Comment;
                    }
                    else  // using new comment format
                    {
                        // In the new format, each entry from alParseArrayList becomes its own
                        // line, indented by two spaces. An entry starting with more, less or none
                        // in any case drops its first five characters (the keyword plus one
                        // separator). It then prints as label name, ':', option name, both built
                        // by strGetPrintOptionName with "-", so "more-Salt" uses "Salt".
                        int iLineCount = 0;

                        foreach (string item in alParseArrayList(Comment))
                        {
                            iLineCount++;
                            // Line breaks go only between entries, so the result has no trailing
                            // break.
                            if (iLineCount > 1)
                            {
                                str1 = str1 + "\r\n";
                            }

                            if (item.ToLower().StartsWith("more"))
                            {
                                string moreStr = item.Substring(5);
                                str1 = str1 + "  " + strGetPrintOptionName(m_strAddMoreLabel, "-") + ":" + strGetPrintOptionName(moreStr, "-");
                            }
                            else if (item.ToLower().StartsWith("less"))
                            {
                                string lessStr = item.Substring(5);
                                str1 = str1 + "  " + strGetPrintOptionName(m_strAddLessLabel, "-") + ":" + strGetPrintOptionName(lessStr, "-");
                            }
                            else if (item.ToLower().StartsWith("none"))
                            {
                                string noneStr = item.Substring(5);
                                str1 = str1 + "  " + strGetPrintOptionName(m_strAddNoneLabel, "-") + ":" + strGetPrintOptionName(noneStr, "-");
                            }
                            else
                            {
                                str1 = str1 + "  " + strGetPrintOptionName(item, "-");
                            }
                        }
                    }
                }
            }

            return str1;
        }

        /// <summary>
        /// Builds the customer receipt in this order: optional order and ticket numbers, a line per
        /// non-cancelled item, counts, subtotal, tax, optional non-taxable amount, tip, discount
        /// and grand total, then an optional gratuity table and signature line. Current orders read
        /// alOrder and m_currentOI. Other orders read alOldOrder and m_OldOI. The oi parameter is
        /// not read.
        /// </summary>
        private string strFormatReceiptString(OrderInfo oi, bool isCurrentOrder)
        {
            string str;

            float sSubTotal = 0.0f;
            float sTaxOnSale = 0.0f;
            float sTaxOnNonTaxableSale = 0.0f;
            float sTotal = 0.0f;
            float sTip = 0.0f;
            float sDiscount = 0.0f;
            float sAmountOff = 0.0f;
            float sDis = 0.0f;

            StringBuilder sb = new StringBuilder();

            // add Order #
            if (bOrderNumOnReceipt)
            {
                // The order header is written only when bOrderNumOnReceipt is set and the matching
                // order object is not null. Old orders get an extra blank line after each number.
                if ((m_currentOI != null) & isCurrentOrder)
                {
                    sb.Append("Order #:  " + m_currentOI.strGetOrderID() + "\r\n");

                    if (m_bTicketNumOnReceipt)
                    {
                        sb.Append("Ticket #:  " + GetTicketNumberInDataGrid(m_currentOI.strGetOrderID()) + "\r\n");
                    }
                }
                else if ((m_OldOI != null) && !isCurrentOrder)
                {
                    sb.Append("Order #:  " + m_OldOI.strGetOrderID() + "\r\n\r\n");

                    if (m_bTicketNumOnReceipt)
                    {
                        sb.Append("Ticket #:  " + GetTicketNumberInDataGrid(m_OldOI.strGetOrderID()) + "\r\n\r\n");
                    }
                }
            }

            int iOrderCount = 0;
            // Columns default to Qty, Price, Name separated by tabs. When m_iReceiptUseLargeFont
            // is 1, they become Qty, Name, Price.
            string output = String.Format("Qty--\tPrice--\tName\r\n");
            if (m_iReceiptUseLargeFont == 1)
            {
                output = String.Format("Qty--\tName--\tPrice\r\n");
            }

            sb.Append(output);
            sb.Append("-------------------------------------\r\n");

            float qtyAll = 0.0f;
            float nQtyTemp = 0.0f;

            if (isCurrentOrder)
            {
                alOrder.Sort(new OrderComparer());
                foreach (Order o in alOrder)
                {
                    // Status 3 lines are left off the receipt and out of every total.
                    if (o.iGetItemStatus() == 3)
                    { 
                        continue;
                    }
                    int iItemID = o.iGetItemID();

                    string strName1 = "";

                    // The second argument to GetItemNamePrintingFormat is 1 when receipt and order
                    // print together or m_iPrintForeignOnReceipt is 1. Otherwise it is 0.
                    if (m_iPrintReceiptSendOrderTogether == 0)
                    {
                        if (m_iPrintForeignOnReceipt == 1)
                        {
                            strName1 = GetItemNamePrintingFormat(iItemID, 1);
                        }
                        else
                        {
                            strName1 = GetItemNamePrintingFormat(iItemID, 0);
                        }
                    }
                    else
                    {
                        strName1 = GetItemNamePrintingFormat(iItemID, 1);
                    }

                    float sQty = o.sGetItemQty();
                    float sExtra = 0.0f;
                    float sPrice = o.sGetItemPrice();
                    string nameString = " ";
                    string strComment = o.strGetItemComment();

                    // Non-taxable lines are starred. Their price times qty goes to
                    // sTaxOnNonTaxableSale rather than sSubTotal, so no tax is charged on them,
                    // but they still count toward the grand total. For example, qty 2 at 3.5 adds
                    // 7 there.
                    if (GetItemNonTaxableInHashTbl(o.ItemID))
                    {
                        sTaxOnNonTaxableSale += o.sGetItemPrice() * o.sGetItemQty();

                        if (m_iReceiptUseLargeFont == 1)
                        {
                            output = String.Format("*{0}--{1}--{2}\r\n", o.sGetItemQty().ToString(), strName1, o.sGetItemPrice().ToString());
                        }
                        else
                        {
                            if (o.sGetItemQty() != 1.0f && m_iColorPrintOption == 1)
                            {
                                output = String.Format("<QTY>*{0}--\t{1}--\t{2}\r\n", o.sGetItemQty().ToString(), o.sGetItemPrice().ToString(), strName1);
                            }
                            else
                            {
                                output = String.Format("*{0}--\t{1}--\t{2}\r\n", o.sGetItemQty().ToString(), o.sGetItemPrice().ToString(), strName1);
                            }
                        }
                    }
                    else
                    {
                        // Taxable lines choose a format in this order: the <QTY> form when color
                        // printing is on and qty is not 1; the item-code form when
                        // Form1.m_iLicenseType is 0; otherwise the large-font or tabbed layout.
                        // The item-code form writes "qty-code" in the first column.
                        if (o.sGetItemQty() != 1.0f && m_iColorPrintOption == 1)
                        {
                            output = String.Format("<QTY>{0}--\t{1}--\t{2}\r\n", o.sGetItemQty().ToString(), o.sGetItemPrice().ToString(), strName1);
                        }
                        else if (Form1.m_iLicenseType == 0)
                        {
                            string strItemCode = GetItemCodeInHashTbl(o.ItemID);
                            output = String.Format("{0}-{1}--\t{2}--\t{3}\r\n", o.sGetItemQty().ToString(), strItemCode, o.sGetItemPrice().ToString(), strName1);
                        }
                        else
                        {
                            if (m_iReceiptUseLargeFont == 1)
                            {
                                output = String.Format("{0}--{1}--{2}\r\n", o.sGetItemQty().ToString(), strName1, o.sGetItemPrice().ToString());
                            }
                            else
                            {
                                output = String.Format("{0}--\t{1}--\t{2}\r\n", o.sGetItemQty().ToString(), o.sGetItemPrice().ToString(), strName1);
                            }
                        }

                        sSubTotal += (o.sGetItemPrice() * o.sGetItemQty());
                    }

                    sb.Append(output);

                    // A comment prints only when m_iPrintCommentOnReceipt is 1. It goes on its own
                    // line after the item and is tagged <COMMENT> under color printing.
                    if (strComment != "" && m_iPrintCommentOnReceipt == 1)
                    {
                        strComment = strFormtCommentForPrinting(strComment);

                        output = String.Format("{0}\r\n", strComment);

                        if (m_iColorPrintOption == 1)
                        {
                            output = "<COMMENT>" + output;
                        }

                        sb.Append(output);
                    }

                    // iOrderCount counts receipt lines and qtyAll sums their quantities, taxable
                    // or not. Lines of qty 2, 1 and 0.5 give "Total Items: 3--3.5".
                    iOrderCount++;
                    qtyAll += sQty;

                    // Large-font receipts separate items with a dashed rule.
                    if (m_iReceiptUseLargeFont == 1)
                    {
                        sb.Append("----------------------\r\n");
                    }
                }
            }
            else
            {
                // Old orders follow the same layout but without <QTY> or <COMMENT> tags. The
                // item-code form is checked before large font. Comments print whenever present,
                // regardless of m_iPrintCommentOnReceipt.
                alOldOrder.Sort(new OrderComparer());
                foreach (Order o in alOldOrder)
                {
                    if (o.iGetItemStatus() == 3)
                    { continue; }
                    int iItemID = o.iGetItemID();
                    string strName1 = "";

                    if (m_iPrintReceiptSendOrderTogether == 0)
                    {
                        if (m_iPrintForeignOnReceipt == 1)
                        {
                            strName1 = GetItemNamePrintingFormat(iItemID, 1);
                        }
                        else
                        {
                            strName1 = GetItemNamePrintingFormat(iItemID, 0);
                        }
                    }
                    else
                    {
                        strName1 = GetItemNamePrintingFormat(iItemID, 1);
                    }

                    float sQty = o.sGetItemQty();
                    float sExtra = 0.0f;
                    float sPrice = o.sGetItemPrice();
                    string nameString = " ";
                    string strComment = o.strGetItemComment();

                    if (GetItemNonTaxableInHashTbl(o.ItemID))
                    {
                        sTaxOnNonTaxableSale += o.sGetItemPrice() * o.sGetItemQty();

                        if (m_iReceiptUseLargeFont == 1)
                        {
                            output = String.Format("*{0}--{1}--{2}\r\n", o.sGetItemQty().ToString(), strName1, o.sGetItemPrice().ToString());
                        }
                        else
                        {
                            output = String.Format("*{0}--\t{1}--\t{2}\r\n", o.sGetItemQty().ToString(), o.sGetItemPrice().ToString(), strName1);
                        }
                    }
                    else
                    {
                        if (Form1.m_iLicenseType == 0)
                        {
                            string strItemCode = GetItemCodeInHashTbl(o.ItemID);
                            output = String.Format("{0}-{1}--\t{2}--\t{3}\r\n", o.sGetItemQty().ToString(), strItemCode, o.sGetItemPrice().ToString(), strName1);
                        }
                        else if (m_iReceiptUseLargeFont == 1)
                        {
                            output = String.Format("{0}--{1}--{2}\r\n", o.sGetItemQty().ToString(), strName1, o.sGetItemPrice().ToString());
                        }
                        else
                        {
                            output = String.Format("{0}--\t{1}--\t{2}\r\n", o.sGetItemQty().ToString(), o.sGetItemPrice().ToString(), strName1);
                        }

                        sSubTotal += (o.sGetItemPrice() * o.sGetItemQty());
                    }
                    sb.Append(output);

                    if (strComment != "")
                    {
                        strComment = strFormtCommentForPrinting(strComment);
                        output = String.Format("{0}\r\n", strComment);
                        sb.Append(output);
                    }

                    iOrderCount++;
                    qtyAll += sQty;

                    if (m_iReceiptUseLargeFont == 1)
                    {
                        sb.Append("----------------------\r\n");
                    }
                }
            }

            sb.Append("\r\n");

            output = String.Format("Total Items: {0}--{1}\r\n", iOrderCount, qtyAll);
            sb.Append(output);

            sb.Append("\r\n");

            output = String.Format("Subtotal: {0:c}\r\n", sSubTotal);
            sb.Append(output);

            // Tax is charged on the taxable subtotal only, so 20.00 at rate 0.08 gives 1.60.
            sTaxOnSale = (sSubTotal) * sTaxRate;
            output = String.Format("Tax:      {0:c}\r\n", sTaxOnSale);
            sb.Append(output);

            if (sTaxOnNonTaxableSale > 0.0f)
            {
                output = String.Format("Non taxable item:{0:c}\r\n", sTaxOnNonTaxableSale);
                sb.Append(output);
            }

            if (!isCurrentOrder)
            {
                // The tip is read from m_OldOI and printed only for old orders. For current orders
                // sTip stays 0.
                sTip = m_OldOI.sGetTip();

                output = String.Format("Tip:      {0:c}\r\n", sTip);
                sb.Append(output);

                sb.Append("\r\n");

                sDiscount = m_OldOI.sGetDiscount();
                sAmountOff = m_OldOI.sGetAmountOff();
                if (!isCurrentOrder && (sDiscount > 0.0f || sAmountOff > 0.0f))
                {
                    // The percentage applies to subtotal plus tax plus non-taxable sales, and then
                    // the flat amount is added. For example, 20 + 1.6 + 5 = 26.6 at 10% gives
                    // 2.66, and 2.00 off brings it to 4.66.
                    sDis = ((sSubTotal) + sTaxOnSale + sTaxOnNonTaxableSale) * (sDiscount / 100.0f) + sAmountOff;
                    output = String.Format("Discount: {0:c}\r\n", sDis);
                    sb.Append(output);

                    sb.Append("\r\n");
                }
            }

            // under current order, we may send discount!
            else
            {
                // A current order shows a discount only when m_currentOI is not null. When it is
                // null, sDis stays 0.
                if (m_currentOI != null)
                {
                    sDiscount = m_currentOI.sGetDiscount();
                    sAmountOff = m_currentOI.sGetAmountOff();

                    if (sAmountOff > 0.0f || sDiscount > 0.0f)
                    {
                        sDis = ((sSubTotal) + sTaxOnSale + sTaxOnNonTaxableSale) * (sDiscount / 100.0f) + sAmountOff;
                        output = String.Format("Discount: {0:c}\r\n", sDis);
                        sb.Append(output);

                        sb.Append("\r\n");
                    }
                }
            }

            // sSub is the amount before tip and discount, and the gratuity table uses it. The
            // grand total adds the tip and subtracts the discount: 26.6 + 0 - 4.66 = 21.94.
            float sSub = sSubTotal + sTaxOnSale + sTaxOnNonTaxableSale;
            sTotal = (sSubTotal) + sTaxOnSale + sTaxOnNonTaxableSale + sTip - sDis;
            output = String.Format("Grand Total: {0:c}\r\n", sTotal);
            sb.Append(output);

            sb.Append("\r\n");

            if (m_bAddGratuityOnReceipt)
            {
                // The gratuity block prints only for order types 0, 3 or 4 of the order being
                // printed. Its amounts appear only when sSub exceeds 5; otherwise only the two
                // rules print.
                if ((isCurrentOrder && (m_currentOI.iGetOrderType() == 0 || m_currentOI.iGetOrderType() == 3 || m_currentOI.iGetOrderType() == 4)) || (!isCurrentOrder && (m_OldOI.iGetOrderType() == 0 || m_OldOI.iGetOrderType() == 3 || m_OldOI.iGetOrderType() == 4)))
                {
                    sb.Append("-------------------------------------\r\n");
                    if (sSub > 5)
                    {
                        float fGratuity = 0.0f;

                        // Each row shows the rate times sSub, then sSub plus that amount. With
                        // sSub 40, the 15% row shows 6.00 and 46.00.
                        fGratuity = 0.15f * sSub;
                        output = String.Format("15% Gratuity: {0:c} + Tip = {1:c}\r\n", fGratuity, fGratuity + sSub);
                        sb.Append(output);

                        fGratuity = 0.18f * sSub;
                        output = String.Format("18% Gratuity: {0:c} + Tip = {1:c}\r\n", fGratuity, fGratuity + sSub);
                        sb.Append(output);


                        fGratuity = 0.20f * sSub;
                        output = String.Format("20% Gratuity: {0:c} + Tip = {1:c}\r\n", fGratuity, fGratuity + sSub);
                        sb.Append(output);
                    }
                    sb.Append("-------------------------------------\r\n");
                }
            }

            if (m_bSignatureOnReceipt)
            {
                sb.Append("\r\n");
                sb.Append("Signature:_________________\r\n");
                sb.Append("\r\n");
            }

            sb.Append("Thank you!");
            // The star note is added only when a non-taxable item was printed, matching the '*'
            // prefix on those lines.
            if (sTaxOnNonTaxableSale > 0.0f)
            {
                sb.Append("\r\n* is a non-taxable item");
            }

            str = sb.ToString();

            return str;
        }
    }
}
