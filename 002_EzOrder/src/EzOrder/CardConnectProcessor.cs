/*
 * Builds JSON requests for card authorization, capture, void and refund, and hands each one to a
 * new CardConnectRestClient made from the endpoint and credentials stored on the instance.
 * vSetupMerchant must run first, because every request copies MID into merchid and every client is
 * built from ENDPOINT, USERNAME and PASSWORD. With the empty defaults, requests go out without
 * them. Responses come back to the caller as JObject, unchanged. formatAmtToCC_Capture turns a
 * decimal amount string into digits with two implied decimal places.
 */
using System;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;

namespace EzOrder
{
    class CardConnectProcessor
    {
        #region Attributes
        /// <summary>
        /// MID is sent as merchid in every request; the other three fields configure each client
        /// this class creates.
        /// </summary>
        public string MID = "";
        public string ENDPOINT = "";
        public string USERNAME = "";
        public string PASSWORD = "";
        #endregion

        #region Operation
        public void vSetupMerchant(string mid, string endPoint, string userName, string pwd)
        {
            this.MID = mid;
            this.ENDPOINT = endPoint;
            this.USERNAME = userName;
            this.PASSWORD = pwd;
        }

        /// <summary>
        /// The track key is added only when track1 is non-empty, and capture only when bCapture is
        /// true; otherwise those keys are left out of the request. Currency is always USD and
        /// tokenize is always Y.
        /// </summary>
        public JObject authTransactionWithTrack1(string orderID, string cc, string expiry, string amount, string name, string postalCode, string ccv2, string track1, bool bCapture)
        {
            //Create a JSON request using the Newtonsoft designated As JObject as:            
            JObject jsonRequest = new JObject();
            jsonRequest.Add("merchid", MID);
            jsonRequest.Add("orderid", orderID);
            jsonRequest.Add("account", cc);
            jsonRequest.Add("expiry", expiry);
            jsonRequest.Add("amount", amount);
            if (!string.IsNullOrEmpty(track1))
            {
                jsonRequest.Add("track", track1);
            }
            jsonRequest.Add("name", name);
            jsonRequest.Add("postal", postalCode);
            jsonRequest.Add("cvv2", ccv2);
            jsonRequest.Add("currency", "USD");
            jsonRequest.Add("tokenize", "Y");
            if (bCapture)
                jsonRequest.Add("capture", "Y");

            // A new client is created on every call, so changes to the credential fields take
            // effect on the next request.
            CardConnectRestClient ccapi = new CardConnectRestClient(this.ENDPOINT, this.USERNAME, this.PASSWORD);
            JObject jsonResponse = ccapi.authorizeTransaction(jsonRequest);

            return jsonResponse;
        }

        /// <summary>
        /// Sends the same fields as authTransactionWithTrack1 with bCapture true and no track, and
        /// also writes a trace line to the console.
        /// </summary>
        public JObject authTransactionWithCapture(string orderID, string cc, string expiry, string amount, string name, string postalCode, string ccv2)
        {
            Console.WriteLine("\nAuthorization With Capture Request");
            //Create a JSON request using the Newtonsoft designated As JObject as:      
            JObject jsonRequest = new JObject();
            jsonRequest.Add("merchid", MID);
            jsonRequest.Add("orderid", orderID);
            jsonRequest.Add("account", cc);
            jsonRequest.Add("expiry", expiry);
            jsonRequest.Add("amount", amount);
            jsonRequest.Add("name", name);
            jsonRequest.Add("postal", postalCode);
            jsonRequest.Add("cvv2", ccv2);
            jsonRequest.Add("currency", "USD");
            jsonRequest.Add("tokenize", "Y");
            jsonRequest.Add("capture", "Y");

            CardConnectRestClient ccapi = new CardConnectRestClient(this.ENDPOINT, this.USERNAME, this.PASSWORD);
            JObject jsonResponse = ccapi.authorizeTransaction(jsonRequest);

            return jsonResponse;
        }

        /// <summary>
        /// Amount goes out exactly as passed. Any formatting, such as formatAmtToCC_Capture, must
        /// be applied before this call.
        /// </summary>
        public JObject captureTransaction(string retref, string amount)
        {
            Console.WriteLine("\nCapture Transaction Request");
            //Create a JSON request using the Newtonsoft designated As JObject as:      
            JObject jsonRequest = new JObject();
            jsonRequest.Add("merchid", MID);
            jsonRequest.Add("amount", amount);
            jsonRequest.Add("currency", "USD");
            jsonRequest.Add("retref", retref);

            CardConnectRestClient ccapi = new CardConnectRestClient(this.ENDPOINT, this.USERNAME, this.PASSWORD);
            JObject jsonResponse = ccapi.captureTransaction(jsonRequest);

            return jsonResponse;
        }

        public JObject voidTransaction(string retref)
        {
            Console.WriteLine("\nVoid Transaction Request");
            //Create a JSON request using the Newtonsoft designated As JObject as:      
            JObject jsonRequest = new JObject();
            jsonRequest.Add("merchid", MID);
            // A void sends the fixed amount string 0 together with the retref of the transaction.
            jsonRequest.Add("amount", "0");
            jsonRequest.Add("currency", "USD");
            jsonRequest.Add("retref", retref);

            CardConnectRestClient ccapi = new CardConnectRestClient(this.ENDPOINT, this.USERNAME, this.PASSWORD);
            JObject jsonResponse = ccapi.voidTransaction(jsonRequest);

            return jsonResponse;
        }

        public JObject refundTransaction(string retref, string amt)
        {
            Console.WriteLine("\nRefund Transaction Request");
            //Create a JSON request using the Newtonsoft designated As JObject as:      
            JObject jsonRequest = new JObject();
            jsonRequest.Add("merchid", MID);
            jsonRequest.Add("amount", amt);
            jsonRequest.Add("currency", "USD");
            jsonRequest.Add("retref", retref);

            CardConnectRestClient ccapi = new CardConnectRestClient(this.ENDPOINT, this.USERNAME, this.PASSWORD);
            JObject jsonResponse = ccapi.refundTransaction(jsonRequest);

            return jsonResponse;
        }

        public string formatAmtToCC_Capture(string amt)
        {
            float famt = 0;
            // TryParse leaves famt at 0 for null or unparsable text, so bad input yields 000
            // instead of throwing. Parsing uses the current culture, while formatting uses the
            // invariant one.
            float.TryParse(amt, out famt);
            string myCurrency = famt.ToString("0.00", System.Globalization.CultureInfo.InvariantCulture);
            // Removing the point leaves the amount in cents: 12.5 formats as 12.50 and becomes
            // 1250.
            string formattedAmt = myCurrency.Replace(".", "");
            return formattedAmt;
        }
        #endregion
    }
}
