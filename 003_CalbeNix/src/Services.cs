using System;
using System.Net;

namespace CalbeNix
{
    public interface IProductService
    {
        GroupResult GetGroups(int viewOption);
    }

    public interface ICompanyInfoService
    {
        CompanyInfoResult GetCompanyInfo(string strIniFile);
    }

    /// <summary>
    /// The company details of the settings file, for the self-order app.
    /// </summary>
    public class CompanyInfoService : ICompanyInfoService
    {
        public CompanyInfoResult GetCompanyInfo(string strIniFile)
        {
            throw new NotImplementedException("EzOrderTool: menu data for the self-order app, and uploads");
        }
    }

    /// <summary>
    /// Posts a file to the upload host and returns its reply.
    /// </summary>
    public class UploadService
    {
        public string UploadFileEx(string uploadfile, string url, string fileFormName, string contenttype, CookieContainer cookies)
        {
            throw new NotImplementedException("EzOrderTool: menu data for the self-order app, and uploads");
        }
    }
}
