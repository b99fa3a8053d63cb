/*
 * Reads groups, categories and items from an Access order database whose path comes from an INI
 * file, and assembles them for display. GetEx builds a tree of groups, each holding its visible
 * categories, each of those holding its active products; Get returns the same categories as a flat
 * list. Both open the shared connection in sql_cnx, call GetGroups, then GetCategoriesEx for each
 * group name and GetProducts for each category, and close the connection at the end. GetGroups,
 * GetCategoriesEx, GetCategories and GetProducts all expect sql_cnx to be open already. A category
 * passes only when its loading level is non-zero and the current weekday and hour fall inside its
 * configured days and hours.
 */
using EzOrder;
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Linq;

namespace CalbeNix
{
    public class ProductDBHandler
    {
        /// <summary>
        /// Shared by every query helper. OpenConnection sets it to a new open connection and
        /// CloseConnection closes it, so the helpers work only between those two calls.
        /// </summary>
        OleDbConnection sql_cnx;
        /// <summary>
        /// The constructor, the only one, always replaces this with a Jet OLE DB connection string.
        /// </summary>
        public string ConnectionString =
           @"Data Source=.\SQLEXPRESS;Initial Catalog=D855OTD;Integrated Security=True";

        public string UserAdid = "";
        public string ini_file = "";
        public ProductDBHandler(string ini)
        {
            // The INI path is kept in ini_file; here it is used only to look up the database
            // location.
            ini_file = ini;
            // The value is read from the OrderDatabase key of the SystemSetting section and used
            // as is for the Jet data source. Nothing is checked until OpenConnection opens it.
            string sOrderDatabase = WIN32Wrapper.GetINIValue(ini_file, "SystemSetting", "OrderDatabase");
            ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Jet OLEDB:Database Password=<db-password>;Data Source=" + sOrderDatabase;
         
        }

        /// <summary>
        /// Each call builds a new connection from ConnectionString and opens it.
        /// </summary>
        void OpenConnection()
        {
            sql_cnx = new OleDbConnection(ConnectionString);
            
            sql_cnx.Open();
        }
        void CloseConnection()
        {
            sql_cnx.Close();
        }


        /// <summary>
        /// Returns groups with their categories and products, all as fresh copies with GroupShow,
        /// CategoryShow and Show left false. viewOption reaches GetProducts, where it chooses how
        /// item names are split.
        /// </summary>
        public GroupResult GetEx(int viewOption)
        {
            OpenConnection();
            GroupResult groupResult = new GroupResult();
            List<Group> ListGroup = new List<Group>();
            // GetGroups has already read and closed its reader, and each helper below does the
            // same before returning. Only one reader is therefore open on the shared connection at
            // a time.
            foreach (Group r in GetGroups(viewOption))
            {
                Group group = new Group();
                group.GroupID = r.GroupID;
                group.GroupName = r.GroupName.ToString();
                // GetGroups never fills Description, so this branch always sets an empty string.
                if (r.Description != null)
                {
                    group.Description = r.Description.ToString();
                }
                else
                {
                    group.Description = "";
                }
               
               
                List<Category> ListCategory = new List<Category>();
                // Categories are matched to the group by group name, not by ID.
                foreach (Category c in GetCategoriesEx(viewOption,r.GroupName))
                {
                    // GetCategoriesEx already drops level 0, so every category it returns passes
                    // this check.
                    if (c.LoadingLevel != 0)
                    {
                        Category categoryResult = new Category();

                        categoryResult.GroupName = r.GroupName;
                        categoryResult.CategoryID = c.CategoryID;
                        categoryResult.CategoryName = c.CategoryName;
                        categoryResult.CategoryForeignName = c.CategoryForeignName;
                        // CategoryShow is reset to false on the copy, whatever GetCategoriesEx
                        // computed.
                        categoryResult.CategoryShow = false;
                        categoryResult.LoadingLevel = c.LoadingLevel;


                        List<Product> ListProduct = new List<Product>();
                        // The product query already keeps only rows with Status=Yes, so the Status
                        // test below repeats that filter.
                        foreach (Product p in GetProducts(c.CategoryID, viewOption))
                        {
                            if (p.Status == true)
                            {
                                Product productResult = new Product();
                                productResult.CategoryID = p.CategoryID;
                                productResult.Description = p.Description;
                                productResult.ItemName = p.ItemName;
                                productResult.ItemShortName = p.ItemShortName;
                                productResult.ForeignName = p.ForeignName;
                                productResult.ImageFile = p.ImageFile;
                                productResult.ItemHasSideOrder = p.ItemHasSideOrder;
                                productResult.SideOrderItemsIDList = p.SideOrderItemsIDList;
                                productResult.ItemID = p.ItemID;
                                productResult.Price = p.Price;
                                productResult.Spicy = p.Spicy;
                                productResult.Status = p.Status;
                                productResult.ItemCode = p.ItemCode;
                                // Show is reset to false on the copy, even though GetProducts sets
                                // it true for active items.
                                productResult.Show = false;
                                


                                ListProduct.Add(productResult);
                            }
                        }
                        // A category with no active items is still added, with an empty product
                        // list.
                        categoryResult.Products = ListProduct;

                        ListCategory.Add(categoryResult);
                    }
                }
                group.Categories = ListCategory;


               

                ListGroup.Add(group);
            }
            CloseConnection();

            groupResult.Groups = ListGroup;
            // Success is set only here, after every query has run; an exception before this point
            // leaves the method without a result.
            groupResult.Success = true;
            return groupResult;
        }






        /// <summary>
        /// Every visible category is listed once, under the group it belongs to, carrying that
        /// group's name.
        /// </summary>
        public CategoryResult Get(int viewOption)
        {
            // Opens the connection and walks groups in the order GetGroups returns them. Within
            // each group, categories keep their PositionID order.
            OpenConnection();
            CategoryResult categoriesResult = new CategoryResult();
            List<Category> newResult = new List<Category>();
            foreach (Group r in GetGroups(viewOption))
            {
                // A category whose GroupName matches no row in Groups is never reached.
                foreach (Category c in GetCategoriesEx(viewOption, r.GroupName))
                {
                    if (c.LoadingLevel != 0)
                    {
                        Category categoryResult = new Category();
                        categoryResult.GroupName = r.GroupName;
                        categoryResult.CategoryID = c.CategoryID;
                        categoryResult.CategoryName = c.CategoryName;
                        categoryResult.CategoryForeignName = c.CategoryForeignName;
                        // As in GetEx, the copy drops the CategoryShow value computed from the
                        // loading level.
                        categoryResult.CategoryShow = false;
                        categoryResult.LoadingLevel = c.LoadingLevel;
                      

                       
                        List<Product> ListProduct = new List<Product>();
                        foreach (Product p in GetProducts(c.CategoryID,viewOption))
                        {
                            if (p.Status == true)
                            {
                                Product productResult = new Product();
                                productResult.CategoryID = p.CategoryID;
                                productResult.Description = p.Description;
                                productResult.ItemName = p.ItemName;
                                productResult.ItemShortName = p.ItemShortName;
                                productResult.ForeignName = p.ForeignName;
                                productResult.ImageFile = p.ImageFile;
                                productResult.ItemHasSideOrder = p.ItemHasSideOrder;
                                productResult.SideOrderItemsIDList = p.SideOrderItemsIDList;
                                productResult.ItemID = p.ItemID;
                                productResult.Price = p.Price;
                                productResult.Spicy = p.Spicy;
                                productResult.Status = p.Status;
                                productResult.ItemCode = p.ItemCode;
                                productResult.Show = false;


                                ListProduct.Add(productResult);
                            }
                        }
                        categoryResult.Products = ListProduct;

                        newResult.Add(categoryResult);
                    }
                }
           }

            // The connection is closed only after every group, category and product query has
            // finished.
            CloseConnection();
          
            categoriesResult.Categories = newResult;
            categoriesResult.Success = true;
            return categoriesResult;

        }

        /// <summary>
        /// Reads every row of Groups, with no filter and no ordering. Each GroupShow is set false
        /// and Description is left unset.
        /// </summary>
        public IEnumerable<Group> GetGroups(int iViewOption)
    {

        List<Group> lstGroupResult = new List<Group>();
        string commGroupString = "Select * from Groups";
        OleDbCommand commGroup = new OleDbCommand(commGroupString, sql_cnx);
        OleDbDataReader readerGroup = commGroup.ExecuteReader();

        while (readerGroup.Read())
        {
            Group group = new Group();
            // GroupID is parsed from its text form, so an empty ID throws, and nothing here
            // catches it.
            group.GroupID = int.Parse(readerGroup["GroupID"].ToString());
            group.GroupName = readerGroup["GroupName"].ToString();
            group.GroupShow = false;
            lstGroupResult.Add(group);
        }
        readerGroup.Close();
        commGroup.Dispose();

        return lstGroupResult;
    }


        /// <summary>
        /// Returns the categories of one group in PositionID order, keeping only those visible at
        /// the current day and hour.
        /// </summary>
        public IEnumerable<Category> GetCategoriesEx(int iViewOption,string GroupName)
        {

            List<Category> lstCategoryResult = new List<Category>();
            // The ? is bound by position to the group name below; a null name is sent as empty
            // text.
            string commString = "Select * from Categories where GroupName = ? order by PositionID"  ;
            OleDbCommand comm = new OleDbCommand(commString, sql_cnx);
            comm.Parameters.AddWithValue("@GroupName", GroupName ?? "");
            OleDbDataReader reader = comm.ExecuteReader();

            while (reader.Read())
            {
                Category category = new Category();

                
                category.CategoryID = int.Parse(reader["CategoryID"].ToString());
                category.CategoryName = reader["CategoryName"].ToString();
                // The foreign name keeps the full stored text from before any comma split.
                category.CategoryForeignName = reader["CategoryName"].ToString();
                // When the name has a comma after its first character, only the text after the
                // first comma is shown. A,B gives CategoryName B and foreign name A,B; a leading
                // comma, or no comma, leaves the name as stored.
                int iFind1 = category.CategoryName.IndexOf(",");
                string sTemp = "";
                if (iFind1 > 0)
                {
                    sTemp = category.CategoryName.Substring(iFind1 + 1);
                    category.CategoryName = sTemp;
                }



                category.CategoryShow = false;
                // int.Parse throws on an empty LoadingLevel, and no catch here stops it, so the
                // exception reaches GetEx or Get.
                category.LoadingLevel = int.Parse(reader["LoadingLevel"].ToString());

                // A level of 1 or more marks the category as shown. Negative levels still pass the
                // filter below but stay unshown.
                if (category.LoadingLevel >= 1)
                {
                    category.CategoryShow = true;
                }
                // Level 0 rows are dropped without any further checks.
                if (category.LoadingLevel != 0)
                {
                    DateTime nowTime = DateTime.Now;

                    string check_Day = reader["LoadingDay"].ToString();
                    if (!string.IsNullOrEmpty(check_Day))
                    {
                        // DayOfWeek counts Sunday as 0, so Sunday is moved to 7, giving Monday 1
                        // through Sunday 7.
                        int dayOfWeek = (int)DateTime.Now.DayOfWeek == 0 ? 7 : (int)DateTime.Now.DayOfWeek;
                        // LoadingDay is searched as text for that digit, so 135 allows Monday,
                        // Wednesday and Friday. An empty value allows every day.
                        if (check_Day.IndexOf(dayOfWeek.ToString()) < 0)
                        {
                            continue;
                        }
                    }

                    // The hour range applies only when both ends are set, and both ends are
                    // inclusive whole hours. Start 11 and end 14 keeps the category from 11:00 to
                    // 14:59, and a start above the end rejects every hour.
                    if (!string.IsNullOrEmpty(reader["LoadingTimeStart"].ToString()) && !string.IsNullOrEmpty(reader["LoadingTimeEnd"].ToString()))
                    {
                        if (nowTime.Hour < int.Parse(reader["LoadingTimeStart"].ToString()) || nowTime.Hour > int.Parse(reader["LoadingTimeEnd"].ToString()))
                            continue;
                    }


                    // Only rows that pass the level, day and hour checks reach the list; the
                    // others were skipped by continue.
                    lstCategoryResult.Add(category);
                }
               
              
            }
            reader.Close();
            comm.Dispose();

            return lstCategoryResult;

        }
        /// <summary>
        /// Uses the same name split and the same level, day and hour filtering as GetCategoriesEx,
        /// but over every category regardless of group.
        /// </summary>
        public IEnumerable<Category> GetCategories(int iViewOption)
        {

            List<Category> lstCategoryResult = new List<Category>();
            // No group parameter is bound here; all category rows are read in PositionID order.
            string commString = "Select * from Categories order by PositionID";
            OleDbCommand comm = new OleDbCommand(commString, sql_cnx);
            OleDbDataReader reader = comm.ExecuteReader();

            while (reader.Read())
            {
                Category category = new Category();

                
                category.CategoryID = int.Parse(reader["CategoryID"].ToString());
                category.CategoryName = reader["CategoryName"].ToString();
                category.CategoryForeignName = reader["CategoryName"].ToString();
                int iFind1 = category.CategoryName.IndexOf(",");
                string sTemp = "";
                if (iFind1 > 0)
                {
                    sTemp = category.CategoryName.Substring(iFind1 + 1);
                    category.CategoryName = sTemp;
                }



                category.CategoryShow = false;
                // An empty LoadingLevel throws here too, and nothing in this method catches it.
                category.LoadingLevel = int.Parse(reader["LoadingLevel"].ToString());

                if (category.LoadingLevel >= 1)
                {
                    category.CategoryShow = true;
                }
                if (category.LoadingLevel != 0)
                {
                    DateTime nowTime = DateTime.Now;

                    string check_Day = reader["LoadingDay"].ToString();
                    if (!string.IsNullOrEmpty(check_Day))
                    {
                        int dayOfWeek = (int)DateTime.Now.DayOfWeek == 0 ? 7 : (int)DateTime.Now.DayOfWeek;
                        if (check_Day.IndexOf(dayOfWeek.ToString()) < 0)
                        {
                            continue;
                        }
                    }

                    if (!string.IsNullOrEmpty(reader["LoadingTimeStart"].ToString()) && !string.IsNullOrEmpty(reader["LoadingTimeEnd"].ToString()))
                    {
                        if (nowTime.Hour < int.Parse(reader["LoadingTimeStart"].ToString()) || nowTime.Hour > int.Parse(reader["LoadingTimeEnd"].ToString()))
                            continue;
                    }


                    lstCategoryResult.Add(category);
                }
               
              
            }
            reader.Close();
            comm.Dispose();

            return lstCategoryResult;

        }



        /// <summary>
        /// Reads the active items of one category in OrderingNum order. Any exception stops the
        /// read, and the items gathered so far are returned, possibly none.
        /// </summary>
        public IEnumerable<Product> GetProducts(int CategoryId,int iViewOption)
        {
             List<Product> lstProduct = new List<Product>();
            try
            {

                string commString1 = "Select * from Items where CategoryID =" + CategoryId.ToString();
                // This query is the one executed. CategoryId is an int, so concatenating it yields
                // only digits, and Status=Yes keeps only active rows.
                commString1 = "SELECT * FROM Items WHERE  Status=Yes and CategoryID="+  CategoryId.ToString() + " order by OrderingNum";
                OleDbCommand comm1 = new OleDbCommand(commString1, sql_cnx);
                OleDbDataReader reader1 = comm1.ExecuteReader();

                while (reader1.Read())
                {
                    Product product = new Product();
                    product.CategoryID = int.Parse(reader1["CategoryID"].ToString());
                    product.Description = reader1["Description"].ToString();
                    product.ItemName = reader1["ItemName"].ToString();
                    // With a comma past the first character, view option 1 shows the part before
                    // it under both names, so X,Y gives X and X. Other options split it, giving
                    // ForeignName X and ItemName Y. Without such a comma, ForeignName is empty.
                    int iFind1 = product.ItemName.IndexOf(",");
                    if (iViewOption == 1 && iFind1 > 0)
                    {
                        product.ForeignName = product.ItemName.Substring(0, iFind1);
                        product.ItemName = product.ItemName.Substring(0, iFind1);
                    }
                    else
                    {
                        if (iFind1 > 0)
                        {
                            product.ForeignName = product.ItemName.Substring(0, iFind1);
                            product.ItemName = product.ItemName.Substring(iFind1 + 1);
                        }
                        else
                        {
                            product.ForeignName = "";
                            product.ItemName = product.ItemName;
                        }
                    }
                   
                    product.ImageFile = reader1["ImageFile"].ToString();
                    // Boolean.Parse works on the column's text, so it accepts True or False and
                    // throws on the empty text of a null cell. That ends the loop through the
                    // catch below.
                    product.ItemHasSideOrder = Boolean.Parse ( reader1["ItemHasSideOrder"].ToString());
                    product.SideOrderItemsIDList = reader1["SideOrderItemsIDList"].ToString();
                    product.ItemID = int.Parse(reader1["ItemID"].ToString());
                    product.ItemShortName = reader1["ShortName"].ToString();
                    // An empty or non-numeric UnitPrice also throws and ends the loop.
                    product.Price = decimal.Parse(reader1["UnitPrice"].ToString());
                    product.Spicy = Boolean.Parse(reader1["Spicy"].ToString());
                    product.Status = Boolean.Parse(reader1["Status"].ToString());
                    // Show mirrors Status, which the query filter makes true for every row read.
                    if (product.Status)
                    {
                        product.Show = true;
                    }
                    else
                    {
                        product.Show = false;
                    }
                    product.ItemCode = reader1["ItemCode"].ToString();
                    lstProduct.Add(product);
                  
              
                }
                reader1.Close();
                comm1.Dispose();
            }
            catch (Exception s)
            {
                // The exception text is discarded, so a failure shows only as a shorter or empty
                // list.
                s.ToString();
            }
            return lstProduct;
        }

    }
}
