using System;
using System.IO;
using System.Net;
using System.Text;
using EzOrder;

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
        /// <summary>
        /// The order minimums of the settings file; the option lists hold only their headers
        /// until the caller adds the entries.
        /// </summary>
        public CompanyInfoResult GetCompanyInfo(string strIniFile)
        {
            CompanyInfo company = new CompanyInfo();
            float fAmount = 0;
            float.TryParse(WIN32Wrapper.GetINIValue(strIniFile, "SystemSetting", "Online Order Minimum Amount"), out fAmount);
            company.OrderMinium = fAmount;
            fAmount = 0;
            float.TryParse(WIN32Wrapper.GetINIValue(strIniFile, "SystemSetting", "Online Order Delivery Minimum Amount"), out fAmount);
            company.DeliveryMinium = fAmount;
            company.IngridentEnglish = company.IngridentForeign = "Ingrident,";
            company.SideOrderEnglish = company.SideOrderForeign = "Side,";
            company.OrderNoteEnglish = company.OrderNoteForeign = "Note,";

            CompanyInfoResult result = new CompanyInfoResult();
            result.Company = company;
            return result;
        }
    }

    /// <summary>
    /// Posts a file to the upload host and returns its reply.
    /// </summary>
    public class UploadService
    {
        /// <summary>
        /// Posts one file as multipart/form-data and returns the response body, or "" if anything
        /// fails (no host, refused, an error status).
        /// </summary>
        public string UploadFileEx(string uploadfile, string url, string fileFormName, string contenttype, CookieContainer cookies)
        {
            string retString = "";
            try
            {
                if (string.IsNullOrEmpty(fileFormName))
                    fileFormName = "file";
                if (string.IsNullOrEmpty(contenttype))
                    contenttype = "application/octet-stream";

                string boundary = "----------" + DateTime.Now.Ticks.ToString("x");
                byte[] headerBytes = Encoding.UTF8.GetBytes("--" + boundary + "\r\n"
                    + "Content-Disposition: form-data; name=\"" + fileFormName + "\"; filename=\"" + Path.GetFileName(uploadfile) + "\"\r\n"
                    + "Content-Type: " + contenttype + "\r\n\r\n");
                byte[] fileBytes = File.ReadAllBytes(uploadfile);
                byte[] trailerBytes = Encoding.ASCII.GetBytes("\r\n--" + boundary + "--\r\n");

                HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(new Uri(url));
                httpWebRequest.CookieContainer = cookies;
                httpWebRequest.ContentType = "multipart/form-data; boundary=" + boundary;
                httpWebRequest.Method = "POST";
                httpWebRequest.ContentLength = headerBytes.Length + fileBytes.Length + trailerBytes.Length;
                using (Stream requestStream = httpWebRequest.GetRequestStream())
                {
                    requestStream.Write(headerBytes, 0, headerBytes.Length);
                    requestStream.Write(fileBytes, 0, fileBytes.Length);
                    requestStream.Write(trailerBytes, 0, trailerBytes.Length);
                }
                using (WebResponse webResponse = httpWebRequest.GetResponse())
                using (StreamReader reader = new StreamReader(webResponse.GetResponseStream()))
                {
                    retString = reader.ReadToEnd();
                }
            }
            catch (Exception)
            {
            }
            return retString;
        }
    }
}
