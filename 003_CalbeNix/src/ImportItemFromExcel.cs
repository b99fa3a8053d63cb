/*
 * Copies items from the Item worksheet of an Excel workbook into the Items table of an Access
 * database. RunSample4 reads the sheet rows in order through a Jet OLE DB reader and converts the
 * price, category ID, spicy flag and item code to numbers. It then hands each row to InsertRecord,
 * which opens its own connection, fills the remaining Items columns with fixed defaults and
 * inserts one record. InsertRecord reports failure as false, so the loop logs that row and goes
 * on. Any exception in RunSample4 itself ends the whole import, and the count of successful
 * inserts is printed at the end.
 */
using System;
using System.Linq;
using System.Data;
using System.Data.OleDb;


namespace CalbeNix
{
    public class ImportItemFromExcel
    {
        public static string RunSample4(System.IO.DirectoryInfo outputDir)
        {
            // The query below names the worksheet called Item, and this same string opens both
            // connections.
            string strExcelFileName = @"Provider=Microsoft.Jet.OLEDB.4.0;Jet OLEDB:Database Password=<db-password>;Data Source=E:\BrateLio\BrateLioMenu3.xls; Excel 8.0; HDR=Yes;";
            OleDbConnection rConn = new OleDbConnection(strExcelFileName);
            rConn.Open();
            string sQuery = "select * from [Item$]";
            OleDbCommand ExcelCommand = new OleDbCommand(sQuery, rConn);
            OleDbConnection myConnection = new OleDbConnection(strExcelFileName);
            int iTotalInsert = 0;
            try
            {
                // Rows are read through myConnection. A failed open, or any exception while
                // reading, jumps to the catch and skips the remaining rows.
                myConnection.Open();
                OleDbCommand myCommand = new OleDbCommand(sQuery, myConnection);
                OleDbDataReader myReader = myCommand.ExecuteReader();

                int iNumber = 0;
                while (myReader.Read())
                {
                    // Columns are taken by position, so the sheet must keep this order: title,
                    // item name, short name, description, price, category ID, image path, spicy
                    // flag and item code.
                    string sTitle = myReader.GetValue(0).ToString();
                    string sItemName = myReader.GetValue(1).ToString();
                    string sShortName = myReader.GetValue(2).ToString();
                    string sDescription = myReader.GetValue(3).ToString();
                    // float.Parse throws on an empty or non-numeric price, and the int.Parse calls
                    // below do the same for category ID and item code. Either one ends the whole
                    // loop through the outer catch, but rows already inserted stay in the
                    // database.
                    float fPrice = float.Parse(myReader.GetValue(4).ToString());
                    string sCategoryID = myReader.GetValue(5).ToString();
                    string sImagePath = myReader.GetValue(6).ToString();
                    string sSpicy = myReader.GetValue(7).ToString();
                    string sItemCode = myReader.GetValue(8).ToString();


                    // Only the text yes, in any letter case, counts as spicy: YES gives 1, while
                    // no, an empty cell or yes with a trailing space gives 0.
                    if (sSpicy.ToLower() == "yes")
                    {
                        sSpicy = "1";
                    }
                    else
                    {
                        sSpicy = "0";
                    }
                    if (iNumber >= 0)
                    {
                        // The parsed spicy flag is passed as Spicy, the title as ItemCode
                        // and the item code as OrderingNum; HasSideItem is 0.
                        Boolean bReturn = InsertRecord(sItemName, sShortName, sDescription, int.Parse(sCategoryID), 1, fPrice, sImagePath, 0, sTitle, int.Parse(sItemCode), int.Parse(sSpicy));
                        // Only inserts that InsertRecord reports as successful are counted.
                        if (bReturn)
                        {
                            iTotalInsert++;
                        }
                        else
                        {
                            // A failed insert is only logged, and the loop moves on to the next
                            // row.
                            System.Console.WriteLine("failed: " + sItemName);
                        }
                    }


                    iNumber++;
                }
                // The reader, command and connection are closed here only when the loop finishes
                // without an exception.
                myReader.Close();
                myCommand.Dispose();
                myConnection.Close();
                
            }
            catch (Exception s1)
            {
                // The same message is printed for every exception, including a parse failure
                // partway through the import.
                System.Console.WriteLine("Can not open connection ! ");
            }
            // This is printed on both paths, so after an exception it shows how many rows were
            // inserted before the failure.
            System.Console.WriteLine("Total Insert:  " + iTotalInsert.ToString());
            // The result is always an empty string, and progress is reported only on the console.
            return "";
        }

       

        //=================================================================
        public static Boolean InsertRecord(string ItemName,string ShortName,string Desc, int CategoryID, int Status, float Price,
            string ImagePath, int HasSideItem, string ItemCode, int OrderingNum, int Spicy)
        {
            // bSucceed stays true unless something inside the try throws, such as a failed open, a
            // null Desc or a rejected insert. In that case the caller gets false and the exception
            // text goes to the console.
            Boolean bSucceed = true;
            try
            {
                // Each call opens a fresh connection to the Access database for its single insert.
                string cstr = @"Provider=Microsoft.Jet.OLEDB.4.0;Jet OLEDB:Database Password=<db-password>;Data Source=E:\BrateLio\OrderDB6.mdb";
                OleDbConnection myConn2 = new OleDbConnection(cstr);
                myConn2.Open();
                string sItemName = ItemName;
                // The foreign name is stored as a copy of the item name.
                string sForeignName = ItemName ;
                int iSpicy = Spicy;
                string sDescription = "";
                // An empty description is stored as Not Available. A null Desc throws here and is
                // reported as a failed insert.
                if (Desc.Length == 0)
                {
                    sDescription = "Not Available";
                }
                else
                {
                    sDescription = Desc;
                }
                string sShortName = ShortName;
                string sImagePath = ImagePath;
                // The columns from here on get fixed defaults: taxable, no colours, printer,
                // combination or ingredient lists, and a side-order list of 1.
                int iNonTaxable = 0;
                string sItemFontColor = "";
                string sItemBackgroundColor = "";
                string sItemPrinterID = "";
                string sCombItemIDlist = "";
                int iItemHasSideOrder = HasSideItem;
                string sSideOrderItemsIDList = "1";
                string sIngridentIDList = "";
                // Jet OLE DB binds ? placeholders by position and ignores parameter names, so the
                // AddWithValue calls below must follow this column list exactly. Adding a column
                // means adding its parameter at the same place.
                string mySQL2 = "INSERT INTO  Items (ItemName,ForeignName, CategoryID,Spicy,UnitPrice,Status,Description, ShortName,ImageFile, NonTaxable, OrderingNum,ItemFontColor, ItemBackgroundColor, ItemPrinterID, CombItemIDlist, ItemHasSideOrder, SideOrderItemsIDList, IngridentIDList, ItemCode) values (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)";
                OleDbCommand myCommand2 = new OleDbCommand(mySQL2, myConn2);
                // Null strings are sent as empty text, so every placeholder gets a value.
                myCommand2.Parameters.AddWithValue("@ItemName", sItemName ?? "");
                myCommand2.Parameters.AddWithValue("@ForeignName", sForeignName ?? "");
                myCommand2.Parameters.AddWithValue("@CategoryID", CategoryID);
                myCommand2.Parameters.AddWithValue("@Spicy", iSpicy);
                // Price is written as the float parsed from the sheet.
                myCommand2.Parameters.AddWithValue("@UnitPrice", Price);
                myCommand2.Parameters.AddWithValue("@Status", Status);
                myCommand2.Parameters.AddWithValue("@Description", sDescription);
                myCommand2.Parameters.AddWithValue("@ShortName", sShortName ?? "");
                myCommand2.Parameters.AddWithValue("@ImageFile", sImagePath ?? "");
                myCommand2.Parameters.AddWithValue("@NonTaxable", iNonTaxable);
                myCommand2.Parameters.AddWithValue("@OrderingNum", OrderingNum);
                myCommand2.Parameters.AddWithValue("@ItemFontColor", sItemFontColor);
                myCommand2.Parameters.AddWithValue("@ItemBackgroundColor", sItemBackgroundColor);
                myCommand2.Parameters.AddWithValue("@ItemPrinterID", sItemPrinterID);
                myCommand2.Parameters.AddWithValue("@CombItemIDlist", sCombItemIDlist);
                myCommand2.Parameters.AddWithValue("@ItemHasSideOrder", iItemHasSideOrder);
                myCommand2.Parameters.AddWithValue("@SideOrderItemsIDList", sSideOrderItemsIDList);
                myCommand2.Parameters.AddWithValue("@IngridentIDList", sIngridentIDList);
                // ItemCode is last, matching the last column in the list; here it receives the
                // sheet's title column.
                myCommand2.Parameters.AddWithValue("@ItemCode", ItemCode ?? "");
                myCommand2.ExecuteNonQuery();
                myConn2.Close();
            }
            catch (Exception s)
            {
                bSucceed = false;
                System.Console.WriteLine("insert failed" + s.ToString());
            }
            return bSucceed;
        }
    }
}
