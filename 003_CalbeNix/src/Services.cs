/*
 * Reads the self-order app's order minimums from the settings file and posts a file to a web host.
 * CompanyInfoService builds a CompanyInfo from two [SystemSetting] values and wraps it in a
 * CompanyInfoResult. UploadService writes a multipart/form-data body by hand: a part header, the
 * file bytes and a closing boundary. It then returns the reply text. The two services share no
 * state.
 */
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
            // TryParse leaves fAmount at 0 when the key is missing or not a number, so "25.5"
            // gives 25.5 and "abc" gives 0.
            float.TryParse(WIN32Wrapper.GetINIValue(strIniFile, "SystemSetting", "Online Order Minimum Amount"), out fAmount);
            company.OrderMinium = fAmount;
            fAmount = 0;
            float.TryParse(WIN32Wrapper.GetINIValue(strIniFile, "SystemSetting", "Online Order Delivery Minimum Amount"), out fAmount);
            company.DeliveryMinium = fAmount;
            // The chained assignment gives the English and Foreign fields the same header, and its
            // trailing comma is where the caller's entries follow.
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
            FileStream fileStream = null;
            try
            {
                // A null or empty form field name falls back to "file", and a missing content type
                // falls back to a generic binary type.
                if (fileFormName == null ||
                   fileFormName.Length == 0)
                {
                    fileFormName = "file";
                }

                if (contenttype == null ||
                    contenttype.Length == 0)
                {
                    contenttype = "application/octet-stream";
                }


                string temp_url = "";
                Uri httpUrl = new Uri(url +  temp_url);
                // The boundary comes from the current tick count in hex, so it differs between
                // calls.
                string boundary = "----------" + DateTime.Now.Ticks.ToString("x");
                HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(httpUrl);
                httpWebRequest.CookieContainer = cookies;
                httpWebRequest.ContentType = "multipart/form-data; boundary=" + boundary;
                httpWebRequest.Method = "POST";


                // The part header is the boundary line, the field and file name (without its
                // folder), the content type, and then a blank line that ends the headers.
                StringBuilder sb = new StringBuilder();
                sb.Append("--");
                sb.Append(boundary);
                sb.Append("\r\n");
                sb.Append("Content-Disposition: form-data; name=\"");
                sb.Append(fileFormName);
                sb.Append("\"; filename=\"");
                sb.Append(Path.GetFileName(uploadfile));
                sb.Append("\"");
                sb.Append("\r\n");
                sb.Append("Content-Type: ");
                sb.Append(contenttype);
                sb.Append("\r\n");
                sb.Append("\r\n");

                string postHeader = sb.ToString();
                // The header is measured in UTF-8 bytes, not characters, because ContentLength
                // must equal the bytes actually written.
                byte[] postHeaderBytes = Encoding.UTF8.GetBytes(postHeader);

                // The trailer starts with CRLF, which ends the file data.
                byte[] boundaryBytes = Encoding.ASCII.GetBytes("\r\n--" + boundary + "\r\n");

                fileStream = new FileStream(uploadfile,
                    FileMode.Open, FileAccess.Read);
                // For example, a 150-byte header, a 10000-byte file and a 20-byte trailer give a
                // ContentLength of 10170.
                long length = postHeaderBytes.Length + fileStream.Length +
                    boundaryBytes.Length;
                httpWebRequest.ContentLength = length;

                Stream requestStream = httpWebRequest.GetRequestStream();

                int bytesRead = 0;

                requestStream.Write(postHeaderBytes, 0, postHeaderBytes.Length);

                // The buffer is no larger than the file. For an empty file it has length 0, Read
                // returns 0 and no file bytes are sent.
                byte[] buffer = new byte[Math.Min(4096, (int)fileStream.Length)];

                while ((bytesRead = fileStream.Read(buffer, 0, buffer.Length)) != 0)
                    requestStream.Write(buffer, 0, bytesRead);

                requestStream.Write(boundaryBytes, 0, boundaryBytes.Length);
                requestStream.Close();

                // GetResponse throws on a failed connection or an error status, and the catch
                // below turns that into "".
                WebResponse webResponse2 = httpWebRequest.GetResponse();

                Stream stream2 = webResponse2.GetResponseStream();

                StreamReader reader2 = new StreamReader(stream2);

                retString = reader2.ReadToEnd();
                reader2.Close();
                webResponse2.Close();
                fileStream.Close();


            }
            catch (Exception ex)
            {
                // The exception is discarded. Only the file stream is closed, so the caller sees
                // just an empty string.
                ex.ToString();
                if (fileStream != null)
                    fileStream.Close();
            }
            return retString;
        }
    }
}
