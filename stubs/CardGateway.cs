// Stands in for the card gateway that FormCreditCardProcessor posts to (a billing service that can't be reached here): an HTTP listener on 127.0.0.1 that declines every charge.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;

public class CardGateway : IDisposable
{
    private readonly HttpListener m_listener = new HttpListener();

    /// <summary>The address to give as the settings' Credit Card Processor URL.</summary>
    public readonly string Url;

    /// <summary>The form body of the last charge posted.</summary>
    public string LastRequest = "";

    public CardGateway()
    {
        TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
        probe.Start();
        int iPort = ((IPEndPoint)probe.LocalEndpoint).Port;
        probe.Stop();
        Url = "http://127.0.0.1:" + iPort + "/gateway/";
        m_listener.Prefixes.Add(Url);
        m_listener.Start();
        m_listener.BeginGetContext(OnRequest, null);
    }

    /// <summary>
    /// Answers one '|'-separated line: response code 2 (declined), subcode 1, reason code 2,
    /// reason text, authorization code, AVS code, transaction ID 0.
    /// </summary>
    private void OnRequest(IAsyncResult result)
    {
        HttpListenerContext context;
        try
        {
            context = m_listener.EndGetContext(result);
            m_listener.BeginGetContext(OnRequest, null);
        }
        catch (Exception)
        {
            return;
        }
        using (StreamReader reader = new StreamReader(context.Request.InputStream))
        {
            LastRequest = reader.ReadToEnd();
        }
        byte[] answer = Encoding.UTF8.GetBytes("2|1|2|This transaction has been declined.|000000|P|0|");
        context.Response.ContentType = "text/plain";
        context.Response.ContentLength64 = answer.Length;
        context.Response.OutputStream.Write(answer, 0, answer.Length);
        context.Response.Close();
    }

    public void Dispose()
    {
        m_listener.Close();
    }
}
