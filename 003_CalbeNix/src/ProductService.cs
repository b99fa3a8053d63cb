/*
 * Wraps ProductDBHandler so callers get menu groups or categories as result objects read from the
 * database configured in an INI file. GetGroups also attaches a ConfigurationResult filled from
 * the INI's CompanyInfo section. Both methods swallow exceptions and return the result as built so
 * far. Success is set right after the database read, so a later failure still returns true.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Windows.Forms;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;


using System.Data.OleDb;


using System.Data.Sql;
using System.Data.SqlClient;
using EzOrder;
using CalbeNix;



namespace CalbeNix
{
    public class ProductService : IProductService
    {
        /// <summary>
        /// INI path given to every new ProductDBHandler and used for the CompanyInfo lookups.
        /// </summary>
        public string ini_file = "";
        public ProductService(string ini)
        {
            ini_file = ini;
        }

        //to get orders,, by default we will get itmes with viewOption status=1 (1 means avaliable, 2 means un-avaliable, 0 means hide)

        public GroupResult GetGroups(int viewOption)
        {
            GroupResult result = new GroupResult();
            try
            {
                ProductDBHandler dbHandler = new ProductDBHandler(ini_file);
                result = dbHandler.GetEx (viewOption);
                result.Success = true;
                ConfigurationResult config = new ConfigurationResult();
                
                string strList = WIN32Wrapper.GetINIValue(ini_file, "CompanyInfo", "Preload ZipCode List");
                // An empty string passes this check and splits into a single empty element, not an
                // empty array.
                if (strList != null)
                {
                    config.ZipcodeList = strList.Split(',');
                }
                strList = WIN32Wrapper.GetINIValue(ini_file, "CompanyInfo", "Preload City List");
                if (strList != null)
                {
                    config.CityList = strList.Split(',');
                }

                config.bLoadingAd = false;
                config.CustomerType = 1;   //default customer type..
                result.Configuration = config;
            }
            catch (Exception ex)
            {
            }
            return result;
        }

        //to get orders,, by default we will get itmes with viewOption status=1 (1 means avaliable, 2 means un-avaliable, 0 means hide)
        public CategoryResult GetCategories(int viewOption)
        {
            CategoryResult result = new CategoryResult();
            try
            {
                ProductDBHandler dbHandler = new ProductDBHandler(ini_file);
                result = dbHandler.Get(viewOption);
                // Only the database read can fail before this line. The configuration attached
                // here is left at its defaults.
                result.Success = true;
                ConfigurationResult config = new ConfigurationResult();
                result.Configuration = config;
            }
            catch (Exception ex)
            {
            }
            return result;
        }
    }

 
}
