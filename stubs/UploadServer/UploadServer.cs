// Stands in for the upload host of the self-order app's menu data (EzOrderTool's "Upload to Cloud"): stores each uploaded file and answers {"Message": ...}.
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using Newtonsoft.Json;
using EzOrder;

namespace UploadServer
{
    /// <summary>
    /// Listens on 127.0.0.1 at the port of [SystemSetting] App Data Upload Server in the settings
    /// file; a multipart POST to that address + /FileUpload/FileUpload has its file stored in the
    /// upload folder. Arguments: the settings file (default EzOrderApp.ini beside the program) and
    /// the upload folder (default Uploads beside the program). Runs until it is stopped.
    /// </summary>
    static class Program
    {
        static void Main(string[] args)
        {
            string strAppPath = Path.GetDirectoryName(typeof(Program).Assembly.Location);
            string strIniFile = args.Length > 0 ? args[0] : Path.Combine(strAppPath, "EzOrderApp.ini");
            string strFolder = args.Length > 1 ? args[1] : Path.Combine(strAppPath, "Uploads");
            Uri uri = new Uri(WIN32Wrapper.GetINIValue(strIniFile, "SystemSetting", "App Data Upload Server"));
            string strUploadPath = uri.AbsolutePath.TrimEnd('/') + "/FileUpload/FileUpload";
            Directory.CreateDirectory(strFolder);

            HttpListener listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + uri.Port + "/");
            listener.Start();
            Console.WriteLine("Upload server: http://127.0.0.1:{0}{1} -> {2}", uri.Port, strUploadPath, strFolder);
            while (true)
            {
                HttpListenerContext context = listener.GetContext();
                int iStatus = 200;
                string strMessage;
                if (context.Request.HttpMethod != "POST" || context.Request.Url.AbsolutePath != strUploadPath)
                {
                    iStatus = 404;
                    strMessage = "Not found.";
                }
                else
                {
                    string strFile = strSaveUpload(context.Request, strFolder);
                    if (strFile == null)
                    {
                        iStatus = 400;
                        strMessage = "No file in the request.";
                    }
                    else
                    {
                        strMessage = "File " + strFile + " uploaded.";
                    }
                }
                Console.WriteLine("{0} {1}: {2}", context.Request.HttpMethod, context.Request.Url.AbsolutePath, strMessage);

                byte[] abReply = Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(new { Message = strMessage }));
                context.Response.StatusCode = iStatus;
                context.Response.ContentType = "application/json; charset=utf-8";
                context.Response.ContentLength64 = abReply.Length;
                context.Response.OutputStream.Write(abReply, 0, abReply.Length);
                context.Response.Close();
            }
        }

        /// <summary>
        /// Stores the first file part of a multipart/form-data body under its file name; returns
        /// that name, or null when the body holds no file.
        /// </summary>
        static string strSaveUpload(HttpListenerRequest request, string strFolder)
        {
            Match boundary = Regex.Match(request.ContentType ?? "", "boundary=\"?([^\";]+)");
            if (!boundary.Success)
                return null;
            byte[] abBody;
            using (MemoryStream ms = new MemoryStream())
            {
                request.InputStream.CopyTo(ms);
                abBody = ms.ToArray();
            }
            byte[] abDelimiter = Encoding.ASCII.GetBytes("--" + boundary.Groups[1].Value);
            byte[] abHeaderEnd = Encoding.ASCII.GetBytes("\r\n\r\n");
            int iPart = iIndexOf(abBody, abDelimiter, 0);
            while (iPart >= 0)
            {
                int iHeaderEnd = iIndexOf(abBody, abHeaderEnd, iPart);
                if (iHeaderEnd < 0)
                    return null;
                int iStart = iHeaderEnd + abHeaderEnd.Length;
                // The part ends at CRLF and the next delimiter (the last one may lack its closing "--").
                int iNext = iIndexOf(abBody, abDelimiter, iStart);
                if (iNext < 0)
                    return null;
                string strHeaders = Encoding.UTF8.GetString(abBody, iPart, iHeaderEnd - iPart);
                Match name = Regex.Match(strHeaders, "filename=\"([^\"]*)\"");
                string strFile = name.Success ? Path.GetFileName(name.Groups[1].Value.Replace('\\', '/')) : "";
                if (strFile != "")
                {
                    byte[] abFile = new byte[Math.Max(0, iNext - 2 - iStart)];
                    Array.Copy(abBody, iStart, abFile, 0, abFile.Length);
                    File.WriteAllBytes(Path.Combine(strFolder, strFile), abFile);
                    return strFile;
                }
                iPart = iNext;
            }
            return null;
        }

        static int iIndexOf(byte[] abData, byte[] abFind, int iFrom)
        {
            for (int i = iFrom; i <= abData.Length - abFind.Length; i++)
            {
                int j = 0;
                while (j < abFind.Length && abData[i + j] == abFind[j])
                    j++;
                if (j == abFind.Length)
                    return i;
            }
            return -1;
        }
    }
}
