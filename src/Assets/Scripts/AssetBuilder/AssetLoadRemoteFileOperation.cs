/**
 * AssetLoadRemoteFileOperation
 * ************/

using UnityEngine;
using UnityEngine.Networking;
using System.Net.Sockets;
using System.Net.Security;
using System;

public class AssetLoadRemoteFileOperation : AssetLoadOperation
{
    UnityWebRequest m_request;
    protected string m_DownloadUrl;
    protected string m_Error;
    private float m_ElapsedTime;
    private float m_Timeout;

    private string m_RequestTxt = string.Empty;

    public AssetLoadRemoteFileOperation(string url, float timeout = -1)
    {
        m_DownloadUrl = url;
        m_Timeout = timeout;
    }

    public string Error {
        // Falls back to the request's own error when none has been copied into m_Error yet.
        get { return string.IsNullOrEmpty(m_Error) && m_request != null ? m_request.error : m_Error; }
    }

    public string RequestTxt
    {
        get { return m_RequestTxt; }
    }

    private static bool CheckValidationResult(object sender, System.Security.Cryptography.X509Certificates.X509Certificate c, System.Security.Cryptography.X509Certificates.X509Chain chain, SslPolicyErrors errors) {
        // Accepts a certificate only when no SSL policy errors were reported.
        return errors == SslPolicyErrors.None;
    }

    public void Start()
    {
        m_request = UnityWebRequest.Get(m_DownloadUrl);
        // The callback is static and process-wide, so each Start replaces any other callback set
        // before.
        System.Net.ServicePointManager.ServerCertificateValidationCallback = new System.Net.Security.RemoteCertificateValidationCallback(CheckValidationResult);
        m_request.Send();
    }

    public void Clear()
    {
        // An exception from Dispose is logged rather than thrown; m_request is null afterwards, so
        // IsDone must not be called again.
        try
        {
            if (m_request != null)
            {
                m_request.Dispose();
                m_request = null;
            }
        }
        catch (Exception ex)
        {
            Debug.Log(ex.ToString());
        }
    }

    public override bool Update()
    {
        // Before Start there is no request, so the caller keeps waiting.
        if (m_request == null)
            return true;

        if (!string.IsNullOrEmpty(m_request.error))
        {
            m_Error = m_request.error;
            return false;
        }

        if (m_request.isDone)
        {
            // The body text is read once the request reports done.
            m_RequestTxt = m_request.downloadHandler.text;
            return false;
        }

        return true;
    }

    public override bool IsDone()
    {
        // Needs m_request to be set; it also fills RequestTxt, so yielding on this operation alone
        // still captures the body.
        bool done = !string.IsNullOrEmpty(m_Error) || m_request.isDone;
        if(done)
        {
            if (m_request.downloadHandler != null)
            {
                m_RequestTxt = m_request.downloadHandler.text;
            }

        }
        return done;
    }
}
