/*
 * Tests the database tools of the settings window (CalbeNix.Form1) on files each test makes
 * itself. The inputs are plain text and CSV files in the app directory, workbooks built with
 * EPPlus, and empty order databases created from the shipped schema script. A test fills text
 * boxes through Ctl and presses a button through Click, which returns the messages the window
 * showed; exceptions a button lets through reach the test. Results are read back with TestData.Sql
 * (rows joined by newline, columns by "|"), from CSV lines, or with SheetRows. A few tests run
 * private methods directly through Ui.Call, on a form or on the MenuExcel type found in the form's
 * assembly.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using EzOrder;
using OfficeOpenXml;
using Xunit;
using static Tests.EzOrderToolUi;

namespace Tests
{
    /// <summary>
    /// The database tools of EzOrderTool's settings window (Zip Code and Database pages), each run
    /// from its button on files the test makes, the result read back from the database, CSV or
    /// workbook.
    /// </summary>
    public class EzOrderToolDbTests
    {
        /// <summary>
        /// The Database folder holds the OrderDB_default.mdb template, exported workbooks and the
        /// translation workbook.
        /// </summary>
        private static readonly string DbFolder = Path.Combine(TestData.AppDir, "Database");
        /// <summary>
        /// The tool's data folder, two levels above the app directory; it keeps the original
        /// translation workbook that is copied back after the caption test.
        /// </summary>
        private static readonly string ToolDataDir = Path.GetFullPath(Path.Combine(TestData.AppDir, "..", "..", "003_CalbeNix", "data"));
        /// <summary>
        /// MenuExcel is fetched by name from the form's assembly so Ui.Call can run
        /// RunImportFromExcel on it without a window.
        /// </summary>
        private static readonly Type MenuExcel = typeof(CalbeNix.Form1).Assembly.GetType("CalbeNix.MenuExcel");

        /// <summary>A new order database with the shipped schema and no rows.</summary>
        private static string EmptyOrderDB(string strFile)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(strFile));
            // The old file is removed first so the schema script builds a database with no
            // leftover rows.
            File.Delete(strFile);
            TestData.Sql(strFile, File.ReadAllText(Path.Combine(TestData.DataDir, "OrderDB.sql")));
            return strFile;
        }

        private static string TextFile(string strName, params string[] lines)
        {
            // Files land in the app directory, where the CSV load looks for Category.csv and
            // Item.csv by name.
            string strFile = Path.Combine(TestData.AppDir, strName);
            File.WriteAllLines(strFile, lines);
            return strFile;
        }

        /// <summary>A workbook with one sheet per array, rows of cells.</summary>
        private static string Workbook(string strFile, params string[][][] sheets)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(strFile));
            File.Delete(strFile);
            using (ExcelPackage package = new ExcelPackage(new FileInfo(strFile)))
            {
                for (int s = 0; s < sheets.Length; s++)
                {
                    // Sheets are added as Sheet1, Sheet2 and so on in array order; the tests pass
                    // groups, categories and items in that order.
                    ExcelWorksheet sheet = package.Workbook.Worksheets.Add("Sheet" + (s + 1));
                    for (int r = 0; r < sheets[s].Length; r++)
                        for (int c = 0; c < sheets[s][r].Length; c++)
                            if (!string.IsNullOrEmpty(sheets[s][r][c]))
                                sheet.Cells[r + 1, c + 1].Value = sheets[s][r][c];
                }
                package.Save();
            }
            return strFile;
        }

        /// <summary>A sheet's used rows, cells joined by "|".</summary>
        private static string[] SheetRows(string strFile, int iSheet)
        {
            using (ExcelPackage package = new ExcelPackage(new FileInfo(strFile)))
            {
                // The tests pass 1 for the first sheet.
                ExcelWorksheet sheet = package.Workbook.Worksheets[iSheet];
                // A sheet with no used cells has no Dimension and gives no rows.
                if (sheet.Dimension == null)
                    return new string[0];
                // Every row and column up to the used range is read, so blank cells appear as
                // empty text between pipes; Convert.ToString turns a null value into "".
                return Enumerable.Range(1, sheet.Dimension.End.Row)
                    .Select(r => string.Join("|", Enumerable.Range(1, sheet.Dimension.End.Column).Select(c => Convert.ToString(sheet.Cells[r, c].Value))))
                    .ToArray();
            }
        }

        [Fact]
        public void LoadStreetsPutsEachLineUnderTheZipCodeTitleCased()
        {
            TestData.Reset();
            // Leading spaces, a blank line and mixed case: the expected rows are trimmed and
            // title-cased, and the blank line adds no row.
            string strStreets = TextFile("streets.txt", "  MAPLE AVENUE", "", "elm street");
            using (CalbeNix.Form1 form = Open())
            {
                // A missing address database comes back as a shown message, not as an exception.
                Ctl<TextBox>(form, "textBoxZipCodeAddressDB").Text = Path.Combine(TestData.AppDir, "NoSuchAddressDB.mdb");
                Ctl<TextBox>(form, "textBoxPreloadAddressFile").Text = strStreets;
                Ctl<TextBox>(form, "textBoxLoadZipCode").Text = "11111";
                Assert.Equal(new[] { "Database error: Could not find file '" + Path.Combine(TestData.AppDir, "NoSuchAddressDB.mdb") + "'." }, Click(form, "buttonLoad"));

                Ctl<TextBox>(form, "textBoxZipCodeAddressDB").Text = TestData.AddressDB;
                Assert.Empty(Click(form, "buttonLoad"));
                Assert.Equal("Loading to database done.", Ctl<TextBox>(form, "textBoxZipAddressMsg").Text);
            }
            Assert.Equal("11111|Maple Avenue\n11111|Elm Street", TestData.Sql(TestData.AddressDB, "SELECT ZipCode, Street FROM Street WHERE ZipCode = '11111' ORDER BY ID;"));
        }

        [Fact]
        public void LoadCustomersTakesRowsWithATenDigitPhone()
        {
            TestData.Reset();
            using (CalbeNix.Form1 form = Open())
            {
                Ctl<TextBox>(form, "textBoxZipCodeAddressDB").Text = TestData.AddressDB;
                Ctl<TextBox>(form, "textBoxPreloadAddressFile").Text = Path.Combine(TestData.AppDir, "NoSuchCustomers.txt");
                // A missing customer file is not caught: FileNotFoundException leaves the click.
                Exception ex = Assert.Throws<FileNotFoundException>(() => Click(form, "buttonLoadToCustDB"));
                Assert.Contains("NoSuchCustomers.txt", ex.Message);

                // The first line is a header. Ann's quoted address holds ";" and ",". Bob's phone
                // has nine digits, and a blank line comes before Cy.
                Ctl<TextBox>(form, "textBoxPreloadAddressFile").Text = TextFile("customers.txt",
                    "Address\tName\tCity\tPhone",
                    "\"12 Main St;Apt 3,Bldg B\"\tAnn\tTown\t2125550101",
                    "7 Oak Ave\tBob\tTown\t212555010",
                    "",
                    "9 Elm St\tCy\tTown\t2125550103");
                Assert.Empty(Click(form, "buttonLoadToCustDB"));
                // The total of 3 counts the three data lines, Bob's included, although only two
                // rows are stored.
                Assert.Equal("Loading to customer database done, total line=3", Ctl<TextBox>(form, "textBoxZipAddressMsg").Text);
            }
            // The address splits at ";" into Address and AptBldgNum, with the quotes dropped and
            // the comma in the apartment part turned into "-". The phone fills UserName, PWD and
            // Phone, and State is NY.
            Assert.Equal("2125550101|2125550101|12 Main St|Apt 3-Bldg B|NY|2125550101|\n2125550103|2125550103|9 Elm St||NY|2125550103|",
                TestData.Sql(TestData.AddressDB, "SELECT UserName, PWD, Address, AptBldgNum, State, Phone, Comment FROM Customers ORDER BY ID;"));
        }

        [Fact]
        public void ExportToCsvWritesCategoriesAndItems()
        {
            TestData.Reset();
            string strCategoryCsv = Path.Combine(TestData.AppDir, "Category.csv");
            string strItemCsv = Path.Combine(TestData.AppDir, "Item.csv");
            File.Delete(strCategoryCsv);
            File.Delete(strItemCsv);
            using (CalbeNix.Form1 form = Open())
            {
                Ctl<TextBox>(form, "textBoxOrderDBFile").Text = TestData.OrderDB;
                // Without an import database the click only sets the message, leaves that box
                // empty and writes no CSV.
                Click(form, "buttonExportItemTextFile");
                Assert.Equal("Please select latest version database(copy of orderDB_default.mdb) for importing first.", Ctl<TextBox>(form, "textBoxMsgLoadingOrderDB").Text);
                Assert.Equal("", Ctl<TextBox>(form, "textBoxOrderImportDBFile").Text);
                Assert.False(File.Exists(strCategoryCsv));

                // The import database is empty, yet the rows still come out, so the data is read
                // from the order database named in textBoxOrderDBFile.
                Ctl<TextBox>(form, "textBoxOrderImportDBFile").Text = EmptyOrderDB(Path.Combine(TestData.AppDir, "Import.mdb"));
                Assert.Empty(Click(form, "buttonExportItemTextFile"));
                Assert.Equal("Exporting done...", Ctl<TextBox>(form, "textBoxMsgLoadingOrderDB").Text);
            }
            string[] categories = File.ReadAllLines(strCategoryCsv);
            Assert.Equal(3, categories.Length);
            // Each header name, the last one included, is followed by a comma.
            Assert.Equal("CategoryID,CategoryName,Description,PictureURL,GroupName,PositionID,LoadingLevel,LoadingTimeStart,LoadingTimeEnd,LoadingDay,UseCategoryItemPrice,", categories[0]);
            // Text columns are quoted and numbers are not; an empty PictureURL and a null
            // UseCategoryItemPrice give empty fields.
            Assert.Equal("1,\"Entradas,Appetizers\",\"Appetizers\",,\"Main\",1,1,0,23,1234567,,", categories[1]);
            string[] items = File.ReadAllLines(strItemCsv);
            Assert.Equal(5, items.Length);
            Assert.Equal("ItemID,ItemName,ForeignName,CategoryID,Spicy,UnitPrice,Status,Description,ShortName,ImageFile,NonTaxable,OrderingNum,"
                + "ItemFontColor,ItemBackgroundColor,ItemPrinterID,CombItemIDlist,ItemHasSideOrder,SideOrderItemsIDList,IngridentIDList,ItemCode,", items[0]);
            // Flags are written as True and False, and the line after the header is the first
            // item.
            Assert.Equal("3,\"Pollo,Chicken with Rice\",\"Pollo\",2,True,10.95,True,\"Spicy chicken with rice\",\"Chicken Rice\",\"\",False,1,,,\"\",\"\",False,\"\",\"\",201,", items[3]);
        }

        [Fact]
        public void LoadCsvToDatabaseInsertsCategoriesThenItems()
        {
            TestData.Reset();
            // The line without fields between the two categories is expected to be skipped. IDs 7
            // and 8 become 1 and 2. Empty PositionID and LoadingLevel become 0, while empty hours
            // and day become 0, 23 and 1234567.
            TextFile("Category.csv",
                "CategoryID,CategoryName,Description,PictureURL,GroupName,PositionID,LoadingLevel,LoadingTimeStart,LoadingTimeEnd,LoadingDay,UseCategoryItemPrice,",
                "7,\"Sopas,Soups\",\"Hot soups\",soup.png,Main,4,2,11,15,67,,",
                "---- lunch only ----",
                "8,\"Postres,Desserts\",\"\",,Main,,,,,,,");
            // Quoted "1,2" and "4,5" stay whole through the comma split, and the True and False
            // fields are stored as 1 and 0.
            TextFile("Item.csv",
                "ItemID,ItemName,ForeignName,CategoryID,Spicy,UnitPrice,Status,Description,ShortName,ImageFile,NonTaxable,OrderingNum,"
                    + "ItemFontColor,ItemBackgroundColor,ItemPrinterID,CombItemIDlist,ItemHasSideOrder,SideOrderItemsIDList,IngridentIDList,ItemCode,",
                "9,\"Sopa,Corn Soup\",\"Sopa\",1,False,5.5,True,\"Sweet corn\",\"Corn Soup\",\"\",False,3,Red,White,\"1,2\",\"\",True,\"4,5\",\"6\",301,");
            string strImport = EmptyOrderDB(Path.Combine(TestData.AppDir, "Import.mdb"));
            using (CalbeNix.Form1 form = Open())
            {
                // With no import database chosen the click only shows a prompt.
                Assert.Empty(Click(form, "buttonLoadToOrderDB"));
                Assert.Equal("Please select importing database...", Ctl<TextBox>(form, "textBoxMsgLoadingOrderDB").Text);

                Ctl<TextBox>(form, "textBoxOrderImportDBFile").Text = strImport;
                Assert.Empty(Click(form, "buttonLoadToOrderDB"));
                Assert.Equal("Loading to database done.", Ctl<TextBox>(form, "textBoxMsgLoadingOrderDB").Text);
            }
            Assert.Equal("1|Sopas,Soups|Hot soups|soup.png|Main|4|2|11|15|67|\n2|Postres,Desserts|||Main|0|0|0|23|1234567|",
                TestData.Sql(strImport, "SELECT * FROM Categories ORDER BY CategoryID;"));
            Assert.Equal("1|Sopa,Corn Soup|Sopa|1|0|5.5|1|Sweet corn|Corn Soup||0|3|Red|White|1,2||1|4,5|6|",
                TestData.Sql(strImport, "SELECT * FROM Items;"));
        }

        [Fact]
        public void BrowseImportDatabaseMakesANewOneFromTheTemplate()
        {
            TestData.Reset();
            string strTemplate = Path.Combine(DbFolder, "OrderDB_default.mdb");
            string strNew = Path.Combine(DbFolder, "OrderDB_default-new.mdb");
            File.Delete(strTemplate);
            File.Delete(strNew);
            using (CalbeNix.Form1 form = Open())
            {
                // Without the template the browse button throws FileNotFoundException.
                Assert.Throws<FileNotFoundException>(() => Click(form, "buttonBrowseImportDBFile"));

                EmptyOrderDB(strTemplate);
                TestData.Sql(strTemplate, "INSERT INTO Groups (GroupName) VALUES ('Template');");
                // The extra Click argument is the file name given along with the button; the box
                // is then expected to hold that name in the Database folder.
                List<string> said = Click(form, "buttonBrowseImportDBFile", "OrderDB_default-new.mdb");
                Assert.Equal(new[] { "Make sure that OrderDB_default database is existing in the Database folder." }, said);
                Assert.Equal(strNew, Ctl<TextBox>(form, "textBoxOrderImportDBFile").Text);
            }
            // The new database is a copy of the template, shown by its Template group row.
            Assert.Equal("Template", TestData.Sql(strNew, "SELECT GroupName FROM Groups;"));
        }

        [Fact]
        public void ExportToExcelFillsTheTemplatesThreeSheets()
        {
            TestData.Reset();
            DateTime now = DateTime.Now;
            // The workbook name is year-month-day without zero padding, in the Database folder.
            string strBook = Path.Combine(DbFolder, now.Year + "-" + now.Month + "-" + now.Day + ".xlsx");
            File.Delete(strBook);
            using (CalbeNix.Form1 form = Open())
            {
                TestData.SetIni("OrderDatabase", Path.Combine(TestData.AppDir, "NoSuchOrderDB.mdb"));
                // A missing order database named in the ini makes the export throw with the
                // file-not-found message.
                Exception ex = Assert.ThrowsAny<Exception>(() => Click(form, "buttonExportDB2Excel"));
                Assert.Equal("Could not find file '" + Path.Combine(TestData.AppDir, "NoSuchOrderDB.mdb") + "'.", ex.Message);

                TestData.SetIni("OrderDatabase", TestData.OrderDB);
                List<string> said = Click(form, "buttonExportDB2Excel");
                // The reported path is the app directory joined with "\Database\" and the workbook
                // name.
                Assert.Equal(new[] { "Export database to excel finished:" + TestData.AppDir + "\\Database\\" + Path.GetFileName(strBook) }, said);
            }
            // Sheet 1 holds the groups; the empty PictureURL reads back as an empty cell.
            Assert.Equal(new[] { "GroupID|GroupName|Description|PictureURL", "1|Main|Main menu|" }, SheetRows(strBook, 1));
            string[] categories = SheetRows(strBook, 2);
            Assert.Equal(3, categories.Length);
            Assert.Equal("CategoryID|CategoryName|Description|PictureURL|GroupName|PositionID|LoadingLevel|LoadingTimeStart|LoadingTimeEnd|LoadingDay|UseCategoryItemPrice", categories[0]);
            // A null UseCategoryItemPrice leaves the last cell of the row empty.
            Assert.Equal("2|Platos,Entrees|Entrees||Main|2|1|0|23|1234567|", categories[2]);
            string[] items = SheetRows(strBook, 3);
            Assert.Equal(5, items.Length);
            Assert.Equal("3|Pollo,Chicken with Rice|Pollo|2|True|10.95|True|Spicy chicken with rice|Chicken Rice||False|1|||||False|||201", items[3]);
        }

        [Fact]
        public void ImportFromExcelMakesANewOrderDatabaseForTheIni()
        {
            TestData.Reset();
            // The import builds its new database from this template, so the template must exist
            // first.
            EmptyOrderDB(Path.Combine(DbFolder, "OrderDB_default.mdb"));
            string strMenu = Path.Combine(TestData.AppDir, "Excel", "Menu.xlsx");
            string strNewDB = Path.Combine(TestData.AppDir, "Menu.mdb");
            File.Delete(strNewDB);
            using (CalbeNix.Form1 form = Open())
            {
                // A text file with an .xlsx name makes the import throw, and the ini still names
                // the old order database.
                string strNotBook = TextFile("NotABook.xlsx", "GroupID,GroupName");
                Assert.ThrowsAny<Exception>(() => Click(form, "buttonImportExcel2OrderDB", strNotBook));
                Assert.Equal(TestData.OrderDB, TestData.Ini("OrderDatabase"));

                Workbook(strMenu,
                    new[] { new[] { "GroupID", "GroupName", "Description", "PictureURL" },
                            new[] { "1", "Lunch", "Noon menu", "" } },
                    new[] { new[] { "CategoryID", "CategoryName", "Description", "PictureURL", "GroupName", "PositionID", "LoadingLevel", "LoadingTimeStart", "LoadingTimeEnd", "LoadingDay" },
                            new[] { "1", "Sopas,Soups", "Hot soups", "", "Lunch", "1", "2", "11", "15", "67" } },
                    new[] { new[] { "ItemID", "ItemName", "ForeignName", "CategoryID", "Spicy", "UnitPrice", "Status", "Description", "ShortName", "ImageFile",
                                    "NonTaxable", "OrderingNum", "ItemFontColor", "ItemBackgroundColor", "ItemPrinterID", "CombItemIDlist", "ItemHasSideOrder",
                                    "SideOrderItemsIDList", "IngridentIDList", "ItemCode" },
                            new[] { "1", "Sopa,Corn Soup", "Sopa", "1", "False", "5.5", "True", "Sweet corn", "Corn Soup", "corn.png",
                                    "False", "1", "Red", "White", "2", "", "True", "4,5", "", "301" },
                            new[] { "2", "Caldo,Broth", "Caldo", "1", "True", "4.25", "False", "", "Broth", "",
                                    "True", "2", "", "", "", "", "False", "", "", "302" } });
                // The new database is named after the workbook (Menu.mdb) in the app directory and
                // written into the ini.
                List<string> said = Click(form, "buttonImportExcel2OrderDB", strMenu);
                Assert.Equal(new[] { "Import succeed, plese restart application." }, said);
            }
            Assert.Equal(strNewDB, TestData.Ini("OrderDatabase"));
            Assert.Equal("1|Lunch|Noon menu|", TestData.Sql(strNewDB, "SELECT * FROM Groups;"));
            // The expected rows show PositionID 1 stored as 3, ForeignName left empty, and
            // ordering numbers starting at ten times the category ID: category 1 gives 10 and 11.
            Assert.Equal("1|Sopas,Soups|Hot soups||Lunch|3|2|11|15|67|", TestData.Sql(strNewDB, "SELECT * FROM Categories;"));
            Assert.Equal("1|Sopa,Corn Soup||1|0|5.5|1|Sweet corn|Corn Soup|corn.png|0|10|Red|White|2||1|4,5||301\n"
                + "2|Caldo,Broth||1|1|4.25|0||Broth||1|11|||||0|||302",
                TestData.Sql(strNewDB, "SELECT * FROM Items ORDER BY ItemID;"));
        }

        [Fact]
        public void CaptionsFromExcelTranslateThePagesByTheirNames()
        {
            TestData.Reset();
            string strBook = Path.Combine(DbFolder, "TranslateExcelTemplate.xlsx");
            try
            {
                // A tab-separated text file is not a workbook package, so EPPlus refuses it and
                // the captions stay unchanged.
                File.WriteAllText(strBook, "Name\tEnglish");
                using (CalbeNix.Form1 form = Open())
                {
                    Exception ex = Assert.ThrowsAny<Exception>(() => Click(form, "buttonControlExcel"));
                    Assert.StartsWith("The file is not an valid Package file.", ex.Message);
                    Assert.Equal("Load Streets", Ctl<Button>(form, "buttonLoad").Text);
                }
                // EPPlus leaves the file it refused open until its stream is finalized.
                GC.Collect();
                GC.WaitForPendingFinalizers();

                // The original workbook is copied in and edited: on the tabPageZipCode sheet,
                // column 2 names the control and column 4 gets the translated caption.
                File.Copy(Path.Combine(ToolDataDir, "TranslateExcelTemplate.xlsx"), strBook, true);
                using (ExcelPackage package = new ExcelPackage(new FileInfo(strBook)))
                {
                    ExcelWorksheet sheet = package.Workbook.Worksheets["tabPageZipCode"];
                    // Row 1 is the header, so names are searched from row 2 to the last used row.
                    for (int r = 2; r <= sheet.Dimension.End.Row; r++)
                    {
                        if ((string)sheet.Cells[r, 2].Value == "Title")
                            sheet.Cells[r, 4].Value = "Código Postal";
                        if ((string)sheet.Cells[r, 2].Value == "buttonLoad")
                            sheet.Cells[r, 4].Value = "Cargar Calles";
                    }
                    package.Save();
                }
                using (CalbeNix.Form1 form = Open())
                {
                    Assert.Empty(Click(form, "buttonControlExcel"));
                    // Online ordering is off: no e-mail page, and the pages after it keep their own captions.
                    Assert.Equal(new[] { "Login", "Printing", "Caller ID", "System", "Order Touch", "Delivery Fee", "Online Order", "Código Postal", "Other", "Database", "Mobile" },
                        Ctl<TabControl>(form, "tabControl1").TabPages.Cast<TabPage>().Select(p => p.Text).ToArray());
                    Assert.Equal("Cargar Calles", Ctl<Button>(form, "buttonLoad").Text);
                    // The Load Customers row was not edited and keeps its English caption.
                    Assert.Equal("Load Customers", Ctl<Button>(form, "buttonLoadToCustDB").Text);
                }
            }
            finally
            {
                // The original workbook is restored even when an assertion fails.
                File.Copy(Path.Combine(ToolDataDir, "TranslateExcelTemplate.xlsx"), strBook, true);
            }
        }

        [Fact]
        public void LoadSampleMenuItemsPutsTheMenuIntoTheAddressDatabase()
        {
            TestData.Reset();
            string strMenu = Path.Combine(DbFolder, "SampleMenu.txt");
            // SampleMenu.txt is removed before and after, so the missing-file case comes first and
            // no file stays behind.
            File.Delete(strMenu);
            try
            {
                using (CalbeNix.Form1 form = Open())
                {
                    Ctl<TextBox>(form, "textBoxZipCodeAddressDB").Text = TestData.AddressDB;
                    Exception ex = Assert.Throws<FileNotFoundException>(() => Click(form, "buttonExportCustomerData"));
                    Assert.Contains("SampleMenu.txt", ex.Message);

                    // The second item leaves out description, foreign name, spicy and image, which
                    // read back as empty or 0.
                    File.WriteAllText(strMenu, "{\"Items\":["
                        + "{\"ItemName\":\"Sopa,Corn Soup\",\"ForeignName\":\"Sopa\",\"CategoryID\":3,\"Spicy\":true,\"Price\":5.95,\"Status\":true,"
                        + "\"Description\":\"Sweet corn\",\"ItemShortName\":\"Corn Soup\",\"ImageFile\":\"\\\\img\\\\corn.png\"},"
                        + "{\"ItemName\":\"Te,Tea\",\"CategoryID\":4,\"Price\":1.5,\"Status\":false}]}");
                    Assert.Empty(Click(form, "buttonExportCustomerData"));
                }
            }
            finally
            {
                File.Delete(strMenu);
            }
            // The image path gets its backslashes turned into slashes behind a web address, and
            // OrderingNum starts at a hundred times the category ID: category 3 gives 300,
            // category 4 gives 400.
            Assert.Equal("Sopa,Corn Soup|Sopa|3|1|5.95|1|Sweet corn|Corn Soup|http://www.elvabex.example/5550100001/img/corn.png|0|300\n"
                + "Te,Tea||4|0|1.5|0||||0|400",
                TestData.Sql(TestData.AddressDB, "SELECT ItemName, ForeignName, CategoryID, Spicy, UnitPrice, Status, Description, ShortName, ImageFile, NonTaxable, OrderingNum FROM Items ORDER BY ItemID;"));
        }

        [Fact]
        public void CsvLineColumnsSplitAtCommasOutsideQuotes()
        {
            using (CalbeNix.Form1 form = new CalbeNix.Form1())
            {
                // Commas inside quotes stay in the field and the quotes are dropped; a pair of
                // quotes gives an empty field.
                Assert.Equal("1|Sopa, Soup|||x|", Ui.Call(form, "ConvertToPipelineSeparator", "1,\"Sopa, Soup\",,\"\",x,"));
                // A line ending in an empty field loses it: the last lone comma ends the line.
                Assert.Equal("1|2|", Ui.Call(form, "ConvertToPipelineSeparator", "1,2,,"));
                // Every field needs its comma.
                Assert.Throws<ArgumentOutOfRangeException>(() => Ui.Call(form, "ConvertToPipelineSeparator", "1,2"));
            }
        }

        [Fact]
        public void YesNoTextAndPricesBecomeColumnValues()
        {
            TestData.Reset();
            // CSV: Spicy, NonTaxable, ItemHasSideOrder are set only by "true", Status cleared only by "false"; the price is text.
            TextFile("Item.csv",
                "header",
                "1,\"A\",\"\",1,TRUE,7.25,,\"\",\"\",\"\",Yes,1,,,\"\",\"\",true,\"\",\"\",",
                "2,\"B\",\"\",1,1,10,FALSE,\"\",\"\",\"\",False,2,,,\"\",\"\",0,\"\",\"\",");
            string strImport = EmptyOrderDB(Path.Combine(TestData.AppDir, "Import.mdb"));
            using (CalbeNix.Form1 form = Open())
            {
                Ctl<TextBox>(form, "textBoxOrderImportDBFile").Text = strImport;
                Ctl<TextBox>(form, "textBoxItemTextFile").Text = Path.Combine(TestData.AppDir, "Item.csv");
                // Runs the item loader alone, which reads textBoxItemTextFile into the chosen
                // import database.
                Ui.Call(form, "vLoadToItemInAccess");
            }
            Assert.Equal("A|1|7.25|1|0|1\nB|0|10.0|0|0|0", TestData.Sql(strImport, "SELECT ItemName, Spicy, UnitPrice, Status, NonTaxable, ItemHasSideOrder FROM Items ORDER BY ItemID;"));

            // Excel (the exported layout): only "true" sets a flag; the price is a number.
            string strBook = Workbook(Path.Combine(TestData.AppDir, "Excel", "Flags.xlsx"),
                new[] { new[] { "GroupID", "GroupName" }, new[] { "1", "Main" } },
                new[] { new[] { "CategoryID", "CategoryName" }, new[] { "1", "Soups" } },
                new[] { new[] { "ItemID", "ItemName", "ForeignName", "CategoryID", "Spicy", "UnitPrice", "Status", "Description", "ShortName", "ImageFile", "NonTaxable" },
                        new[] { "1", "A", "", "1", "TRUE", "6.95", "1", "", "", "", "Yes" },
                        new[] { "2", "B", "", "1", "False", "", "true", "", "", "", "true" } });
            string strNew = EmptyOrderDB(Path.Combine(TestData.AppDir, "Flags.mdb"));
            // An empty return means the import succeeded.
            Assert.Equal("", Ui.Call(MenuExcel, "RunImportFromExcel", strBook, strNew));
            Assert.Equal("A|1|6.95|0|0\nB|0|0.0|1|1", TestData.Sql(strNew, "SELECT ItemName, Spicy, UnitPrice, Status, NonTaxable FROM Items ORDER BY ItemID;"));
        }

        [Fact]
        public void ExcelImportReadsTheUsersLayoutUnlessTheGroupSheetHasAnIdColumn()
        {
            TestData.Reset();
            // No "id" in the first column of the group sheet: names are joined with their prefixes,
            // the item code is column 1, the category ID column 8; empty loading fields take defaults.
            string strBook = Workbook(Path.Combine(TestData.AppDir, "Excel", "Plain.xlsx"),
                new[] { new[] { "Group", "Description", "Picture" }, new[] { "Dinner", "Evening", "dinner.png" } },
                new[] { new[] { "Name", "Prefix", "Group", "Description" }, new[] { "Soups", "Sopas", "Dinner", "" } },
                new[] { new[] { "Code", "Name", "Short", "Category", "Description", "Price", "Meal", "CategoryID", "Spicy" },
                        new[] { "501", "Corn Soup", "Corn", "Sopas", "Sweet", "5", "", "4", "true" },
                        new[] { "502", "Broth", "Broth", "Sopas", "", "4", "", "4", "" } });
            string strNew = EmptyOrderDB(Path.Combine(TestData.AppDir, "Plain.mdb"));
            Assert.Equal("", Ui.Call(MenuExcel, "RunImportFromExcel", strBook, strNew));
            Assert.Equal("Dinner|Evening|dinner.png", TestData.Sql(strNew, "SELECT GroupName, Description, PictureURL FROM Groups;"));
            Assert.Equal("Sopas,Soups|Sopas,Soups|Dinner|3|1|8|22|1234567", TestData.Sql(strNew, "SELECT CategoryName, Description, GroupName, PositionID, LoadingLevel, LoadingTimeStart, LoadingTimeEnd, LoadingDay FROM Categories;"));
            Assert.Equal("Sopas,Corn Soup|Corn|Sweet|4|1|40|501\nSopas,Broth|Broth||4|0|41|502", TestData.Sql(strNew, "SELECT ItemName, ShortName, Description, CategoryID, Spicy, OrderingNum, ItemCode FROM Items ORDER BY ItemID;"));
        }
    }
}
