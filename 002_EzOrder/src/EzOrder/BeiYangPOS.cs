/*
 * Drives a receipt printer through a native POS library: static methods open one connection
 * (serial, parallel, network or a named Windows printer), then print documents built from text
 * files. Each of the three print methods calls POS_StartDoc, then POS_SetMotionUnit, and returns
 * false if that does not give POS_SUCCESS. After that come mode and spacing setup, text and feed
 * calls, trailing feeds, a full cut and POS_EndDoc. PrintReceiptInStandardMode80 reads a UTF-8
 * order, receipt or report file line by line. It picks font size and position from markers in the
 * text, the file name and FormMainTab settings, and can append barcodes for order, coupon and
 * customer numbers. State is static and shared: the open flag written by the open and close
 * methods, and the COM port name and blank-line count read at open or print time.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Management;
using System.Threading;

namespace EzOrder
{
    /// <summary>
    /// Every member is static, so one open flag, one port name and one feed count are shared by all
    /// callers; the native calls take no handle, so nothing here ties a print to a particular open.
    /// </summary>
    public class BeiYangPOS
    {
        private const string INI_FILE_NAME = "\\EzOrderApp.ini";

        //Standard Return Value Description
        private const int POS_SUCCESS = 1001;
        private const int POS_FAIL = 1002;

        //Fixed value
        private const int DRAWER_ID = 0;

        //nFontStyle
        private const int POS_FONT_STYLE_THIN_UNDERLINE = 0x0080;
        private const int POS_FONT_STYLE_THICK_UNDERLINE = 0x0100;
        //nFontType
        private const int POS_FONT_TYPE_STANDARD = 0;
        private const int POS_FONT_TYPE_COMPRESSED = 1;
        private const int POS_FONT_TYPE_CHINESE = 3;
        //nFontStyle
        private const int POS_FONT_STYLE_NORMAL = 0;
        /// <summary>
        /// Bold is the only style flag passed to POS_S_TextOut in this class; every other call
        /// passes 0 for the style, and 0 for the font type.
        /// </summary>
        private const int POS_FONT_STYLE_BOLD = 0x0008;
        private const int POS_FONT_STYLE_SMOOTH = 0x0800;

        //nPrintMode
        private const int POS_PRINT_MODE_STANDARD = 8;

        //nMode
        private const int POS_CUT_MODE_FULL = 0;
        //nHriFontPosition
        private const int POS_HRI_POSITION_BOTH = 3;
        //nType
        private const int POS_BARCODE_TYPE_CODE128 = 0x0049;
        private const int POS_BARCODE_TYPE_CODE39 = 0x0045;
        private const int POS_BARCODE_TYPE_UPC_A = 0x0041;
        //nParam

        private const int POS_OPEN_NETPORT = 21;
        /// <summary>
        /// These values fill POS_Open's last argument and select the connection kind; bOpenNetPort,
        /// bOpenParallelPort and bOpenWindowDriverPort each pass one, and the port string is then
        /// an IP address, a port name or a Windows printer name.
        /// </summary>
        private const int POS_OPEN_PARALLEL_PORT = 18;
        private const int POS_OPEN_PRINTNAME = 20;

        /// <summary>
        /// Set true only when POS_Open returns a handle that is neither zero nor -1, and set false
        /// by bCloseComPort and by any failed or throwing open; the print methods never read it,
        /// and it is public, so other code can also change it.
        /// </summary>
        public static bool m_bPortOpen = false;
        /// <summary>
        /// Read only when bOpenComPort or bOpenComPortEx is called; the other open methods take
        /// their port string as an argument.
        /// </summary>
        public static string m_ComPort = "COM1";
        /// <summary>
        /// The feed loops run from 0 to this value inclusive, so the default 2 gives three feeds
        /// before each cut; PrintReceiptInStandardMode80 may add three more.
        /// </summary>
        public static int m_iEmptyLineCountAfterPrint = 2;

        //function definition
        //Initializing Functions and System Functions
        [DllImport("POSDLL.dll", SetLastError = true)]
        static extern void POS_GetVersionInfo(ref int Major, ref int Minor);
        /// <summary>
        /// The returned handle is only tested for zero and -1 and then dropped; the later calls
        /// take no handle argument.
        /// </summary>
        [DllImport("POSDLL.dll", SetLastError = true)]
        static extern IntPtr POS_Open(string PortName, int ComBaudrate, int ComDataBits, int ComStopBits,
                 int ComParity, int nParam);
        [DllImport("POSDLL.dll", SetLastError = true)]
        static extern int POS_KickOutDrawer(int ID, int iHighFrequence, int iLowFrequence);

        //P/S Actuation Functions

        [DllImport("POSDLL.dll", SetLastError = true)]
        static extern int POS_StartDoc();
        [DllImport("POSDLL.dll", SetLastError = true)]
        static extern int POS_EndDoc();
        [DllImport("POSDLL.dll", SetLastError = true)]
        static extern int POS_SetMode(int nPrintMode);
        [DllImport("POSDLL.dll", SetLastError = true)]
        static extern int POS_SetMotionUnit(int nHorizontalMU, int nVerticalMU);

        /// <summary>
        /// nOrgx is the horizontal start in the units set by POS_SetMotionUnit, and the two
        /// multipliers scale the glyphs; calls here use widths from 1 to 5 and heights from 1 to 7.
        /// No CharSet is given, so strings are marshalled as ANSI in the system code page, whatever
        /// encoding the file was read with.
        /// </summary>
        [DllImport("POSDLL.dll", SetLastError = true)]
        static extern int POS_S_TextOut(string Text, int nOrgx, int nWidthTimes, int nHeightTimes,
                int nFontType, int nFontStyle);
        /// <summary>
        /// nBytesToPrint receives the full string length, prefix included, so the prefix characters
        /// are counted in the data sent.
        /// </summary>
        [DllImport("POSDLL.dll", SetLastError = true)]
        static extern int POS_S_SetBarcode(string Text, int nOrgx, int nType, int nWidthX, int nHeight,
                int nHriFontType, int nHriFontPosition, int nBytesToPrint);

        [DllImport("POSDLL.dll", SetLastError = true)]
        static extern int POS_CutPaper(int nMode, int nDistance);
        [DllImport("POSDLL.dll", SetLastError = true)]
        static extern int POS_SetLineSpacing(int nDistance);

        [DllImport("POSDLL.dll", SetLastError = true)]
        static extern int POS_SetRightSpacing(int nDistance);
        /// <summary>
        /// Each printed line in this class ends with this call, and extra calls produce blank
        /// lines.
        /// </summary>
        [DllImport("POSDLL.dll", SetLastError = true)]
        static extern int POS_FeedLine();

        //P/L Actuation Functions
        [DllImport("POSDLL.dll", SetLastError = true)]
        static extern int POS_PL_Print();

        //Ending Functions
        [DllImport("POSDLL.dll", SetLastError = true)]
        static extern int POS_Close();


        /// <summary>
        /// Must be set before bOpenComPort or bOpenComPortEx to have any effect; changing it later
        /// does not touch an existing connection.
        /// </summary>
        public static void vSetComPort(string str)
        {
            m_ComPort = str;
        }
        public static void vSetEmptyLineCountAfterPrint(int i)
        {
            m_iEmptyLineCountAfterPrint = i;
        }
        public static bool bIsPortOpen()
        {
            return m_bPortOpen;
        }

        /// <summary>
        /// Both parts start at 0 and are filled by the native call, e.g. major 3 and minor 12 give
        /// "V3.12".
        /// </summary>
        public static string strGetDLLVersion()
        {
            String strVer = "";
            int iMajor = 0;
            int iMinor = 0;
            POS_GetVersionInfo(ref iMajor, ref iMinor);
            strVer = "V" + iMajor.ToString() + "." + iMinor.ToString();
            return strVer;
        }

        /// <summary>
        /// Opens m_ComPort at 9600 baud and 8 data bits, with 0 for stop bits and parity and 1 as
        /// the last argument; any exception from the native call, such as the DLL not being found,
        /// yields false with the flag cleared.
        /// </summary>
        public static bool bOpenComPort()
        {
            bool ret = true;
            try
            {
                IntPtr h2 = POS_Open(m_ComPort, 9600, 8, 0, 0, 1);
                // The port counts as open only when POS_Open returns a valid handle. The same holds
                // for the other open methods.
                m_bPortOpen = (h2 != IntPtr.Zero && h2 != new IntPtr(-1));
                ret = m_bPortOpen;
            }
            catch (Exception ex)
            {
                ret = false;
                m_bPortOpen = false;
            }

            return ret;
        }
        /// <summary>
        /// Same validity test as the serial open, but a thrown exception is also written to the log
        /// with its full text.
        /// </summary>
        public static bool bOpenWindowDriverPort(string strPrinterName)
        {
            bool ret = true;
            try
            {
                IntPtr h2 = POS_Open(strPrinterName, 0, 0, 0, 0, POS_OPEN_PRINTNAME);
                m_bPortOpen = (h2 != IntPtr.Zero && h2 != new IntPtr(-1));
                ret = m_bPortOpen;
            }
            catch (Exception ex)
            {
                Form1.vAddLogRecord("bOpenWindowDriverPort failed" + ex.ToString());
                ret = false;
                m_bPortOpen = false;
            }

            return ret;
        }

        public static bool bOpenParallelPort(string Port)
        {
            bool ret = true;
            try
            {
                IntPtr h2 = POS_Open(Port, 0, 0, 0, 0, POS_OPEN_PARALLEL_PORT);
                m_bPortOpen = (h2 != IntPtr.Zero && h2 != new IntPtr(-1));
                ret = m_bPortOpen;
            }
            catch (Exception ex)
            {
                ret = false;
                m_bPortOpen = false;
            }

            return ret;
        }

        /// <summary>
        /// Unlike bOpenComPort, every serial setting comes from the caller, and FlowControl goes
        /// into POS_Open's last argument, the slot the other methods use for the connection kind;
        /// the result is logged whether the open succeeded or not.
        /// </summary>
        public static bool bOpenComPortEx(int BaudRate, int DataBit, int StopBit, int Parity, int FlowControl)
        {
            bool ret = true;
            try
            {
                IntPtr h2 = POS_Open(m_ComPort, BaudRate, DataBit, StopBit, Parity, FlowControl);
                m_bPortOpen = (h2 != IntPtr.Zero && h2 != new IntPtr(-1));
                ret = m_bPortOpen;
            }
            catch (Exception ex)
            {
                ret = false;
                m_bPortOpen = false;
            }
            Form1.vAddLogRecord("bOpenComPortEx: return value" + ret.ToString());
            return ret;
        }

        /// <summary>
        /// Opens by IP address; an exception is swallowed without logging and reported only as
        /// false.
        /// </summary>
        public static bool bOpenNetPort(string IP)
        {
            bool ret = true;
            try
            {
                IntPtr h2 = POS_Open(IP, 0, 0, 0, 0, POS_OPEN_NETPORT);
                m_bPortOpen = (h2 != IntPtr.Zero && h2 != new IntPtr(-1));
                ret = m_bPortOpen;
            }
            catch (Exception ex)
            {
                ret = false;
                m_bPortOpen = false;
            }

            return ret;
        }
        /// <summary>
        /// Sends the kick with DRAWER_ID and two fixed timing arguments; the native return code is
        /// only logged, not compared with POS_SUCCESS, and the caller gets no result.
        /// </summary>
        public static void vOpenDrawer()
        {
            //OpenCashDrawer
            int iRet = POS_KickOutDrawer( DRAWER_ID, 255, 1);
            Form1.vAddLogRecord("vOpenDrawer ret = " + iRet.ToString());
        }

        /// <summary>
        ///Name:    bCloseComPort 
        ///Function:Close a com port
        /// </summary>
        public static bool bCloseComPort()
        {
            bool ret = true;
            // The flag is cleared before the native close, and true is returned whatever POS_Close
            // reports, so bIsPortOpen is false afterwards even if closing failed.
            m_bPortOpen = false;
            int iRet = 0;

            iRet = POS_Close();
            return ret;
        }

        //print a ticket for 80mm
        /// <summary>
        ///Name:    TestPrintInStandardMode80
        ///Input：  None
        ///Function:Call the DLL function to print a test ticket in standard mode
        /// </summary>
        public static bool TestPrintInStandardMode80()
        {
            bool ret = true;

            // This is the minimal document order; if the motion unit call fails the method returns
            // false at once and nothing else is sent, POS_EndDoc included.
            POS_StartDoc();
            int iRet = POS_SetMotionUnit(180, 180);
            if (POS_SUCCESS != iRet)
            {
                return false;
            }
            POS_SetMode(POS_PRINT_MODE_STANDARD);
            POS_SetLineSpacing(100);
            POS_SetRightSpacing(0);

            // Heading at x 50, double width and triple height, with standard font and no style.
            POS_S_TextOut("Beiyang POS Printer", 50, 2, 3, 0, 0);
            POS_SetLineSpacing(35);  
            POS_FeedLine();
            POS_FeedLine();
            
            // The loop runs for i from 0 to 10 inclusive, so eleven feeds at spacing 24 come
            // before the full cut; the method returns true once the motion unit succeeded,
            // whatever the later calls return.
            POS_SetLineSpacing(24);  
            for (int i = 0; i <= 10; i++)
            {
                POS_FeedLine();
            }
            POS_CutPaper(POS_CUT_MODE_FULL, 0);
            POS_EndDoc();

            return ret;
        }

        /// <summary>
        /// True when the text before the first "--" parses as a whole number: "2--Fried Rice,12.50"
        /// gives the prefix "2" and true. A line with no "--", with "--" at index 0, or with
        /// letters before it gives false; int.TryParse accepts surrounding spaces and a sign, so "
        /// 3 --Soup" also counts.
        /// </summary>
        public static bool IsItemLineWithPrice(string strLine)
        {
            bool bRet = false;

            int ipos = strLine.IndexOf("--");
            if (ipos > 0)
            {
                String strTemp = strLine.Substring(0, ipos);
                int tempqty = 0;
                if (int.TryParse(strTemp, out tempqty))
                {
                    bRet = true;
                }
            }

            return bRet;
        }
        


        //print a kitchen order or customer receipt for printer 80mm
        /// <summary>
        ///Name:    PrintReceiptInStandardMode80
        ///Input：  strFile, bPrintBarcode
        ///Function:Call the DLL function to print a receipt or order file in standard mode
        /// </summary>
        public static bool PrintReceiptInStandardMode80(string strFile, bool bPrintBarcode)
        {
            Form1.vAddLogRecord("PrintReceiptInStandardMode80 for:" + strFile);
            bool ret = true;
            try
            {
                // The flag, named bUseForegingPrinter, marks a kitchen copy for an item printer
                // whose format is 0 or 2; it later suppresses the "Order For:>>" label, changes
                // how item lines split and adds a kitchen-copy trailer at the end.
                bool bUseForegingPrinter = false;
                int iOriginalPrintFormat = 0;
                if (FormMainTab.m_bUseItemPrinter == true)
                {
                    // The kitchen number is the single character right after "\order" in the
                    // lower-cased path, e.g. "C:\Data\Order3.txt" gives "3"; if that character is
                    // not a digit, the flag stays false.
                    int ipos = strFile.ToLower().IndexOf("\\order");
                    string strKitchenNumber = strFile.Substring(ipos + 6, 1); //3 from Order1.txt
                    int iKitchenNumber = -1;
                    if (int.TryParse(strKitchenNumber, out iKitchenNumber))
                    {
                        iOriginalPrintFormat = FormMainTab.iGetItemPrinterFormat(iKitchenNumber);
                        if (iOriginalPrintFormat == 0 || iOriginalPrintFormat == 2)
                        {
                            bUseForegingPrinter = true;
                        }
                    }
                }
                POS_StartDoc();
                // A 200 ms pause sits between POS_StartDoc and POS_SetMotionUnit only in this
                // method; if the motion unit call fails, the method returns false before the file
                // is opened.
                System.Threading.Thread.Sleep(200);
                int iRet = POS_SetMotionUnit(180, 180);
                if (POS_SUCCESS != iRet)
                {
                    Form1.vAddLogRecord("POS_SetMotionUnit ret:" + iRet.ToString());
                    return false;
                }

                POS_SetMode(POS_PRINT_MODE_STANDARD);
                POS_SetLineSpacing(100);
                POS_SetRightSpacing(0);

                // Each line runs through a chain of marker checks; most matches print the line
                // their own way and continue, which skips the iLineCount++ at the bottom of the
                // loop.
                System.IO.StreamReader file = new System.IO.StreamReader(strFile, Encoding.UTF8);
                string strLine = "";
                bool bDataLine = false;
                bool bStartDataLine = false;
                bool bStartTotalLine = false;
                bool bStartCommentLines = false;
                bool bStartCCLines = false;
                bool bStartCouponLines = false;
                bool bStartRewardLines = false;
                string strOrderNumber = "";
                string strCouponNumber = "";
                string strCustomerID = "";
                string strLineBackup = "";
                // Counts only lines that reach the end of the loop body, plus the first line of a
                // reward file, not every line read; while earlier lines are handled by continue
                // branches, several lines can see iLineCount == 0 as the first line.
                int iLineCount = 0;
                // Set false when the first counted line mentions Daily, Statistic or Credit Card
                // Sales; such report files skip all marker handling and print plainly, or with
                // enlarged Base, Tip and Total lines when the path contains "ccslip".
                bool bHasOrderHeadLine = true;
                // strForKitchenCopyYet keeps the "Order For" value of mobile or online orders for
                // the mobileorder1 trailer, and strOrderFor keeps it for the foreign-printer
                // trailer.
                string strForKitchenCopyYet = "";
                string strOrderFor = "";
                int iTotalQty = 0;
                bool bStartItemWithQtyColumn = false;

                while (strLine != null)
                {
                    // The test uses the line read in the previous pass, so counting lags one line:
                    // lines "Qty Item", "1--Soup", "2--Rice", "Total" give iTotalQty 3, the Total
                    // line included. Lines handled by a continue are counted too, and a later
                    // "Qty" line starts counting again; the total only decides extra feeds for
                    // mobileorder1.
                    if (bStartItemWithQtyColumn == true)
                    {
                        iTotalQty++;
                    }
                    if (strLine.Contains("Qty"))
                    {
                        bStartItemWithQtyColumn = true;
                    }
                    if (strLine.Contains("Total"))
                    {
                        // reach the total line
                        bStartItemWithQtyColumn = false;
                    }
                    bDataLine = false;
                    strLine = file.ReadLine();
                    strLineBackup = strLine;
                    if (iLineCount == 0)
                    {
                        if (strLine.Contains("Daily") || strLine.Contains("Statistic") || strLine.Contains("Credit Card Sales"))
                        {
                            bHasOrderHeadLine = false;
                        }
                    }
                    if (strLine == null)
                    {
                        break;
                    }

                    // Markers are tested in a fixed order and the first match wins, e.g. a line
                    // holding both "Delivery Fee" and "<QTY>" prints as a plain fee line.
                    if (bHasOrderHeadLine == true)
                    {
                        int istartdataline = -1;
                        // Any line containing seven dashes opens the item section for the rest of
                        // the file; a "Total Items" line closes it for good, and lines that start
                        // with seven dashes are never data lines themselves.
                        istartdataline= strLine.IndexOf("-------");
                        if (istartdataline >= 0)
                        {
                            bStartDataLine = true;
                        }

                        // A "--" after index 0, as in the item line "1--Soup", ends a block of
                        // comment lines opened by <COMMENT>.
                        istartdataline = strLine.IndexOf("--");
                        if (istartdataline > 0 && bStartCommentLines==true)
                        {
                            bStartCommentLines = false;
                        }

                        istartdataline = -1;
                        istartdataline = strLine.IndexOf("Total Items");
                        if (istartdataline >= 0 )
                        {
                            // this is total total line. start total stuff
                            bStartTotalLine = true;
                            bStartCommentLines = false;
                        }
                        if ((bStartDataLine == true) && (bStartTotalLine == false))
                        {
                            if (!strLine.StartsWith("-------"))
                            {
                                bDataLine = true;
                            }
                        }
                        else
                        {
                            bDataLine = false;
                        }

                        int ipos = -1;
                        // Matched without regard to case; the fee line prints at normal 1x1 size
                        // at x 20 with one feed.
                        ipos = strLine.ToLower().IndexOf("delivery fee");
                        if (ipos >= 0)
                        {
                            POS_S_TextOut(strLine, 20, 1, 1, 0, 0);
                            POS_FeedLine();
                            continue;
                            // this order includes deliver fee line. print it should be same size as normal line
                        }


                        ipos = -1;
                        ipos = strLine.IndexOf("<QTY>");
                        if (ipos >= 0)
                        {
                            // "<QTY>2--Fried Rice" sends "2" at x 30 in 2x2 and "Fried Rice" at x
                            // 20 in 1x2, then one feed; a <QTY> line without "--" gives Substring
                            // a length of -1, which throws and ends the whole print in the catch
                            // with false.
                            strLine = strLine.Substring(strLine.IndexOf("<QTY>") + 5);
                            int iCutPos = strLine.IndexOf("--");
                            String strQty = strLine.Substring(0, iCutPos);
                            POS_S_TextOut(strQty, 30, 2, 2, 0, 0);
                            strLine = strLine.Substring(iCutPos+2);
                            POS_S_TextOut(strLine, 20, 1, 2, 0, 0);

                            POS_FeedLine();
                            continue;
                        }
                        ipos = -1;
                        // "Ph  :" (two spaces) opens a contact block: every line up to and
                        // including the first "Zip :" line prints in 2x2 at x 10, and the Zip
                        // line, which closes the block, gets one extra feed.
                        ipos = strLine.IndexOf("Ph  :");
                        if (ipos >= 0)
                        {
                            bStartCCLines = true;
                        }
                        if (bStartCCLines == true)
                        {
                            ipos = -1;
                            ipos = strLine.IndexOf("Zip :");
                            if (ipos >= 0)
                            {
                                bStartCCLines = false;
                            }
                            // Only the text after the first colon is kept, so "Ph  : 1234" prints
                            // " 1234"; a colon at index 0 leaves the line whole.
                            int icc = strLine.IndexOf(":");
                            if (icc > 0)
                            {
                                strLine = strLine.Substring(icc + 1);
                            }
                            POS_S_TextOut(strLine, 10, 2, 2, 0, 0);
                            POS_FeedLine();
                            if (bStartCCLines == true)
                            {
                                continue;
                            }
                            else
                            {
                                POS_FeedLine();
                                continue;
                            }
                        }

                        int icomment = -1;
                        icomment = strLine.IndexOf("<COMMENT>");
                        if (icomment >= 0)
                        {
                            // The text after the marker prints in 2x2 at x 10, and the flag makes
                            // later unmatched lines print the same way until an item line or
                            // "Total Items" ends the block.
                            strLine = strLine.Substring(strLine.IndexOf("<COMMENT>") + 9);
                            POS_S_TextOut(strLine, 10, 2, 2, 0, 0);
                            POS_FeedLine();
                            bStartCommentLines = true;
                            continue;
                        }

                        // Credit card and signature lines print at 1x1, x 10, before any later
                        // marker can enlarge them.
                        int icreditcard = strLineBackup.IndexOf("Credit Card");
                        if (icreditcard >= 0)
                        {
                            POS_S_TextOut(strLineBackup, 10, 1, 1, 0, 0);
                            POS_FeedLine();
                            continue;
                        }

                        int isignature = strLineBackup.IndexOf("Signature");
                        if (isignature >= 0)
                        {
                            POS_S_TextOut(strLineBackup, 10, 1, 1, 0, 0);
                            POS_FeedLine();
                            continue;
                        }

                        int itotal = -1;
                        // "Grand Total: 25.00" prints the label at 1x1, x 20, then the text after
                        // "Total:", here " 25.00" behind four spaces, at 2x2, x 50 on the same
                        // line.
                        itotal = strLineBackup.IndexOf("Grand Total");
                        if (itotal >= 0)
                        {
                            POS_S_TextOut("Grand Total:", 20, 1, 1, 0, 0);
                            strLine = strLineBackup.Substring(strLine.IndexOf("Total") + 6);
                            POS_S_TextOut("    " + strLine, 50, 2, 2, 0, 0);
                            POS_FeedLine();
                            continue;
                        }

                        int itotalTax = -1;
                        // Prints a fixed "Base:" label, then everything after "Amt:" enlarged to
                        // 2x2 at x 30, one feed.
                        itotalTax = strLineBackup.IndexOf("Base:");
                        if (itotalTax >= 0)
                        {
                            POS_S_TextOut("Base:", 20, 1, 1, 0, 0);
                            strLine = strLineBackup.Substring(strLine.IndexOf("Amt:") + 4);
                            POS_S_TextOut("    " + strLine, 30, 2, 2, 0, 0);
                            POS_FeedLine();
                            continue;
                        }

                        int iOrderFor = -1;
                        // The label is dropped for mobile order files, online orders and the
                        // foreign printer, and the value after "For:>>" is stored. Mobile and
                        // online orders past the first counted line print the value (or
                        // "online-order") at 3x3; the foreign printer prints it at 3x3 when
                        // only-foreign is on; all others print it indented at 2x2. Two feeds
                        // follow.
                        iOrderFor = strLine.IndexOf("Order For:>>");
                        if (iOrderFor >= 0)
                        {
                            String strTmp = strLine.ToLower();
                            bool bNormalLine = true;
                            if(strFile.ToLower().Contains("mobileorder"))
                            {
                                bNormalLine = false;
                            }
                            if (strTmp.IndexOf("online") >= 0)
                            {
                                bNormalLine = false;  
                            }

                            if (bUseForegingPrinter)
                            {
                                bNormalLine = false;
                            }

                            if (bNormalLine)
                            {
                                POS_S_TextOut("Order For:>>", 20, 1, 1, 0, 0); 
                            }

                            strLine = strLineBackup.Substring(strLine.IndexOf("For:>>") + 6);
                            strOrderFor = strLine;
                            if ((strFile.ToLower().Contains("mobileorder") || strTmp.IndexOf("online") >= 0) && iLineCount != 0)
                            {
                                strForKitchenCopyYet = strLine;
                                if (strFile.ToLower().Contains("mobileorder"))
                                    POS_S_TextOut(strLine, 30, 3, 3, 0, 0);
                                else
                                    POS_S_TextOut("online-order", 30, 3, 3, 0, 0);
                            }
                            else
                            {
                                if(FormMainTab.m_iOnlyPrintForeignForKitchen==1 && bUseForegingPrinter == true)
                                {
                                    // foregin lines should be large, and only 1 line
                                    POS_S_TextOut(strLine, 30, 3, 3, 0, 0);
                                }
                                else
                                {
                                    POS_S_TextOut("     " + strLine, 30, 2, 2, 0, 0);
                                }

                            }

                            POS_FeedLine();
                            POS_FeedLine();
                            continue;
                        }

                        int icomments = -1;
                        icomments = strLineBackup.IndexOf("Comment:");
                        if (icomments >= 0)
                        {
                            string strpre = "Comment:";
                            // Skips "Comment:" plus the one character after it, so "Comment: no
                            // onions" gives "no onions"; long digit runs are then masked, and an
                            // empty result prints nothing and feeds nothing.
                            strLine = strLineBackup.Substring(strpre.Length + 1);
                            strLine = removeCCNumber(strLine);
                            if (string.IsNullOrEmpty(strLine) == true)
                            {
                                continue;
                            }
                            POS_S_TextOut(" " + strLine, 10, 2, 2, 0, 0);
                            POS_FeedLine();
                            continue;
                        }

                        int iOrderNumber = -1;
                        // "Order #: 1234" prints the label at 1x1, then "1234" (after "#:" and one
                        // space) at 2x2; the value is kept for the order barcode.
                        iOrderNumber = strLine.IndexOf("Order #:");
                        if (iOrderNumber >= 0)
                        {
                            POS_S_TextOut("Order #:", 20, 1, 1, 0, 0);
                            strLine = strLineBackup.Substring(strLine.IndexOf("#:") + 3);
                            strOrderNumber = strLine;
                            POS_S_TextOut("    " + strLine, 30, 2, 2, 0, 0);
                            POS_FeedLine();
                            continue;
                        }

                        int iTicketNumber = -1;
                        // Same layout as the order number but at x 40, and the value is not kept
                        // for a barcode.
                        iTicketNumber = strLine.IndexOf("Ticket #:");
                        if (iTicketNumber >= 0)
                        {
                            POS_S_TextOut("Ticket #:", 20, 1, 1, 0, 0);
                            strLine = strLineBackup.Substring(strLine.IndexOf("#:") + 3);
                            POS_S_TextOut("    " + strLine, 40, 2, 2, 0, 0);
                            POS_FeedLine();
                            continue;
                        }

                        int iCouponNumber = -1;
                        // The coupon value keeps its leading space ("Coupon #: 77" gives " 77"),
                        // prints at 3x3 and is kept for the coupon barcode, where it is trimmed
                        // before parsing.
                        iOrderNumber = strLine.IndexOf("Coupon #:");
                        if (iOrderNumber >= 0)
                        {
                            POS_S_TextOut("Coupon #:", 20, 1, 1, 0, 0);
                            strLine = strLineBackup.Substring(strLine.IndexOf("#:") + 2);
                            strCouponNumber = strLine;
                            POS_S_TextOut("    " + strLine, 30, 3, 3, 0, 0);
                            POS_FeedLine();
                            continue;
                        }

                        int iIDNumber = -1;
                        // The ID keeps its leading space, prints at 2x2 behind six spaces and is
                        // kept for the customer barcode.
                        iIDNumber = strLine.IndexOf("ID #:");
                        if (iIDNumber >= 0)
                        {
                            POS_S_TextOut("ID #:", 20, 1, 1, 0, 0);
                            strLine = strLineBackup.Substring(strLine.IndexOf("#:") + 2);
                            strCustomerID = strLine;
                            POS_S_TextOut("      " + strLine, 30, 2, 2, 0, 0);
                            POS_FeedLine();
                            continue;
                        }


                        int icoupon = -1;
                        // On the first counted line "COUPON" is a 5x5 bold heading; on later lines
                        // each "COUPON" toggles a block whose lines print at 5x7 bold, while the
                        // marker lines themselves only feed.
                        icoupon = strLine.IndexOf("COUPON");
                        if (icoupon >= 0)
                        {
                            if (iLineCount == 0)
                            {
                                POS_S_TextOut(strLineBackup, 10, 5, 5, 0, POS_FONT_STYLE_BOLD);
                                POS_FeedLine();
                                continue;
                            }
                            else if(iLineCount >0)
                            {
                                if (bStartCouponLines == false)
                                {
                                    bStartCouponLines = true;
                                }
                                else
                                {
                                    bStartCouponLines = false;
                                }

                                POS_FeedLine();
                                continue;
                            }
                        }

                        // The first line of a reward file prints at 2x3 bold; iLineCount is raised
                        // here because the continue skips the increment at the bottom.
                        if (iLineCount == 0 &&strFile.ToLower().Contains("reward.txt"))
                        {
                            POS_S_TextOut(strLineBackup, 10, 2, 3, 0, POS_FONT_STYLE_BOLD);
                            POS_FeedLine();
                            iLineCount++;
                            continue;
                        }
                        int irewards = -1;
                        // The first later "REWARD" line opens a block and only feeds; the next one
                        // closes it and falls through, so the closing line itself is printed by
                        // the chain below.
                        irewards = strLine.IndexOf("REWARD");
                        if (irewards >= 0)
                        {
                            if (iLineCount > 0)
                            {
                                if (bStartRewardLines == false)
                                {
                                    bStartRewardLines = true;
                                    POS_FeedLine();
                                    continue;
                                }
                                else
                                {
                                    bStartRewardLines = false;
                                }
                            }
                        }

                        //Big Font Printing
                        POS_SetLineSpacing(0);
                        // Unmatched lines are printed at spacing 0 in this priority: comment-block
                        // lines, item-section or first counted lines, lines starting with seven to
                        // eleven dashes, coupon or reward block lines, phone, pickup and tip
                        // lines, and everything else at 1x1, x 10; one feed at the end closes
                        // each.
                        if (bStartCommentLines)
                        {
                            POS_S_TextOut(strLine, 10, 2, 2, 0, 0);
                        }
                        else if (bDataLine || iLineCount == 0)
                        {
                            if (Form1.m_iDebugMode>=2)Form1.vAddLogRecord("bStartBigFont printing:" + strLineBackup);
                            // Trims the line and strips one leading "--", so "--Extra rice" prints
                            // as "Extra rice"; later comma positions refer to this trimmed text.
                            strLineBackup = strLineBackup.Trim();
                            if (strLineBackup.IndexOf("--") == 0)
                            {
                                // remove the -- at begining of the line
                                strLineBackup = strLineBackup.Substring(2);
                            }

                            // Normal-font mobile and re-sent orders past the first counted line;
                            // "mobileorder11" and "mobileorder22" also contain "mobileorder1" and
                            // "mobileorder2", so they enter here and then take the foreign branch.
                            if (FormMainTab.m_iReceiptUseLargeFont == 0 && iLineCount != 0 &&
                                (strFile.ToLower().IndexOf("mobileorder1") >= 0 || strFile.ToLower().IndexOf("mobileorder2") >= 0 || strFile.ToLower().IndexOf("re-sendorder") >= 0))
                            {
                                string strRecepitOrderID = "";
                                string strRecepitOrderName = "";
                                int iOrderPos = strLineBackup.IndexOf(",");
                                if (strFile.ToLower().IndexOf("mobileorder11") >= 0 || strFile.ToLower().IndexOf("mobileorder22") >= 0)
                                {
                                    // foreign language line
                                    if (iOrderPos > 0 && (FormMainTab.m_iPrintForeignAnotherLine == 1))
                                    {
                                        string strItemPrint1 = strLineBackup.Substring(0, iOrderPos);
                                        POS_S_TextOut(strItemPrint1, 10, 2, 2, 0, 0);
                                        POS_FeedLine();
                                        string strItemPrint2 = strLineBackup.Substring(iOrderPos + 1);
                                        POS_S_TextOut(strItemPrint2, 10, 2, 2, 0, 0);
                                    }
                                    else
                                    {
                                        POS_S_TextOut(strLineBackup, 10, 2, 2, 0, POS_FONT_STYLE_BOLD);
                                    }

                                }
                                else // english line.
                                {
                                    // "101,Fried Rice" prints "101" in bold 2x2 at x 10 and "Fried
                                    // Rice" in 1x1 at x 320 on the same line.
                                    if (iOrderPos > 0)
                                    {
                                        strRecepitOrderID = strLineBackup.Substring(0, iOrderPos);
                                        POS_S_TextOut(strRecepitOrderID, 10, 2, 2, 0, POS_FONT_STYLE_BOLD);
                                        strRecepitOrderName = strLineBackup.Substring(iOrderPos + 1);
                                        POS_S_TextOut(strRecepitOrderName, 320, 1, 1, 0, 0);
                                    }
                                    else
                                    {
                                        POS_S_TextOut(strLineBackup, 10, 2, 2, 0, POS_FONT_STYLE_BOLD);
                                    }
                                }
                            }
                            else if (iLineCount != 0 &&
                                (strFile.ToLower().IndexOf("onlineorder1") >= 0 || strFile.ToLower().IndexOf("onlineorder2") >= 0 || strFile.ToLower().IndexOf("onlineorder3") >= 0))
                            {
                                // Numbered online order files print each line past the first in
                                // bold 2x2, with no splitting.
                                POS_S_TextOut(strLineBackup, 10, 2, 2, 0, POS_FONT_STYLE_BOLD);
                            }
                            else
                            {
                                int iPreOrderPos = strLineBackup.IndexOf(",");
                                // The split setting applies only when a comma sits after index 0;
                                // the first counted line prints whole at 1x2 instead.
                                if (iPreOrderPos > 0 && (FormMainTab.m_iPrintForeignAnotherLine == 1))
                                {
                                    if (iLineCount == 0)
                                    {
                                        POS_S_TextOut(strLineBackup, 10, 1, 2, 0, 0);
                                    }
                                    else
                                    {

                                        // Each '-' is replaced by a space of equal length, so the
                                        // comma index stays valid: "2--Rice,12.50" becomes "2
                                        // Rice,12.50", printing "2  Rice" in bold, then "  12.50",
                                        // then an extra feed.
                                        bool bIsItemWithPriceLine = IsItemLineWithPrice(strLineBackup);
                                        if (bIsItemWithPriceLine)
                                        {
                                            strLineBackup = strLineBackup.Replace('-', ' ');
                                        }
                                        string strItemPrint1 = strLineBackup.Substring(0, iPreOrderPos);
                                        POS_S_TextOut(strItemPrint1, 10, 2, 2, 0, POS_FONT_STYLE_BOLD);
                                        POS_FeedLine();
                                        string strItemPrint2 = "  " + strLineBackup.Substring(iPreOrderPos + 1);
                                        POS_S_TextOut(strItemPrint2, 10, 2, 2, 0, 0);

                                        if (bIsItemWithPriceLine)
                                        {
                                            POS_FeedLine();
                                        }
                                    }
                                }
                                else
                                {
                                    if (Form1.m_iDebugMode >= 2) Form1.vAddLogRecord("m_iPrintForeignAnotherLine" + strLineBackup);
                                    if (iLineCount == 0)
                                    {
                                        POS_S_TextOut(strLineBackup, 10, 1, 2, 0, 0);
                                    }
                                    else
                                    {
                                        String strItemName = "";
                                        String strItemOther = "";

                                        // With large font on, receipts and mobileorder3 files turn
                                        // the dashes of qty-prefixed lines into spaces, then print
                                        // the text before the comma in bold 2x2 at x 10 and the
                                        // rest in 2x1 at x 300 on the same line; a line with no
                                        // comma prints whole at 2x1.
                                        if (FormMainTab.m_iReceiptUseLargeFont == 1 &&
                                            (strFile.ToLower().IndexOf("receipt") >=0 || strFile.ToLower().IndexOf("mobileorder3") >= 0))
                                        {
                                            // first -- is the qty
                                            bool bIsItemWithPriceLine2 = false;
                                            int iQtyPos = strLineBackup.IndexOf("--");
                                            if (iQtyPos > 0)
                                            {
                                                String strTemp = strLineBackup.Substring(0, iQtyPos);
                                                int tempqty = 0;
                                                if (int.TryParse(strTemp, out tempqty))
                                                {
                                                    bIsItemWithPriceLine2 = true;
                                                    strLineBackup = strLineBackup.Replace('-', ' ');
                                                }
                                            }
                                            iPreOrderPos = strLineBackup.IndexOf(",");
                                            if (iPreOrderPos > 0)
                                            {
                                                strItemName = strLineBackup.Substring(0, iPreOrderPos);
                                                POS_S_TextOut(strItemName, 10, 2, 2, 0, POS_FONT_STYLE_BOLD);
                                                strItemOther = strLineBackup.Substring(iPreOrderPos + 1);
                                                POS_S_TextOut(strItemOther, 300, 2, 1, 0, 0);
                                                POS_FeedLine();
                                            }
                                            else
                                            {
                                                POS_S_TextOut(strLineBackup, 10, 2, 1, 0, 0);
                                            }
                                        }
                                        else if (strFile.ToLower().IndexOf("order.txt") >= 0 || strFile.ToLower().IndexOf("mobileorder1.txt") >= 0)
                                        {
                                            POS_S_TextOut(strLineBackup, 10, 2, 2, 0, 0);
                                        }
                                        else
                                        {
                                            if (Form1.m_iDebugMode >= 2) Form1.vAddLogRecord("m_iReceiptUseLargeFont" + strLineBackup);
                                            // Large font with an item printer splits at the comma
                                            // into a bold 2x2 name and a 1x1 remainder at x 320;
                                            // large font without an item printer prints the whole
                                            // line at 2x1.
                                            if (FormMainTab.m_iReceiptUseLargeFont == 1)
                                            {
                                                if (FormMainTab.m_bUseItemPrinter)
                                                {
                                                    iPreOrderPos = strLineBackup.IndexOf(",");
                                                    if (iPreOrderPos > 0)
                                                    {
                                                        strItemName = strLineBackup.Substring(0, iPreOrderPos);
                                                        POS_S_TextOut(strItemName, 10, 2, 2, 0, POS_FONT_STYLE_BOLD);
                                                        strItemOther = strLineBackup.Substring(iPreOrderPos + 1);
                                                        POS_S_TextOut(strItemOther, 320, 1, 1, 0, 0);
                                                    }
                                                    else
                                                    {
                                                        POS_S_TextOut(strLineBackup, 10, 2, 2, 0, POS_FONT_STYLE_BOLD);
                                                    }
                                                }
                                                else
                                                {
                                                    POS_S_TextOut(strLineBackup, 10, 2, 1, 0, 0);
                                                }
                                            }
                                            else if (FormMainTab.m_bUseItemPrinter)
                                            {
                                                iPreOrderPos = strLineBackup.IndexOf(",");
                                                String strItemName2="";
                                                String strItemOther2="";
                                                // For the foreign printer with only-foreign on, the
                                                // text before the comma prints alone in bold 2x2;
                                                // the remainder is added at x 350 only when the
                                                // printer format is 2, so format 0 shows just the
                                                // first part.
                                                if(bUseForegingPrinter)
                                                {
                                                    if(iPreOrderPos>0 && FormMainTab.m_iOnlyPrintForeignForKitchen==1)
                                                    {
                                                        strItemName2 = strLineBackup.Substring(0, iPreOrderPos);
                                                        strItemOther2 = strLineBackup.Substring(iPreOrderPos + 1);
                                                    }
                                                    else
                                                    {
                                                        strItemName2 = strLineBackup;
                                                    }
                                                    POS_S_TextOut(strItemName2, 10, 2, 2, 0, POS_FONT_STYLE_BOLD);

                                                    if (!string.IsNullOrEmpty(strItemOther2) && iOriginalPrintFormat==2)
                                                    {
                                                        POS_S_TextOut(strItemOther2, 350, 1, 1, 0, 0);
                                                    }
                                                }
                                                else
                                                {
                                                    // On a non-foreign item printer, qty-prefixed lines
                                                    // such as "2--Rice" print bold at 1x2 and other
                                                    // lines plain at 1x2.
                                                    bool bIsItemWithPriceLine3 = false;
                                                    int iQtyPos = strLineBackup.IndexOf("--");
                                                    if (iQtyPos > 0)
                                                    {
                                                        String strTemp = strLineBackup.Substring(0, iQtyPos);
                                                        int tempqty = 0;
                                                        if (int.TryParse(strTemp, out tempqty))
                                                        {
                                                            bIsItemWithPriceLine3 = true;
                                                        }
                                                    }
                                                    if (bIsItemWithPriceLine3)
                                                    {
                                                        POS_S_TextOut(strLineBackup, 10, 1, 2, 0, POS_FONT_STYLE_BOLD);
                                                    }
                                                    else
                                                    {
                                                        POS_S_TextOut(strLineBackup, 10, 1, 2, 0, 0);
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                // Without large font or an item printer, item lines
                                                // print whole at 1x2.
                                                POS_S_TextOut(strLineBackup, 10, 1, 2, 0, 0);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        else if (bStartDataLine == true && bStartTotalLine == false && !(strLineBackup.StartsWith("------------")))
                        {
                            if (Form1.m_iDebugMode >= 2) Form1.vAddLogRecord("bStartItemLine printing:" + strLineBackup);

                            int iPreOrderPos = strLineBackup.IndexOf(",");
                            // Same comma split as data lines: with the setting on, both parts
                            // print at 2x2 on separate lines.
                            if (iPreOrderPos > 0 && (FormMainTab.m_iPrintForeignAnotherLine == 1))
                            {
                                if (Form1.m_iDebugMode >= 2) Form1.vAddLogRecord("m_iPrintForeignAnotherLine printing:" + strLineBackup);
                                String strItemPrint1 = strLineBackup.Substring(0, iPreOrderPos);
                                POS_S_TextOut(strItemPrint1, 10, 2, 2, 0, 0);
                                POS_FeedLine();
                                String strItemPrint2 = strLineBackup.Substring(iPreOrderPos + 1);
                                POS_S_TextOut(strItemPrint2, 10, 2, 2, 0, 0);
                            }
                            else
                            {
                                if (Form1.m_iDebugMode >= 2) Form1.vAddLogRecord("m_iReceiptUseLargeFont printing:" + strLineBackup);
                                // With large font, the text before the comma prints in bold 2x2
                                // and the rest in 1x1 at x 320, with an extra feed; otherwise the
                                // line prints whole at 1x2.
                                if (FormMainTab.m_iReceiptUseLargeFont == 1)
                                {
                                    String strItemName = "";
                                    String strItemOther = "";
                                    iPreOrderPos = strLineBackup.IndexOf(",");
                                    if (iPreOrderPos > 0)
                                    {

                                        strItemName = strLineBackup.Substring(0, iPreOrderPos);
                                        POS_S_TextOut(strItemName, 10, 2, 2, 0, POS_FONT_STYLE_BOLD);
                                        strItemOther = strLineBackup.Substring(iPreOrderPos + 1);
                                        POS_S_TextOut(strItemOther, 320, 1, 1, 0, 0);
                                        POS_FeedLine();
                                    }
                                    else
                                    {
                                        POS_S_TextOut(strLineBackup, 10, 2, 2, 0, POS_FONT_STYLE_BOLD);
                                    }
                                }
                                else
                                {
                                    POS_S_TextOut(strLineBackup, 10, 1, 2, 0, 0);

                                }
                            }
                        }
                        else if (bStartCouponLines || bStartRewardLines)
                        {
                            // Coupon block lines print at 5x7 bold and reward block lines at 3x6
                            // bold.
                            if (bStartCouponLines)
                            {
                                POS_S_TextOut(strLineBackup, 10, 5, 7, 0, POS_FONT_STYLE_BOLD);
                            }
                            else if (bStartRewardLines)
                            {
                                POS_S_TextOut(strLineBackup, 10, 3, 6, 0, POS_FONT_STYLE_BOLD);

                            }
                        }
                        else if (strLineBackup.ToLower().Contains("phone") || strLineBackup.ToLower().Contains("pickup time") || strLineBackup.ToLower().Contains("pickup") || strLineBackup.ToLower().Contains("+tip"))
                        {
                            POS_S_TextOut(strLineBackup, 10, 2, 2, 0, POS_FONT_STYLE_BOLD);
                        }
                        else
                        {
                            POS_S_TextOut(strLineBackup, 10, 1, 1, 0, 0);
                        }
                        POS_FeedLine();
                    }
                    else if (strFile.ToLower().Contains("ccslip"))
                    {
                        int ibase = -1;
                        ibase = strLineBackup.IndexOf("Base:");
                        if (strLineBackup.IndexOf("Base:") >= 0 || strLineBackup.IndexOf("Tip") >= 0 || strLineBackup.IndexOf("Total:") >= 0)
                        {
                            POS_S_TextOut(strLineBackup, 10, 2, 2, 0, 0);
                            POS_FeedLine();
                            continue;
                        }
                        POS_SetLineSpacing(0);
                        POS_S_TextOut(strLineBackup, 20, 1, 1, 0, 0);
                        POS_FeedLine();
                    }
                    else
                    {
                        // Other report files print every line at 1x1, x 20, with spacing 0.
                        POS_SetLineSpacing(0);
                        POS_S_TextOut(strLineBackup, 20, 1, 1, 0, 0);
                        POS_FeedLine();
                    }

                    iLineCount++;
                }

                file.Close();

                // strFileOnly keeps the leading backslash, so "C:\Data\order.txt" gives
                // "\order.txt"; a path with no backslash, or one only at index 0, stays whole.
                int iPosCheck = strFile.LastIndexOf("\\");
                string strFileOnly = strFile;
                if (iPosCheck > 0)
                {
                    strFileOnly = strFile.Substring(iPosCheck); //order.txt
                }

                if (strOrderNumber != "")
                {
                    // An order barcode prints when the file name lacks "order", or when the caller
                    // asked for barcodes; mobileorder1 files never get one.
                    if ((strFileOnly.ToLower().IndexOf("order") < 0) || ((strFileOnly.ToLower().IndexOf("order") >= 0) && bPrintBarcode))
                    {
                        if (strFileOnly.ToLower().IndexOf("mobileorder1") < 0)
                        {
                            strOrderNumber = strOrderNumber.Trim();
                            // " 42" is trimmed, parsed and padded to eight digits, giving
                            // "{A#00000042" with length 11; a non-numeric number throws, so the
                            // catch returns false and the later barcodes, feeds, cut and
                            // POS_EndDoc are not sent.
                            int number = int.Parse(strOrderNumber);
                            strOrderNumber = String.Format("{0:00000000}", number);
                            strOrderNumber = "{A#" + strOrderNumber;
                            POS_S_SetBarcode(strOrderNumber, 50, POS_BARCODE_TYPE_CODE128, 2, 100, 0, POS_HRI_POSITION_BOTH, strOrderNumber.Length);
                            POS_FeedLine();
                        }
                    }
                }

                // The coupon number goes through the same trim, parse and eight-digit padding,
                // with "{A$" in front, e.g. " 77" gives "{A$00000077".
                if (strCouponNumber != "")
                {
                    strCouponNumber = strCouponNumber.Trim();
                    int number = int.Parse(strCouponNumber);
                    string sn = String.Format("{0:00000000}", number);
                    sn = "{A$" + sn;
                    POS_S_SetBarcode(sn, 50, POS_BARCODE_TYPE_CODE128, 2, 100, 0, POS_HRI_POSITION_BOTH, sn.Length);
                    POS_FeedLine();
                }
                // The customer ID is trimmed and prefixed with "{A" but neither parsed nor padded,
                // so any text is accepted.
                if (strCustomerID != "")
                {
                    strCustomerID = strCustomerID.Trim();
                    strCustomerID = "{A" + strCustomerID;
                    POS_S_SetBarcode(strCustomerID, 50, POS_BARCODE_TYPE_CODE128, 2, 100, 0, POS_HRI_POSITION_BOTH, strCustomerID.Length);
                    POS_FeedLine();
                }

                // mobileorder1 files end with the stored "Order For" value at 3x3 and a "<-Kitchen
                // Copy->" line.
                if (strFileOnly.ToLower().IndexOf("mobileorder1") >= 0)
                {
                    POS_S_TextOut(strForKitchenCopyYet, 30, 3, 3, 0, 0);
                    POS_FeedLine();

                    POS_S_TextOut("<-Kitchen Copy->", 30, 2, 2, 0, 0);
                    POS_FeedLine();
                }
                // Foreign-printer kitchen copies end with the stored "Order For" value at 3x3, the
                // kitchen-copy line and extra feeds around both.
                if (FormMainTab.m_bUseItemPrinter && bUseForegingPrinter)
                {
                    POS_FeedLine();
                    POS_S_TextOut(strOrderFor, 30, 3, 3, 0, 0);
                    POS_FeedLine();
                    POS_FeedLine();
                    POS_FeedLine();
                    POS_S_TextOut("<-Kitchen Copy->", 30, 2, 2, 0, 0);
                    POS_FeedLine();
                    POS_FeedLine();
                    POS_FeedLine();
                    POS_FeedLine();
                }

                // With the default 2 the loop feeds three times; a mobileorder1 ticket with fewer
                // than 10 counted lines gets 5, so six feeds before the cut.
                int iEmptyLineCount = m_iEmptyLineCountAfterPrint;
                if (strFileOnly.ToLower().IndexOf("mobileorder1") >= 0 && iTotalQty <10)
                {
                    iEmptyLineCount = iEmptyLineCount + 3;
                }
                for (int i = 0; i <= iEmptyLineCount; i++)
                {
                    POS_FeedLine();
                }
                POS_CutPaper(POS_CUT_MODE_FULL, 0);
                POS_EndDoc();

            }
            catch (Exception ex)
            {
                // Any exception, including the parse and Substring failures above, is logged and
                // turned into false; the exit line below is logged in both cases.
                Form1.vAddLogRecord("PrintReceiptInStandardMode80 exception" + ex.ToString());
                ret = false;
            }

            Form1.vAddLogRecord("PrintReceiptInStandardMode80 exit");
            return ret;
        }

        /// <summary>
        /// Masks long digit runs in a comment line. A digit starts a run only when more than 14
        /// characters remain from it. If the next 12 positions are all digits, all 12
        /// characters of the window become "x". For
        /// "1234567890123456" this gives "xxxxxxxxxxxx3456": the window covers indexes 0 to 11, and
        /// the last 4 digits are copied one at a time afterwards. If fewer than 12 of those
        /// positions are digits, the 12 characters are copied unchanged. Either way the loop then
        /// resumes after the 12-character window.
        /// </summary>
        public static string removeCCNumber(string strTemp)
        {
            string strReturn = "";
            try
            {
                // A null input throws here, and the empty catch then makes the method return the
                // empty string.
                char[] ccnumber = strTemp.ToCharArray();

                for (int i = 0; i < ccnumber.Length; i++)
                {
                    if (Char.IsDigit(ccnumber[i]))
                    {
                        // Requiring more than 14 remaining characters keeps j within the array,
                        // since i + 12 is then at most Length - 3; digit runs nearer the end are
                        // copied unchanged.
                        if ((ccnumber.Length - i) > 14)
                        {
                            int digitnumber = 0;
                            // Only positions i+1 to i+12 are tested, so masking needs 13 digits in
                            // a row starting at i; the digit at i+12 is not masked here and is
                            // handled on the next pass.
                            for (int j = i + 1; j <= i + 12; j++)
                            {
                                if (Char.IsDigit(ccnumber[j]))
                                {
                                    digitnumber++;
                                }
                            }
                            if (digitnumber >= 12)
                            {
                                strReturn = strReturn + "xxxxxxxxxxxx";
                            }
                            else
                            {
                                for (int j = i; j <= i + 11; j++)
                                {
                                    strReturn = strReturn + ccnumber[j].ToString();
                                }
                            }

                            // Together with the loop's own increment this moves i to the first
                            // position after the 12-character window.
                            i = i + 11;
                            continue;
                        }
                    }
                    strReturn = strReturn + ccnumber[i].ToString();

                }
            }
            catch (Exception ex)
            {
            }

            return strReturn;
        }

        /// <summary>
        ///Name:    PrintOrderInStandardMode80
        ///Input：  strFile
        ///Function:Call the DLL function to print an order file in standard mode, 80mm
        /// </summary>
        public static bool PrintOrderInStandardMode80(string strFile)
        {
            bool ret = true;
            try
            {
                // Same setup order as the other print methods, without the pause; a failed motion
                // unit returns false before the file is read.
                POS_StartDoc();
                int iRet = POS_SetMotionUnit(180, 180);
                if (POS_SUCCESS != iRet)
                {
                    return false;
                }

                POS_SetMode(POS_PRINT_MODE_STANDARD);
                POS_SetLineSpacing(100);
                POS_SetRightSpacing(0);

                System.IO.StreamReader file = new System.IO.StreamReader(strFile, Encoding.UTF8);
                string strLine = "";
                bool bDataLine = false;
                bool bStartDataLine = false;
                bool bStartTotalLine = false;
                string strLineBackup = "";

                while (strLine != null)
                {
                    bDataLine = false;
                    strLine = file.ReadLine();
                    strLineBackup = strLine;
                    if (strLine == null)
                    {
                        break;
                    }

                    int istartdataline = -1;
                    // A "========" line opens the item section; the separator line itself is never
                    // printed as an item line.
                    istartdataline = strLine.IndexOf("========");
                    if (istartdataline >= 0)
                    {
                        bStartDataLine = true;
                    }

                    int istarttotalline = -1;
                    // Any line containing seven dashes sets bStartTotalLine, but the item test
                    // below checks only whether the current line holds a separator, so lines after
                    // the total separator are still printed as item lines.
                    istarttotalline = strLine.IndexOf("-------");
                    if (istarttotalline >= 0)
                    {
                        bStartTotalLine = true;
                    }

                    if ((bStartDataLine == true) && (istartdataline < 0)
                        && (istarttotalline < 0))
                    {
                        bDataLine = true;
                    }

                    int istartcomment = -1;
                    int icutpoint = -1;
                    // The line is split at the first single '-', so "<QTY>2-Soup" prints "2" at
                    // 2x2, x 30 and "-Soup" at 1x2, x 20; a line with no '-' makes Substring throw
                    // and the method return false.
                    istartcomment = strLine.IndexOf("<QTY>");
                    if (istartcomment >= 0)
                    {
                        strLine = strLine.Substring(strLine.IndexOf("<QTY>") + 5);
                        icutpoint = strLine.IndexOf("-");
                        string strQty = strLine.Substring(0, icutpoint);
                        string strName = strLine.Substring(icutpoint);
                        POS_S_TextOut(strQty, 30, 2, 2, 0, 0);
                        POS_S_TextOut(strName, 20, 1, 2, 0, 0);
                        POS_FeedLine();
                    }
                    else
                    {
                        int icomment = -1;
                        icomment = strLine.IndexOf("<COMMENT>");
                        // The comment text after the marker prints at 2x2, x 30, one feed.
                        if (icomment >= 0)
                        {
                            strLine = strLine.Substring(strLine.IndexOf("<COMMENT>") + 9);
                            POS_S_TextOut(strLine, 30, 2, 2, 0, 0);
                            POS_FeedLine();
                        }
                        else
                        {
                            //Big Font Printing
                            POS_SetLineSpacing(0);
                            // Item lines print at 1x2 from x 25, all others at 1x1 from x 20, each
                            // with spacing 0 and one feed.
                            if (bDataLine)
                            {
                                POS_S_TextOut(strLineBackup, 25, 1, 2, 0, 0);
                            }
                            else
                            {
                                POS_S_TextOut(strLineBackup, 20, 1, 1, 0, 0);
                            }
                            POS_FeedLine();
                        }
                    }
                }
                file.Close();

                // Feeds m_iEmptyLineCountAfterPrint plus one times, with no extra feeds for short
                // orders, then cuts and ends the document.
                for (int i = 0; i <= m_iEmptyLineCountAfterPrint; i++)
                {
                    POS_FeedLine();
                }
                POS_CutPaper(POS_CUT_MODE_FULL, 0);
                POS_EndDoc();

            }
            catch (Exception ex)
            {
                // Any exception ends the print with false and nothing is logged.
                ret = false;
            }

            return ret;
        
        }
    }
}
