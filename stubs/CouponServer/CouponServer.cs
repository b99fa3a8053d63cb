// Stands in for the coupon web service that FormCoupon asks (ValidateCouponCode), with its own file of codes.
using System;
using System.IO;
using System.Net;
using System.Text;
using EzOrder;
using Newtonsoft.Json;

namespace CouponServer
{
    /// <summary>
    /// Answers POST /API/Test/ValidateCouponCode at the host:port of [SystemSetting] Coupon Server
    /// in the settings file. The codes are lines "code,rate,claimed" of the codes file; a claim sets
    /// claimed to 1 and writes the file back. Arguments: the settings file (default EzOrderApp.ini
    /// beside the program) and the codes file (default Coupons.txt beside the program). Runs until
    /// it is stopped.
    /// </summary>
    static class Program
    {
        static void Main(string[] args)
        {
            string strDir = Path.GetDirectoryName(typeof(Program).Assembly.Location);
            string strIniFile = args.Length > 0 ? args[0] : Path.Combine(strDir, "EzOrderApp.ini");
            string strFile = args.Length > 1 ? args[1] : Path.Combine(strDir, "Coupons.txt");
            string strHost = WIN32Wrapper.GetINIValue(strIniFile, "SystemSetting", "Coupon Server");
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add("http://" + strHost + "/API/Test/");
            listener.Start();
            Console.WriteLine("Coupon server at http://" + strHost + "/API/Test/ValidateCouponCode, codes in " + strFile);
            while (true)
            {
                HttpListenerContext context = listener.GetContext();
                HttpListenerResponse response = context.Response;
                if (context.Request.HttpMethod != "POST" || !context.Request.Url.AbsolutePath.EndsWith("/ValidateCouponCode"))
                {
                    response.StatusCode = 404;
                    response.Close();
                    continue;
                }
                string strBody = new StreamReader(context.Request.InputStream, Encoding.UTF8).ReadToEnd();
                CouponResult result = Validate(strFile, JsonConvert.DeserializeObject<CouponCodeCmd>(strBody));
                byte[] answer = Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(result));
                response.ContentType = "application/json; charset=utf-8";
                response.OutputStream.Write(answer, 0, answer.Length);
                response.Close();
            }
        }

        /// <summary>Looks the code up and, for a claim, marks it used.</summary>
        private static CouponResult Validate(string strFile, CouponCodeCmd cmd)
        {
            CouponResult result = new CouponResult();
            string[] lines = File.ReadAllLines(strFile);
            for (int i = 0; i < lines.Length; i++)
            {
                string[] fields = lines[i].Split(',');
                if (lines[i].StartsWith("#") || fields.Length < 3 || fields[0].Trim() != cmd.CouponCode)
                {
                    continue;
                }
                if (fields[2].Trim() == "1")
                {
                    result.Message = "Coupon already claimed.";
                    return result;
                }
                result.Success = true;
                result.Rate = decimal.Parse(fields[1], System.Globalization.CultureInfo.InvariantCulture);
                if (cmd.ClaimIt)
                {
                    lines[i] = fields[0] + "," + fields[1] + ",1";
                    File.WriteAllLines(strFile, lines);
                }
                return result;
            }
            result.Message = "Coupon not found.";
            return result;
        }
    }
}
