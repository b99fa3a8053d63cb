/*
 * Sends receipt and order text files to receipt printers or Windows printers, opens the cash
 * drawer, and writes a new order with its items into the orders database. vPrinting picks a route
 * from the form's printer settings: BeiYangPOS calls, a Windows PrintDocument that pages the file
 * through printDocument1_PrintPage, a StarIO port fed with a command string built from the file,
 * or the starComm1 control. The two Windows routes share the fileToPrint and printFont fields with
 * the page handler, so those fields must be set before Print is called. Network BeiYangPOS jobs
 * pass through vRunPrintJobUseBeiYangNetIO, which either prints at once or hands the job to
 * BeiYangNetIOWorker and its lists. bJustAddOrderRecord inserts the order header, reads back
 * today's order IDs, then inserts one detail row per item, binding every value as text through
 * vAddTextParameters.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.IO;
using System.IO.Ports;
using System.Drawing.Imaging;
using StarMicronics.StarIO;
using Microsoft.Win32;

namespace EzOrder
{
    public partial class FormMainTab : System.Windows.Forms.Form
    {
        /// <summary>
        /// Chooses the printing route. An explicit strPrinter, or printer type 0, selects Windows
        /// printing. Otherwise the interface and printer types choose between StarIO and starComm1.
        /// A maker setting of "beiyang" in any letter case overrides all of these choices.
        /// </summary>
        private void vPrinting(string strFilePath, string strPrinter)
        {
            if (!string.IsNullOrEmpty(m_strPrinterMaker) && m_strPrinterMaker.ToLower() == "beiyang")
            {
                // Polls every 200 ms for as long as BeiYangPOS reports its port open, which blocks
                // the calling thread. This way a job never opens a port that another job is still
                // using.
                bool bPortOpen = BeiYangPOS.bIsPortOpen();
                Form1.vAddLogRecord("vPrinting ...bPortOpen=" + bPortOpen.ToString());
                while (bPortOpen)
                {
                    Form1.vAddLogRecord("waiting for printing port to be closed now...");
                    System.Threading.Thread.Sleep(200);
                    bPortOpen = BeiYangPOS.bIsPortOpen();
                }
                if (!bPortOpen)
                {
                    vPrintingReceiptUseBeiYangIO(strFilePath);
                }
            }
            else
            {
                // An empty strPrinter with printer type 0 still uses Windows printing, but with
                // the configured m_PrinterName.
                if (strPrinter != "" || m_iPrinterType == 0)
                {
                    // A receipt font size in the range [10, 50) is passed to the Ex path. Any
                    // other value, such as 8, falls back to the plain path, which uses
                    // m_fPrintFontSize instead.
                    if (strPrinter != "")
                    {
                        // user defined
                        if (m_fPrintFontSizeForReceipt >= 10 && m_fPrintFontSizeForReceipt < 50)
                        {
                            vPrintingUseReqularPrinterEx(strFilePath, strPrinter, m_fPrintFontSizeForReceipt);
                        }
                        else
                        {
                            vPrintingUseReqularPrinter(strFilePath, strPrinter);
                        }
                    }
                    else
                    {
                        // The same receipt font size rule applies here, with the configured
                        // printer name taking the place of the caller's.
                        if (m_fPrintFontSizeForReceipt >= 10 && m_fPrintFontSizeForReceipt < 50)
                        {
                            vPrintingUseReqularPrinterEx(strFilePath, m_PrinterName, m_fPrintFontSizeForReceipt);
                        }
                        else
                        {
                            vPrintingUseReqularPrinter(strFilePath, m_PrinterName);
                        }
                    }
                }
                else
                {
                    // These two conditions match the two port-opening cases in
                    // vPrintingReceiptUseStarIO. Every other combination goes to the starComm1
                    // control.
                    if (m_iInterfaceType == 2 || (m_iInterfaceType == 1 && m_iPrinterType == 2))
                    {
                        vPrintingReceiptUseStarIO(strFilePath);
                    }
                    else
                    {
                        vPrintingUseReceiptPrinter(strFilePath);
                    }
                }
            }
        }
        /// <summary>
        /// Opens a StarIO port and stops if the printer reports offline. It then turns each line of
        /// the file into text, emphasizing header and total lines, adds trailing blank lines and a
        /// closing sequence, and writes the UTF-8 bytes. The finally block releases the port on
        /// every exit, including the early offline return.
        /// </summary>
        private void vPrintingReceiptUseStarIO(string strFilePath)
        {            
            StarMicronics.StarIO.Port port = null;
            try
            {
                if (m_iInterfaceType == 2)
                {
                    // The USB port name is built from m_PrinterName, with empty port settings and
                    // a timeout of 10000.
                    port = StarMicronics.StarIO.Port.GetPort("USBPRN:" + m_PrinterName, "", 10000);
                }
                else if (m_iInterfaceType == 1 && m_iPrinterType == 2)
                {
                    // For example, an m_iPrintingPort of 3 gives "COM3". m_strCOMportSetting is
                    // passed unchanged as the port settings.
                    string s = "COM" + m_iPrintingPort.ToString();
                    port = StarMicronics.StarIO.Port.GetPort(s, m_strCOMportSetting, 10000);
                }

                StarMicronics.StarIO.StarPrinterStatus status = port.GetParsedStatus();
                if (status.Offline == true)
                {
                    MessageBox.Show("Printer offline, aborting", "Self Order System", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                StreamReader ReadFile = new StreamReader(strFilePath);
                string ReadData = "";
                string output = "";
                // This sequence is placed once at the start of every job, before the first line of
                // the file.
                output += "\u001B\u001Da" + ((char)0x00);
                while (ReadData != null)
                {
                    ReadData = ReadFile.ReadLine();
                    if (ReadData == null)
                    {
                        break;
                    }
                    int iIndexOfTotal = -1;
                    // For "Grand Total: $12.50", IndexOf("Total") is 6, so Substring(12) keeps "
                    // $12.50", and the line prints as "Total:  $12.50". The search finds the
                    // "Total" inside "Grand Total".
                    iIndexOfTotal = ReadData.IndexOf("Grand Total");
                    if (iIndexOfTotal >= 0)
                    {
                        output += "Total: ";
                        ReadData = ReadData.Substring(ReadData.IndexOf("Total") + 6);
                    }

                    int iIndexOfForOrder = -1;
                    // Keeps only the text after the first ">>". For example, "Order For: >>
                    // Pickup" becomes " Pickup", with "For: " written before it.
                    iIndexOfForOrder = ReadData.IndexOf("Order For:");
                    if (iIndexOfForOrder >= 0)
                    {
                        output += "For: ";
                        ReadData = ReadData.Substring(ReadData.IndexOf(">>") + 2);
                    }

                    int iIndexOfOrdNum = -1;
                    // "Order #:" is 8 characters long, so "Order #: 1024" becomes " 1024",
                    // following the relabelled prefix. Each check runs on text already cut down by
                    // the checks before it.
                    iIndexOfOrdNum = ReadData.IndexOf("Order #:");
                    if (iIndexOfOrdNum >= 0)
                    {
                        output += "Order #:";
                        ReadData = ReadData.Substring(ReadData.IndexOf("Order #") + 8);
                    }

                    int iIndexOfPhone = -1;
                    // A Phone line is only detected. Its text is kept whole and emphasized.
                    iIndexOfPhone = ReadData.IndexOf("Phone");

                    // Item Exclusive Emphasis mode
                    // Item Inclusive Emphasis mode
                    if (iIndexOfTotal >= 0 || iIndexOfForOrder >= 0 || iIndexOfPhone >= 0 || iIndexOfOrdNum >= 0)
                    {
                        // Each emphasized line opens its switches with an argument of 0x01 and
                        // closes them with 0x00, in reverse order. The next line therefore starts
                        // in the plain state.
                        output += "\u001BE";
                        output += "\u001BW" + ((char)0x01);
                        output += "\u001B-" + ((char)0x01);
                        output += "\u001Bh" + ((char)0x01) + ReadData + "\u001Bh" + ((char)0x00);
                        output += "\u001B-" + ((char)0x00);
                        output += "\u001BW" + ((char)0x00);
                        output += "\u001BF";
                    }
                    else
                    {
                        // Only plain lines have their tabs replaced by single spaces. Emphasized
                        // lines keep their tabs.
                        ReadData = ReadData.Replace('\t', ' ');
                        output += ReadData;
                    }
                    output += "\n";

                }
                ReadFile.Close();
                // Adds m_iEmptyLineCountAfterPrint newlines. A count of zero or less adds none.
                for (int i = m_iEmptyLineCountAfterPrint; i > 0; i--)
                {
                    output += "\n";
                }
                output += "\u001Bd" + ((char)0x02);
                // The control characters encode as single bytes. Non-ASCII text in the file
                // becomes several bytes each, so the byte count can exceed the string length.
                Byte[] commands = Encoding.UTF8.GetBytes(output);
                UInt32 written = 0;

                // WritePort can accept fewer bytes than offered, so the offset moves forward by
                // each returned count. For example, with 300 bytes, a first write of 128 makes the
                // next call start at 128 with 172 bytes left.
                while (commands.Length > written)
                {
                    written += port.WritePort(commands, written, (UInt32)commands.Length - written);
                }
            }
            catch (Exception ex)
            {
                // Any exception, including a failure to open the file or the port, is shown in a
                // message box and not rethrown.
                MessageBox.Show("Receipt printer error:" + ex.ToString());
            }
            finally
            {
                StarMicronics.StarIO.Port.ReleasePort(port);
                port = null;
            }

        }

        /// <summary>
        /// Builds an order ticket for a StarIO printer, using the same port, offline check and
        /// write loop as the receipt version. A small state machine decides which lines to
        /// emphasize. Item lines are the lines after the first dash line and before the "Total
        /// Items" line. Label lines such as customer, address and total are also emphasized.
        /// </summary>
        private void vPrintingOrderUseStarIO(string strFilePath)
        {
            StarMicronics.StarIO.Port port = null;
            try
            {
                if (m_iInterfaceType == 2)
                {
                    port = StarMicronics.StarIO.Port.GetPort("USBPRN:" + m_PrinterName, "", 10000);
                }
                else if (m_iInterfaceType == 1 && m_iPrinterType == 2)
                {
                    string s = "COM" + m_iPrintingPort.ToString();
                    port = StarMicronics.StarIO.Port.GetPort(s, m_strCOMportSetting, 10000);
                }

                StarMicronics.StarIO.StarPrinterStatus status = port.GetParsedStatus();
                if (status.Offline == true)
                {
                    MessageBox.Show("Printer offline, aborting", "Self Order System", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                StreamReader ReadFile = new StreamReader(strFilePath);
                string ReadData = "";
                string output = "";
                output += "\u001B\u001Da" + ((char)0x00);
                // bPrintDashLine turns on at the first dash line and stays on.
                // bPrintTotalItemsLine turns on at "Total Items" and stays on. bPrintItemName is
                // true only between those two points.
                bool bPrintItemName = false;
                bool bPrintDashLine = false;
                bool bPrintTotalItemsLine = false;
                while (ReadData != null)
                {
                    ReadData = ReadFile.ReadLine();
                    if (ReadData == null)
                    {
                        break;
                    }
                    // Each marker may appear anywhere in the line. A hit on any of them emphasizes
                    // the line, whatever the state flags say.
                    int iIndexOfAdd = ReadData.IndexOf("Addr");
                    int iIndexOfCustomer = ReadData.IndexOf("Customer");
                    int iIndexOfPhone = ReadData.IndexOf("Phone");
                    int iIndexOfOrdNum = ReadData.IndexOf("Order #");
                    int iIndexOfForOrder = ReadData.IndexOf("Order For");
                    int iIndexOfTotal = ReadData.IndexOf("Grand Total");
                    int iIndexOfCreditCard = ReadData.IndexOf("Credit Card");                    

                    int iIndexOfDashLine = -1;
                    // A line counts as a dash line only if it contains at least 14 dashes in a
                    // row.
                    iIndexOfDashLine = ReadData.IndexOf("--------------");
                    if (iIndexOfDashLine >= 0)
                    {
                        bPrintDashLine = true;
                    }
                    

                    int iIndexOfTotalItems = -1;
                    iIndexOfTotalItems = ReadData.IndexOf("Total Items");
                    if (iIndexOfTotalItems >= 0)
                    {
                        bPrintTotalItemsLine = true;
                        // Once "Total Items" is seen, item emphasis stops for the rest of the
                        // file. The condition below can no longer turn it back on.
                        bPrintItemName = false;
                    }

                    // Header lines before the first dash line print plain unless they carry a
                    // label. After the dash line, every line that is not itself a dash or "Total
                    // Items" line counts as an item.
                    if (bPrintDashLine && !bPrintTotalItemsLine && iIndexOfDashLine < 0 && iIndexOfTotalItems < 0)
                    {
                        bPrintItemName = true;
                    }
                    

                    int iQTY = -1;
                    iQTY = ReadData.IndexOf("<QTY>");
                    if (iQTY >= 0)
                    {
                        output = output ?? "";
                        // Drops the "<QTY>" tag and everything before it. For example, "<QTY>2
                        // Burger" becomes "2 Burger".
                        ReadData = ReadData.Substring(ReadData.IndexOf("<QTY>") + 5);
                    }

                    int iComment = -1;
                    iComment = ReadData.IndexOf("<COMMENT>");
                    if (iComment >= 0)
                    {
                        output = output ?? "";
                        // "<COMMENT>" is 9 characters long. If a line has both tags, this search
                        // runs on the text already cut after "<QTY>".
                        ReadData = ReadData.Substring(ReadData.IndexOf("<COMMENT>") + 9);
                    }

                    // Item Exclusive Emphasis mode
                    // Item Inclusive Emphasis mode
                    if (iIndexOfAdd >= 0 || iIndexOfCustomer >= 0 || iIndexOfPhone >= 0 || iIndexOfOrdNum >= 0 || iIndexOfForOrder >= 0 || iIndexOfTotal >= 0 || iIndexOfCreditCard >= 0 || (bPrintItemName && !ReadData.Contains("--------")))
                    {
                        // Tagged lines get an extra pair of sequences around the emphasized text
                        // and keep their tabs. Untagged emphasized lines have their tabs replaced
                        // first. The dash test above uses 8 dashes, so shorter dash rows inside
                        // the item block are still emphasized.
                        if ((iQTY >= 0 || iComment >= 0))
                        {
                            output += "\u001BE";
                            output += "\u001BW" + ((char)0x01);
                            output += "\u001B4";                            
                            output += "\u001Bh" + ((char)0x01) + ReadData + "\u001Bh" + ((char)0x00);
                            output += "\u001B5";
                            output += "\u001BW" + ((char)0x00);
                            output += "\u001BF";
                        }
                        else
                        {
                            ReadData = ReadData.Replace('\t', ' ');
                            output += "\u001BE";
                            output += "\u001BW" + ((char)0x01);
                            output += "\u001Bh" + ((char)0x01) + ReadData + "\u001Bh" + ((char)0x00);
                            output += "\u001BW" + ((char)0x00);
                            output += "\u001BF";
                        }                       
                    }
                    else
                    {
                        ReadData = ReadData.Replace('\t', ' ');
                        output += ReadData;
                    }
                    output += "\n";

                }
                ReadFile.Close();

                // Trailing blank lines, the closing sequence and the chunked write below follow
                // the same rules as in vPrintingReceiptUseStarIO.
                for (int i = m_iEmptyLineCountAfterPrint; i > 0; i--)
                {
                    output += "\n";
                }

                output += "\u001Bd" + ((char)0x02);

                Byte[] commands = Encoding.UTF8.GetBytes(output);
                UInt32 written = 0;

                while (commands.Length > written)
                {
                    written += port.WritePort(commands, written, (UInt32)commands.Length - written);
                }
            }
            catch (Exception ex)
            {
                // Errors are reported with the same receipt printer message as in the receipt
                // path.
                MessageBox.Show("Receipt printer error:" + ex.ToString());
            }
            finally
            {
                StarMicronics.StarIO.Port.ReleasePort(port);
                port = null;
            }
        }

        /// <summary>
        /// Opens the cash drawer. For the "beiyang" maker, the drawer is driven only when the DLL
        /// version text starts with "v1."; any other version does nothing and logs nothing.
        /// Interface 4 opens a network port named by m_PrinterName, interface 3 opens a Windows
        /// driver port, and any other type opens a COM port. Every other maker goes to StarIO.
        /// </summary>
        public void vOpenCashierDrawer()
        {
            try
            {
                if (!string.IsNullOrEmpty(m_strPrinterMaker) && m_strPrinterMaker.ToLower() == "beiyang")
                {
                    string strVersion = BeiYangPOS.strGetDLLVersion();
                    if ((strVersion != "") && (strVersion.ToLower().StartsWith("v1.")))
                    {
                        if (m_iInterfaceType == 4)
                        {
                            if (BeiYangPOS.bOpenNetPort(m_PrinterName))
                            {
                                Form1.vAddLogRecord("open cash drawer using printer:" + m_PrinterName);
                                BeiYangPOS.vOpenDrawer();
                            }
                            else
                            {
                                Form1.vAddLogRecord("open WindowDriverPort failed");
                            }
                        }
                        else if (m_iInterfaceType == 3)
                        {
                            if (BeiYangPOS.bOpenWindowDriverPort(m_PrinterName))
                            {
                                Form1.vAddLogRecord("open cash drawer using printer:" + m_PrinterName);
                                BeiYangPOS.vOpenDrawer();
                            }
                            else
                            {
                                Form1.vAddLogRecord("open WindowDriverPort failed");
                            }
                        }
                        else
                        {
                            string sComPort = "COM" + m_iPrintingPort.ToString();
                            BeiYangPOS.vSetComPort(sComPort);
                            // m_strCOMportSetting must hold at least five comma-separated
                            // integers, and they are passed in order. With fewer fields, or with
                            // text that is not a number, the method throws, and the outer catch
                            // shows the drawer error message.
                            string[] buadSetting = m_strCOMportSetting.Split(',');
                            if (BeiYangPOS.bOpenComPortEx(int.Parse(buadSetting[0]), int.Parse(buadSetting[1]), int.Parse(buadSetting[2]), int.Parse(buadSetting[3]), int.Parse(buadSetting[4])))
                            {
                                BeiYangPOS.vOpenDrawer();
                            }
                        }
                        // Closes the port after every branch. vPrinting waits for as long as
                        // BeiYangPOS reports a port open, so a port left open would stall later
                        // print jobs.
                        if (BeiYangPOS.bIsPortOpen())
                        {
                            BeiYangPOS.bCloseComPort();
                        }
                    }
                }
                else
                {
                    vOpenCashDrawerUseStarIO();
                }
            }
            catch (Exception)
            {
                MessageBox.Show("Open cash drawer error.");
            }
        }

        /// <summary>
        /// Opens the drawer through a StarIO port, using the same port selection and offline check
        /// as the printing methods. It writes a single control character with the chunked write
        /// loop and releases the port in finally.
        /// </summary>
        private void vOpenCashDrawerUseStarIO()
        {
            StarMicronics.StarIO.Port port = null;
            try
            {
                if (m_iInterfaceType == 2)
                {
                    port = StarMicronics.StarIO.Port.GetPort("USBPRN:" + m_PrinterName, "", 10000);
                }
                else if (m_iInterfaceType == 1 && m_iPrinterType == 2)
                {
                    string s = "COM" + m_iPrintingPort.ToString();
                    port = StarMicronics.StarIO.Port.GetPort(s, m_strCOMportSetting, 10000);
                }

                StarMicronics.StarIO.StarPrinterStatus status = port.GetParsedStatus();
                if (status.Offline == true)
                {
                    MessageBox.Show("Printer offline, aborting", "Self Order System", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                string output = "";
                output += "\u0007";

                Byte[] commands = Encoding.UTF8.GetBytes(output);
                UInt32 written = 0;

                while (commands.Length > written)
                {
                    written += port.WritePort(commands, written, (UInt32)commands.Length - written);
                }
            }
            catch (Exception)
            {
                MessageBox.Show("Open cash drawer error");
            }
            finally
            {
                StarMicronics.StarIO.Port.ReleasePort(port);
                port = null;
            }
        }

          
        /// <summary>
        /// Opens the drawer through the starComm1 control. The port number m_iPrintingPort is used
        /// as a serial port when m_bUseSerialPort is set, and as a parallel port otherwise. The
        /// port is chosen before the job is initialized, and the queued commands are sent by
        /// StarComm_Print.
        /// </summary>
        private void vOpenCashDrawerUseStarPrinter()
        {
            if (m_bUseSerialPort)
            {
                starComm1.ShowDirectSerial = true;
                starComm1.SerialPortNum = m_iPrintingPort;
            }
            else
            {
                starComm1.ShowDirectParallel = true;
                starComm1.ParallelPortNum = m_iPrintingPort;
            }
            starComm1.StarComm_InitializePrintJob();
            starComm1.StarComm_Command(StarComm.PrinterCommands.ESC_A);
            starComm1.StarComm_Command(StarComm.PrinterCommands.Open_Cashdrawer_2);                       
            starComm1.StarComm_Print();
        }

        /// <summary>
        /// Prints m_iPrintingCopy copies through BeiYangPOS, and nothing when that count is zero or
        /// less. If the path contains "mobileorder", "onlineorder", "coupon" or "tempid" in any
        /// letter case, the loop stops after the first copy. For example, a count of 3 with
        /// "OnlineOrder_5.txt" gives one copy.
        /// </summary>
        public void vPrintingReceiptUseBeiYangIO(string strFilePath)
        {
            for (int i = 0; i < m_iPrintingCopy; i++)
            {
                if (i >= 1 && (strFilePath.ToLower().Contains("mobileorder") || strFilePath.ToLower().Contains("onlineorder") || strFilePath.ToLower().Contains("coupon") || strFilePath.ToLower().Contains("tempid")))
                { break ; }
                string strVersion = BeiYangPOS.strGetDLLVersion();
                if ((strVersion != "") && (strVersion.ToLower().StartsWith("v1.")))
                {
                    // Interface types below 2 check the parallel flag before the serial flag. If
                    // neither flag is set, that copy prints nothing. Only the serial path sets the
                    // trailing blank line count.
                    if (m_iInterfaceType < 2)
                    {
                        if (m_bUseParallelPort)
                        {
                            if (BeiYangPOS.bOpenParallelPort("LPT" + m_iPrintingPort.ToString()))
                            {
                                BeiYangPOS.PrintReceiptInStandardMode80(strFilePath, true);
                            }
                        }
                        else if (m_bUseSerialPort)
                        {
                            string sComPort = "COM" + m_iPrintingPort.ToString();
                            BeiYangPOS.vSetComPort(sComPort);
                            BeiYangPOS.vSetEmptyLineCountAfterPrint(m_iEmptyLineCountAfterPrint);
                            string[] buadSetting = m_strCOMportSetting.Split(',');
                            if (BeiYangPOS.bOpenComPortEx(int.Parse(buadSetting[0]), int.Parse(buadSetting[1]), int.Parse(buadSetting[2]), int.Parse(buadSetting[3]), int.Parse(buadSetting[4])))
                            {
                                BeiYangPOS.PrintReceiptInStandardMode80(strFilePath, true);
                            }
                        }
                    }
                    else if (m_iInterfaceType == 3)
                    {
                        if (BeiYangPOS.bOpenWindowDriverPort(m_PrinterName))
                        {
                            BeiYangPOS.PrintReceiptInStandardMode80(strFilePath, true);
                        }
                    }
                    else if (m_iInterfaceType == 4)
                    {
                        // Interface 4 uses m_PrinterName as the network address and goes through
                        // the queueing logic, so the print may happen later on the worker.
                        vPrintingOrderUseBeiYangNetIO(strFilePath, m_PrinterName, true);
                    }
                }
                // The port is closed after every copy, so each copy opens a fresh port.
                if (BeiYangPOS.bIsPortOpen())
                {
                    BeiYangPOS.bCloseComPort();
                }
            }
        }

        /// <summary>
        /// Prints an order ticket over the COM port only, with the same version gate and COM
        /// setting parsing as the drawer path. The port is closed afterwards whether or not it
        /// opened.
        /// </summary>
        private void vPrintingOrderUseBeiYangIO(string strFilePath)
        {
            string strVersion = BeiYangPOS.strGetDLLVersion();
            if ((strVersion != "") && (strVersion.ToLower().StartsWith("v1.")))
            {
                string sComPort = "COM" + m_iPrintingPort.ToString();
                BeiYangPOS.vSetComPort(sComPort);
                BeiYangPOS.vSetEmptyLineCountAfterPrint(m_iEmptyLineCountAfterPrint);
                string[] buadSetting = m_strCOMportSetting.Split(',');
                if (BeiYangPOS.bOpenComPortEx(int.Parse(buadSetting[0]), int.Parse(buadSetting[1]), int.Parse(buadSetting[2]), int.Parse(buadSetting[3]), int.Parse(buadSetting[4])))
                {
                    BeiYangPOS.PrintOrderInStandardMode80(strFilePath);
                }
                if (BeiYangPOS.bIsPortOpen())
                {
                    BeiYangPOS.bCloseComPort();
                }
            }
        }

        /// <summary>
        /// Uses m_BarcodePrinter as the network address and always asks for the barcode.
        /// </summary>
        private void vPrintingOrderUseBeiYangNetIO(string strFilePath)
        {
            string strIP = m_BarcodePrinter;
            vRunPrintJobUseBeiYangNetIO(strFilePath, strIP, true);
        }

        private void vPrintingOrderUseBeiYangNetIO(string strFilePath, string IP, bool bPrintBarcode)
        {
            vRunPrintJobUseBeiYangNetIO(strFilePath, IP, bPrintBarcode);
        }


        /// <summary>
        /// Prints at once on the calling thread only when nothing is current, queued or waiting and
        /// m_iRunPrintJobInQueue is not 1. Otherwise the job goes to BeiYangNetIOWorker. If the
        /// worker is idle, the job is added to m_printingList and the worker starts with {path, IP,
        /// barcode flag}. If it is busy, the job is added to m_printingWaitingList only.
        /// </summary>
        private void vRunPrintJobUseBeiYangNetIO(string strFilePath, string IP, bool bPrintBarcode)
        {
            if (m_currentPrintingList.Count > 0 || m_printingList.Count > 0 || m_printingWaitingList.Count > 0 || m_iRunPrintJobInQueue == 1)
            {
                try
                {
                    string updStr = strFilePath;
                    object[] arrPrintSetting = new object[3];
                    arrPrintSetting[0] = updStr;
                    arrPrintSetting[1] = IP;
                    arrPrintSetting[2] = bPrintBarcode;
                    if (!BeiYangNetIOWorker.IsBusy)
                    {
                        PrintJobStructure pjs = new PrintJobStructure();
                        pjs.bPrintBarcode = bPrintBarcode;
                        pjs.IP = IP;
                        pjs.bUseIP = true;
                        pjs.FileName = strFilePath;
                        m_printingList.Add(pjs);

                        Form1.vAddLogRecord("Start BeiYangNetIOWorker:" + strFilePath);
                        BeiYangNetIOWorker.RunWorkerAsync(arrPrintSetting);
                    }
                    else
                    {
                        string strMsg = string.Format("BeiYangNetIOWorker busy, add {0} to the queue", strFilePath);
                        Form1.vAddLogRecord(strMsg);
                        PrintJobStructure pjs = new PrintJobStructure();
                        pjs.bPrintBarcode = bPrintBarcode;
                        pjs.IP = IP;
                        pjs.bUseIP = true;
                        pjs.FileName = strFilePath;
                        m_printingWaitingList.Add(pjs);
                    }
                }
                catch (Exception ex)
                {
                    // Failures here, such as an error when starting the worker, are only logged.
                    // The job may already have been added to a list.
                    Form1.vAddLogRecord("vRunPrintJobUseBeiYangNetIO exception:" + ex.ToString());
                }
            }
            else
            {
                PrintJobStructure pjs = new PrintJobStructure();
                pjs.bPrintBarcode = bPrintBarcode;
                pjs.IP = IP;
                pjs.bUseIP = true;
                pjs.FileName = strFilePath;
                // While the job prints inline, it stays in m_currentPrintingList. Any job arriving
                // in that time is sent to the worker path.
                m_currentPrintingList.Add(pjs);

                vPrintingUseBeiYangNetworkPrinter(strFilePath, IP, bPrintBarcode);

                // RemoveAt(0) removes the first entry, which is this job when it was the only
                // current one.
                if (m_currentPrintingList.Count > 0)
                {
                    m_currentPrintingList.RemoveAt(0);
                }
            }
        }

        /// <summary>
        /// Makes at most two attempts to print on a network BeiYangPOS printer. A successful print
        /// closes the port and stops. A failed print sleeps for m_iNetIOPrintBreakTime milliseconds
        /// before the second attempt, and a failed open retries at once. The caller gets no result,
        /// and a non-"v1." DLL version only logs.
        /// </summary>
        private void vPrintingUseBeiYangNetworkPrinter(string strFilePath, string IP, bool bPrintBarcode)
        {
            string strVersion = BeiYangPOS.strGetDLLVersion();
            Form1.vAddLogRecord("Start vPrintingUseBeiYangNetworkPrinter:" + strFilePath);
            if ((strVersion != "") && (strVersion.ToLower().StartsWith("v1.")))
            {
                // The IP address goes through vSetComPort before the port is opened.
                BeiYangPOS.vSetComPort(IP);
                BeiYangPOS.vSetEmptyLineCountAfterPrint(m_iEmptyLineCountAfterPrint);
                for (int i = 0; i < 2; i++)
                {
                    if (BeiYangPOS.bOpenNetPort(IP))
                    {
                        if (BeiYangPOS.PrintReceiptInStandardMode80(strFilePath, bPrintBarcode))
                        {
                            if (BeiYangPOS.bIsPortOpen())
                            {
                                BeiYangPOS.bCloseComPort();
                            }
                            break;
                        }
                        else
                        {
                            string breakTimeDescr = string.Format("Sleep {0} mil-seconds and try one more time to print", m_iNetIOPrintBreakTime);
                            Form1.vAddLogRecord(breakTimeDescr);
                            System.Threading.Thread.Sleep(m_iNetIOPrintBreakTime);
                        }
                    }
                    else
                    {
                        Form1.vAddLogRecord("BeiYangPOS bOpenNetPort failed");
                    }
                    // Closes the port at the end of each attempt, so the retry starts from a
                    // closed port.
                    if (BeiYangPOS.bIsPortOpen())
                    {
                        BeiYangPOS.bCloseComPort();
                    }
                }
            }
        }

        /// <summary>
        /// Builds a starComm1 job in this order: port choice, initialization, setup commands, each
        /// file line followed by "\r\n", a cut command, the trailing blank lines, and a drawer
        /// command. StarComm_Print then sends the job, so the drawer opens with every receipt
        /// printed this way.
        /// </summary>
        void vPrintingUseReceiptPrinter(string strFilePath)
        {
            if (m_bUseSerialPort)
            {
                starComm1.ShowDirectSerial = true;
                starComm1.SerialPortNum = m_iPrintingPort;
            }
            else
            {
                starComm1.ShowDirectParallel = true;
                starComm1.ParallelPortNum = m_iPrintingPort;
            }
            starComm1.StarComm_InitializePrintJob();
            starComm1.StarComm_Command(StarComm.PrinterCommands.ESC_A);

            starComm1.StarComm_Command(StarComm.PrinterCommands.FF);
            StreamReader ReadFile = new StreamReader(strFilePath);
            string ReadData = "";
            while (ReadData != null)
            {
                ReadData = ReadFile.ReadLine();
                if (ReadData == null)
                {
                    break;
                }
                starComm1.StarComm_Output(ReadData);
                starComm1.StarComm_Output("\r\n");
            }
            ReadFile.Close();
            starComm1.StarComm_Command(StarComm.PrinterCommands.CUT_1_POINT_AFTER_PRINTING);

            for (int i = m_iEmptyLineCountAfterPrint; i > 0; i--)
            {
                starComm1.StarComm_Output("\r\n");
            }
            starComm1.StarComm_Command(StarComm.PrinterCommands.Open_Cashdrawer_1);
            starComm1.StarComm_Print();
        }

        /// <summary>
        /// Prints through Windows. The file is opened into the shared fileToPrint field, and
        /// pd.Print raises printDocument1_PrintPage, which reads that field page by page, so the
        /// reader must stay open until Print returns. Any exception ends the method without a
        /// message or log.
        /// </summary>
        private void vPrintingUseReqularPrinter(string strFilePath, string strPrinter)
        {
            try
            {
                fileToPrint = new StreamReader(strFilePath);
                try
                {
                    // An empty font name is replaced with Arial, and the value is written to the
                    // INI file so it persists.
                    if (m_strPrintFont.ToString() == "")
                    {
                        m_strPrintFont = "Arial";
                        WIN32Wrapper.WriteINIValue(m_AppPath + INI_FILE_NAME, "SystemSetting", "PrinterFontName", "Arial");
                    }

                    // A size outside (0, 50], such as 0 or 72, is reset to 10 and written to the
                    // INI file.
                    if (m_fPrintFontSize <= 0 || m_fPrintFontSize > 50)
                    {
                        m_fPrintFontSize = 10;
                        WIN32Wrapper.WriteINIValue(m_AppPath + INI_FILE_NAME, "SystemSetting", "PrinterFontSize", "10");
                    }

                    printFont = new Font(m_strPrintFont, m_fPrintFontSize);
                    System.Drawing.Printing.PrintDocument pd = new System.Drawing.Printing.PrintDocument();
                    pd.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDocument1_PrintPage);
                    pd.PrinterSettings.PrinterName = strPrinter;
                    pd.Print();
                }
                finally
                {
                    fileToPrint.Close();
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Works like vPrintingUseReqularPrinter, except that the font size comes from the caller
        /// and a corrected size is not written to the INI file. vPrinting passes only sizes from 10
        /// up to, but not including, 50.
        /// </summary>
        private void vPrintingUseReqularPrinterEx(string strFilePath, string strPrinter, float iFontSize)
        {
            try
            {
                fileToPrint = new StreamReader(strFilePath);
                try
                {
                    if (m_strPrintFont.ToString() == "")
                    {
                        m_strPrintFont = "Arial";
                        WIN32Wrapper.WriteINIValue(m_AppPath + INI_FILE_NAME, "SystemSetting", "PrinterFontName", "Arial");
                    }

                    if (iFontSize <= 0 || iFontSize > 50)
                    {
                        iFontSize = 10;
                    }

                    printFont = new Font(m_strPrintFont, iFontSize);
                    System.Drawing.Printing.PrintDocument pd = new System.Drawing.Printing.PrintDocument();
                    pd.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDocument1_PrintPage);
                    pd.PrinterSettings.PrinterName = strPrinter;
                    pd.Print();
                }
                finally
                {
                    fileToPrint.Close();
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Prints one page from fileToPrint. The number of lines per page is the margin height
        /// divided by the font height. For example, a height of 900 with a line height of 18 gives
        /// 50 lines, and 50.5 would allow 51, because count is compared to the fraction. A
        /// user-defined position moves the origin, but the line count still comes from
        /// MarginBounds.Height.
        /// </summary>
        private void printDocument1_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
            float linesPerPage = 0;
            int count = 0;
            float leftMargin = e.MarginBounds.Left;
            float topMargin = e.MarginBounds.Top;

            if (m_bUserDefinePrintPos)
            {
                leftMargin = m_fUserDefinePrintLeft;
                topMargin = m_fUserDefinePrintTop;
            }

            string line = null;
            linesPerPage = e.MarginBounds.Height / printFont.GetHeight(e.Graphics);
            while (count < linesPerPage)
            {
                line = fileToPrint.ReadLine();
                if (line == null)
                {
                    break;
                }
                float yPos = topMargin + (count *
                   printFont.GetHeight(e.Graphics));
                e.Graphics.DrawString(line, printFont,
                   System.Drawing.Brushes.Black, leftMargin,
                   yPos, new StringFormat());
                count++;
            }

            // HasMorePages is set when the loop stopped because the page filled rather than
            // because the file ended. The handler is then raised again and continues reading from
            // the same reader.
            if (line != null)
                e.HasMorePages = true;
        }

        /// <summary>
        /// Saves the current order and returns its ID through OrderNum. The tax, and the total when
        /// the license type is nonzero, are parsed from the visible labels. The header row is
        /// inserted first, then the ID is taken from today's orders, and then one OrderDetails row
        /// is inserted per item in alOrder. Returns false, with nothing written, for a total of
        /// zero or less, and false after any OleDbException.
        /// </summary>
        private bool bJustAddOrderRecord(int OrderType, ref int OrderNum)
        {
            string CustID = "";
            string ServerID = m_ServerID;
            string sOrderDateTime = System.DateTime.Now.ToString();
            vSetOrderType(OrderType);
            string sServiceTable = "";
            // Order types 0, 1 and 2 give "Delivery:", "Pickup:" and "Takeout:" before an empty
            // table name. Any other type leaves the table name empty.
            if (OrderType <= 2)
            {
                if (OrderType == 0)
                {
                    sServiceTable = "Delivery:" + sServiceTable;
                }
                else if (OrderType == 1)
                {
                    sServiceTable = "Pickup:" + sServiceTable;
                }
                else if (OrderType == 2)
                {
                    sServiceTable = "Takeout:" + sServiceTable;
                }
            }

            string strOrderTax = "";
            if (m_iShowOrderTab == 1)
            {
                strOrderTax = labelTaxValue.Text;
            }
            else
            {
                strOrderTax = labelTouchListTax.Text;
            }
            // Drops the first character of the label text. For example, "$1.25" becomes "1.25" and
            // parses to 1.25 using the current culture. An empty label throws here.
            strOrderTax = strOrderTax.Remove(0, 1);
            float OrderTax = Convert.ToSingle(strOrderTax);

            float OrderTotal = 0;
            // With a license type of 0, the total is not read and 0 is stored.
            if (Form1.m_iLicenseType != 0)
            {
                if (m_iShowOrderTab == 1)
                {
                    strOrderTax = labelTotalValue.Text;
                }
                else
                {
                    strOrderTax = labelTouchListTotal.Text;
                }

                strOrderTax = strOrderTax.Remove(0, 1);
                OrderTotal = Convert.ToSingle(strOrderTax);

                if (OrderTotal <= 0)
                {
                    MessageBox.Show("Order amount can't be zero", "Order Management");
                    return false;
                }
            }

            string strInsertOrderRecord = "";
            bool bIsConnectingWithHostUseLocalDB = false;
            int iPayBy = -1;
            string strCreditCardNo = "";
            string strCardExpireDate = "";
            string strOrderComment = "";
            string strOnlineOrderInfo = "";
            float fDiscount = 0;
            float fAmountOff = 0;

            if (bIsConnectingWithHostUseLocalDB)
            {
                strInsertOrderRecord = "INSERT INTO  Orders (CustomerID,ServerID,ServiceTable,OrderDateTime,OrderType,PayBy,CreditCardNo,CardExpireDate,Comment,OrderTotal,Paid, OrderStatus,OrderTax, Discount, AmountOff,OnlineOrderInfo) values (?, ?, ?, ?, ?, ?, ?, ?, ?, ?,'1','1', ?, ?, ?, ?)";
            }
            else
            {
                strInsertOrderRecord = "INSERT INTO  Orders (CustomerID,ServerID,ServiceTable,OrderDateTime,OrderType,PayBy,CreditCardNo,CardExpireDate,Comment,OrderTotal,OrderStatus,OrderTax, Discount, AmountOff,OnlineOrderInfo) values (?, ?, ?, ?, ?, ?, ?, ?, ?, ?,'1', ?, ?, ?, ?)";
            }

            // After the query, nOrderID holds the last OrderID dated today, in ascending order,
            // and this is taken as the new row. iMinId holds the first. If no row matches,
            // nOrderID stays 1 and iMinId 0.
            int nOrderID = 1;
            OleDbConnection connOrders = new OleDbConnection(m_connStrOrderDB);
            try
            {
                connOrders.Open();
                OleDbCommand myCommand = new OleDbCommand(strInsertOrderRecord, connOrders);
                vAddTextParameters(myCommand, CustID, ServerID, sServiceTable, sOrderDateTime, OrderType, iPayBy, strCreditCardNo, strCardExpireDate, strOrderComment, OrderTotal, OrderTax, fDiscount, fAmountOff, strOnlineOrderInfo);
                myCommand.ExecuteNonQuery();

                // OrderDateTime was stored as DateTime.Now.ToString(), which begins with the short
                // date, so a LIKE pattern of the short date followed by "%" matches today's rows.
                string strTodayDate = System.DateTime.Now.ToShortDateString();
                // select id where = today's date , order by id
                strInsertOrderRecord = "select OrderID from Orders WHERE OrderDateTime LIKE ? order by OrderID ASC";
                myCommand = new OleDbCommand(strInsertOrderRecord, connOrders);
                vAddTextParameters(myCommand, strTodayDate + "%");
                OleDbDataReader reader = myCommand.ExecuteReader();
                int iMinId = 0;
                int nRecCount = 0;
                while (reader.Read())
                {
                    for (int i = 0; i < reader.FieldCount; i++)
                    {
                        string fieldname = reader.GetName(i);
                        string fieldvalue = reader.GetValue(i).ToString();
                        nOrderID = int.Parse(fieldvalue);
                        if (nRecCount == 0)
                        {
                            iMinId = nOrderID;
                        }
                    }
                    nRecCount++;
                }
                reader.Close();
                // Today's smallest order ID is written to the INI file every time an order is
                // saved.
                WIN32Wrapper.WriteINIValue(m_AppPath + INI_FILE_NAME, "SystemSetting", "Today Min Order Id", iMinId.ToString());

                // Items are sorted with OrderComparer before insertion. Each detail row gets
                // nOrderID, a discount of 0, a side order of " " and a status of '1'.
                alOrder.Sort(new OrderComparer());
                foreach (Order aliOrder in alOrder)
                {
                    int ItemID = aliOrder.iGetItemID();
                    string ItemName = aliOrder.strGetItemName();
                    float Qty = aliOrder.sGetItemQty();
                    float Discount = 0;
                    float UnitPrice = aliOrder.sGetItemPrice();
                    string SideOrder = " ";
                    string Comment = aliOrder.strGetItemComment();
                    int CategoryID = aliOrder.iGetItemCategoryID();
                    string strInsertOrderDetailRecord = "INSERT INTO  OrderDetails (OrderID,ItemID,ItemName, UnitPrice,Quantity,Discount,SideOrder,Comment,CategoryID,Status) values (?, ?, ?, ?, ?, ?, ?, ?, ?,'1')";

                    myCommand = new OleDbCommand(strInsertOrderDetailRecord, connOrders);
                    vAddTextParameters(myCommand, nOrderID, ItemID, ItemName, UnitPrice, Qty, Discount, SideOrder, Comment, CategoryID);
                    myCommand.ExecuteNonQuery();
                }

                connOrders.Close();
            }
            catch (OleDbException e)
            {
                string ErrorMsg = e.Message;
                connOrders.Close();
                return false;
            }

            // Only a successful save replaces m_currentOI and sets OrderNum.
            m_currentOI = new OrderInfo(nOrderID.ToString(), CustID, ServerID, sServiceTable, sOrderDateTime, OrderType, iPayBy, strCreditCardNo, strCardExpireDate, strOrderComment, OrderTotal, 0, false, OrderTax, fDiscount, fAmountOff, 1);
            OrderNum = nOrderID;
            return true;
        }

        private static void vAddTextParameters(OleDbCommand command, params object[] values)
        {
            for (int i = 0; i < values.Length; i++)
            {
                object value = values[i];
                command.Parameters.AddWithValue("@p" + i.ToString(), value == null ? "" : value.ToString());
            }
        }

        /// <summary>
        /// Takes the control at index 9 of OrderTouchPanel3 as the note box. If that index is
        /// missing or the control is not a TextBox, the method returns "".
        /// </summary>
        private string strGetOrderNoteFromOrderTochList()
        {
            string strNote = "";
            try
            {
                TextBox textBoxTouchListNote = (TextBox)OrderTouchPanel3.Controls[9];
                strNote = textBoxTouchListNote.Text;
            }
            catch (Exception)
            {
            }

            return strNote;
        }

    }
}
