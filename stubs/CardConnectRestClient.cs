// Stand-in for the card gateway's REST client (a billing service that can't be reached here): every request is declined.
using Newtonsoft.Json.Linq;

public class CardConnectRestClient
{
    private string m_strEndpoint;

    /// <summary>
    /// The user name and password are dropped and nothing is contacted; the real client
    /// authenticates its requests with them.
    /// </summary>
    public CardConnectRestClient(string strEndpoint, string strUserName, string strPassword)
    {
        m_strEndpoint = strEndpoint;
    }

    public JObject authorizeTransaction(JObject request)
    {
        return jDecline(request);
    }

    public JObject captureTransaction(JObject request)
    {
        return jDecline(request);
    }

    public JObject voidTransaction(JObject request)
    {
        return jDecline(request);
    }

    public JObject refundTransaction(JObject request)
    {
        return jDecline(request);
    }

    private JObject jDecline(JObject request)
    {
        JObject response = new JObject();
        response.Add("respstat", "C");
        response.Add("respcode", "05");
        response.Add("resptext", "Declined");
        response.Add("amount", request["amount"] != null ? request["amount"].ToString() : "0");
        return response;
    }
}
