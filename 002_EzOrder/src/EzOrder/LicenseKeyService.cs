/*
 * Talks to a licensing web service through JSON POST requests. It fetches demo and full license
 * keys, releases a key, records a payment, checks a login and reports errors. Each method
 * serializes a small command object with Newtonsoft.Json and posts it. The key methods read back a
 * GeneralResponseResult whose Message, on success, is written to the file at _keyFile.
 * vSetKeyFilePath must be called before any key download, and _returnMessage keeps a status text
 * that getReturnMessage exposes. Every method catches its own exceptions, so failure shows only as
 * a false, empty or unchanged return value.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.IO;
using System.Management;
using System.Windows.Forms;
using Newtonsoft.Json;

namespace EzOrder
{
    /// <summary>
    /// Keeps two pieces of state across calls: the key file path and the last status text.
    /// </summary>
    public class LicenseKeyServicec
    {
        /// <summary>
        /// With the default empty path, the File calls in the download methods throw. The catch
        /// then turns this into a false result.
        /// </summary>
        public string _keyFile = "";
        /// <summary>
        /// Only some paths overwrite this. After a successful call it can still hold the text of an
        /// earlier failure.
        /// </summary>
        public string _returnMessage = "";

        public LicenseKeyServicec()
        { 
        }

        public void vSetKeyFilePath(string str)
        {
            _keyFile = str;
        }

        public string getReturnMessage()
        {
            return _returnMessage;
        }

        /// <summary>
        /// Requests the product demo key. The request carries KeyType 0, a zero amount, the current
        /// local time, and the caller's version and gateway text.
        /// </summary>
        public bool bDownloadEzOrderDemoKey(string cpuid, string version, string userEmail, string ClientGateway)
        {
            bool bSuccess = false;
            GetProductLicenseKeyCommand cmd = new GetProductLicenseKeyCommand()
            {
                UserEmail = userEmail,
                CPUID = cpuid,
                KeyType = 0,//keytype=0 means the demo key
                Amount = 0M,
                Product = "EZORDER",
                RequestDate = DateTime.Now,
                ClientVersion = version,
                ClientInfo = ClientGateway
            };

            // Each command property becomes a JSON field of the same name; Indented only adds
            // whitespace.
            string json = JsonConvert.SerializeObject(cmd, Formatting.Indented);

            try
            {
                HttpWebRequest request = WebRequest.Create("https://www.licensing.example/API/Test/GetProductDemoKey") as HttpWebRequest;
                // Content type and Accept both declare UTF-8 JSON, which matches StreamWriter's
                // default UTF-8 encoding.
                request.ContentType = "application/json; charset=utf-8";
                request.Method = "POST";
                request.Accept = "application/json; charset=utf-8";

                using (var streamWriter = new StreamWriter(request.GetRequestStream()))
                {
                    streamWriter.Write(json);
                    streamWriter.Flush();
                    // The writer is closed before GetResponse so the body is complete. GetResponse
                    // sends it and throws WebException on an error status, which the catch
                    // handles.
                    streamWriter.Close();

                   

                    var httpResponse = (HttpWebResponse)request.GetResponse();
                    using (var streamReader = new StreamReader(httpResponse.GetResponseStream()))
                    {
                        var result = streamReader.ReadToEnd();
                        // A body that is not valid JSON, or that deserializes to null, throws here
                        // or on the Success check. Either way the method returns false.
                        GeneralResponseResult resultClass = JsonConvert.DeserializeObject<GeneralResponseResult>(result);
                        if (resultClass.Success)
                        {
                            // The old file is deleted first because AppendAllText would otherwise
                            // add the new key after the old content; this way the returned Message
                            // becomes the whole file.
                            if (File.Exists(_keyFile))
                            {
                                File.Delete(_keyFile);
                            }
                            File.AppendAllText(_keyFile, resultClass.Message);

                            if (File.Exists(_keyFile))
                                bSuccess = true;
                        }



                    }
                }
            }
            catch (Exception ex)
            {
                // On any failure the status text is set and the full exception text goes to
                // Form1.vAddLogRecord; bSuccess stays false.
                _returnMessage = "Not able to download demo key.";
                Form1.vAddLogRecord("Not able to download demo key." + ex.ToString());
            }

            return bSuccess;
        }

        /// <summary>
        /// this function is for dtrecorder key
        /// </summary>
        /// <returns></returns>
        public bool bDownloadDemoKey(string cpuid)
        {
            // The command carries only the processor id, with an empty email and KeyType 0.
            bool bSuccess = false;
            GetLicenseKeyCommand cmd = new GetLicenseKeyCommand()
            {
                UserEmail = "",
                CPUID = cpuid,
                KeyType = 0,//keytype=0 means the demo key
                Amount = 0M,
            };

            string json = JsonConvert.SerializeObject(cmd, Formatting.Indented);

            try
            {
                HttpWebRequest request = WebRequest.Create("https://www.licensing.example/API/Test/GetDTRecorderDemoKey") as HttpWebRequest;
                request.ContentType = "application/json; charset=utf-8";
                request.Method = "POST";
                request.Accept = "application/json; charset=utf-8";

                using (var streamWriter = new StreamWriter(request.GetRequestStream()))
                {
                    streamWriter.Write(json);
                    streamWriter.Flush();
                    streamWriter.Close();



                    var httpResponse = (HttpWebResponse)request.GetResponse();
                    using (var streamReader = new StreamReader(httpResponse.GetResponseStream()))
                    {
                        var result = streamReader.ReadToEnd();
                        GeneralResponseResult resultClass = JsonConvert.DeserializeObject<GeneralResponseResult>(result);
                        if (resultClass.Success)
                        {
                            // No delete happens first here, so AppendAllText adds to any file
                            // already at _keyFile, and repeated calls pile key text into the same
                            // file.
                            File.AppendAllText(_keyFile, resultClass.Message);

                            if (File.Exists(_keyFile))
                                bSuccess = true;
                        }



                    }
                }
            }
            catch (Exception ex)
            {
                // Failures here set the status text only; nothing is logged.
                _returnMessage = "Not able to download demo key.";
            }

            return bSuccess;
        }

        public bool bDownloadLicenseKey(string email)
        {
            bool bSuccess = false;


            // Requests a full key, KeyType 1, tied to this machine's processor id from getCPUID
            // and to the given email.
            GetLicenseKeyCommand cmd = new GetLicenseKeyCommand()
            {
                UserEmail = email,
                CPUID = this.getCPUID(), 
                KeyType = 1,
                Amount = 0M,
            };

            string json = JsonConvert.SerializeObject(cmd, Formatting.Indented);

            try
            {
                HttpWebRequest request = WebRequest.Create("https://www.licensing.example/API/Test/GetDTRecorderLicenseKey") as HttpWebRequest;
                request.ContentType = "application/json; charset=utf-8";
                request.Method = "POST";
                request.Accept = "application/json; charset=utf-8";

                using (var streamWriter = new StreamWriter(request.GetRequestStream()))
                {
                    streamWriter.Write(json);
                    streamWriter.Flush();
                    streamWriter.Close();



                    var httpResponse = (HttpWebResponse)request.GetResponse();
                    using (var streamReader = new StreamReader(httpResponse.GetResponseStream()))
                    {
                        var result = streamReader.ReadToEnd();
                        GeneralResponseResult resultClass = JsonConvert.DeserializeObject<GeneralResponseResult>(result);
                        if (resultClass.Success)
                        {
                            if (File.Exists(_keyFile))
                            {
                                File.Delete(_keyFile);
                            }
                            File.AppendAllText(_keyFile, resultClass.Message);

                            if (File.Exists(_keyFile))
                            {
                                bSuccess = true;
                                // The success status is set only after the file is confirmed to
                                // exist.
                                _returnMessage = "Download Succeed.";
                            }
                        }
                        else
                        {
                            // Of the download methods, only this one sets a status when the server
                            // replies with Success false. The server's own Message is not passed
                            // on in that case.
                            bSuccess = false;
                            _returnMessage = "Invalid License.";
                        }

                    }
                }
            }
            catch (Exception ex)
            {
                _returnMessage = "Not able to download License key.";
            }

            return bSuccess;
        }

        public bool bReleaseLicenseKey(string email)
        {
            bool bSuccess = false;


            // Sends the same KeyType 1 command as bDownloadLicenseKey. On success the key file is
            // replaced by whatever text the server returns as Message.
            GetLicenseKeyCommand cmd = new GetLicenseKeyCommand()
            {
                UserEmail = email,
                CPUID = this.getCPUID(),
                KeyType = 1,
                Amount = 0M,
            };

            string json = JsonConvert.SerializeObject(cmd, Formatting.Indented);

            try
            {
                HttpWebRequest request = WebRequest.Create("https://www.licensing.example/API/Test/ReleaseDTRecorderLicenseKey") as HttpWebRequest;
                request.ContentType = "application/json; charset=utf-8";
                request.Method = "POST";
                request.Accept = "application/json; charset=utf-8";

                using (var streamWriter = new StreamWriter(request.GetRequestStream()))
                {
                    streamWriter.Write(json);
                    streamWriter.Flush();
                    streamWriter.Close();



                    var httpResponse = (HttpWebResponse)request.GetResponse();
                    using (var streamReader = new StreamReader(httpResponse.GetResponseStream()))
                    {
                        var result = streamReader.ReadToEnd();
                        GeneralResponseResult resultClass = JsonConvert.DeserializeObject<GeneralResponseResult>(result);
                        if (resultClass.Success)
                        {
                            if (File.Exists(_keyFile))
                            {
                                File.Delete(_keyFile);
                            }
                            File.AppendAllText(_keyFile, resultClass.Message);

                            if (File.Exists(_keyFile))
                            {
                                bSuccess = true;
                                _returnMessage = "Release License Key Succeed";
                            }

                        }



                    }
                }
            }
            catch (Exception ex)
            {
                _returnMessage = "Not able to release license key.";
            }

            return bSuccess;
        }

        public bool MakePayment(string email, decimal amt)
        {
            bool bSuccess = false;


            // CPUID is sent empty, so only the email and amt identify the payment. On success the
            // key file and _returnMessage are left untouched.
            GetLicenseKeyCommand cmd = new GetLicenseKeyCommand()
            {
                UserEmail = email,
                CPUID = "",
                KeyType = 1,
                Amount = amt,
            };

            string json = JsonConvert.SerializeObject(cmd, Formatting.Indented);

            try
            {
                HttpWebRequest request = WebRequest.Create("https://www.licensing.example/API/Test/AddPaymentToLicenseKey") as HttpWebRequest;
                request.ContentType = "application/json; charset=utf-8";
                request.Method = "POST";
                request.Accept = "application/json; charset=utf-8";

                using (var streamWriter = new StreamWriter(request.GetRequestStream()))
                {
                    streamWriter.Write(json);
                    streamWriter.Flush();
                    streamWriter.Close();



                    var httpResponse = (HttpWebResponse)request.GetResponse();
                    using (var streamReader = new StreamReader(httpResponse.GetResponseStream()))
                    {
                        var result = streamReader.ReadToEnd();
                        GeneralResponseResult resultClass = JsonConvert.DeserializeObject<GeneralResponseResult>(result);
                        if (resultClass.Success)
                        {
                            bSuccess = true;
                        }

                    }
                }
            }
            catch (Exception ex)
            {
                _returnMessage = "Not able to make payment.";
            }

            return bSuccess;
        }

        public string CheckUserLoginUseByPost(string userName, string pwd)
        {
            string validEmail = "";
            UserLogin cmd = new UserLogin
            {
                UserName = userName,
                Password = pwd
            };

            string json = JsonConvert.SerializeObject(cmd, Formatting.Indented);

            try
            {
                HttpWebRequest request = WebRequest.Create("https://www.licensing.example/API/Test/CheckUserLoginEx") as HttpWebRequest;
                request.ContentType = "application/json; charset=utf-8";
                request.Method = "POST";
                request.Accept = "application/json; charset=utf-8";

                using (var streamWriter = new StreamWriter(request.GetRequestStream()))
                {
                    streamWriter.Write(json);
                    streamWriter.Flush();
                    streamWriter.Close();



                    var httpResponse = (HttpWebResponse)request.GetResponse();
                    using (var streamReader = new StreamReader(httpResponse.GetResponseStream()))
                    {
                        var result = streamReader.ReadToEnd();
                        // The response body is returned as raw text and not parsed. If anything
                        // throws, the empty catch leaves validEmail empty.
                        validEmail = result.ToString();
                    }
                }
            }
            catch (Exception ex)
            {
                
            }

            return validEmail;
        }

        public string ReportErrorToServerByPost(string msg, string email, string type)
        {
            string reply = "";
            // Returns the server's reply body unchanged. If any step throws, it returns an empty
            // string and sets _returnMessage.
            ReportErrorCommand cmd = new ReportErrorCommand
            {
                Message = msg,
                UserEmail = email,
                MessageType = type
            };

            string json = JsonConvert.SerializeObject(cmd, Formatting.Indented);

            try
            {
                HttpWebRequest request = WebRequest.Create("https://www.licensing.example/API/Test/ReportError") as HttpWebRequest;
                request.ContentType = "application/json; charset=utf-8";
                request.Method = "POST";
                request.Accept = "application/json; charset=utf-8";

                using (var streamWriter = new StreamWriter(request.GetRequestStream()))
                {
                    streamWriter.Write(json);
                    streamWriter.Flush();
                    streamWriter.Close();

                    var httpResponse = (HttpWebResponse)request.GetResponse();
                    using (var streamReader = new StreamReader(httpResponse.GetResponseStream()))
                    {
                        reply = streamReader.ReadToEnd();
                    }
                }
            }
            catch (Exception ex)
            {
                _returnMessage = "Not able to post message.";
            }

            return reply;
        }

        public string getCPUID()
        {
            string cpuID = "";
            try
            {
                // WMI yields one row per processor. The loop keeps the last ProcessorID, and if no
                // row comes back the result stays empty.
                ManagementObjectSearcher mbs = new ManagementObjectSearcher("Select ProcessorID From Win32_processor");
                ManagementObjectCollection mbsList = mbs.Get();
                foreach (ManagementObject mo in mbsList)
                {
                    cpuID = mo["ProcessorID"].ToString();
                }
            }
            catch (Exception ex)
            {
                // If the query fails, a new random GUID is used. The id then differs on every call
                // and will not match the id sent in a later request.
                cpuID = Guid.NewGuid().ToString();
            }
            return cpuID;
        }
    }

    /// <summary>
    /// Request body for the product demo key. Newtonsoft writes RequestDate as an ISO 8601 date
    /// string by default.
    /// </summary>
    public class GetProductLicenseKeyCommand
    {
        public string UserEmail { get; set; }
        public string CPUID { get; set; }
        public int KeyType { get; set; }
        public decimal Amount { get; set; }
        public string Product { get; set; }
        public DateTime RequestDate { get; set; }
        public string ClientVersion { get; set; }
        public string ClientInfo { get; set; }
    }

    /// <summary>
    /// Body shared by bDownloadDemoKey, bDownloadLicenseKey, bReleaseLicenseKey and MakePayment.
    /// KeyType 0 marks the demo request, and the others send 1.
    /// </summary>
    public class GetLicenseKeyCommand
    {
        public string UserEmail { get; set; }
        public string CPUID { get; set; }
        public int KeyType { get; set; }
        public decimal Amount { get; set; }
    }

    /// <summary>
    /// Reply shape for the key and payment calls; Success decides whether Message is written out as
    /// key text.
    /// </summary>
    public class GeneralResponseResult
    {
        public bool Success { get; set; }
        public string Message { get; set; }
    }

    public class ReportErrorCommand
    {
        public string Message { get; set; }
        public string UserEmail { get; set; }
        public string MessageType { get; set; }
    }

    public class UpdatePackageResult
    {
        public string FolderName { get; set; }
        public List<UpdateFile> ProgramFiles { get; set; }
    }

    public class UpdateFile
    {
        public string SoruceFile { get; set; }
        public string DestinationPath { get; set; }
    }

    /// <summary>
    /// Login body sent by CheckUserLoginUseByPost, with the password included in the JSON exactly
    /// as given.
    /// </summary>
    public class UserLogin
    {
        public string UserName { get; set; }
        public string Password { get; set; }
    }
}
