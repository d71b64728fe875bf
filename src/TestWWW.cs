/*
 * Stands in for a web request in tests: until a test calls setResponse, bytes and error both stay
 * null, which TestCoroutineManager treats as still loading. Each setResponse overload ends in the
 * byte-array one, which stores the result and adds a STATUS header.
 */
using System;
using System.Text;
using System.Collections.Generic;

namespace UnityEngine.Cloud.Analytics
{
    internal class TestWWW : BaseWWW
    {
        public TestWWW()
        {
            m_ResponseHeaders = new Dictionary<string, string>();
        }

        public override byte[] bytes
        {
            get { return m_Bytes; }
        }
        public override string error
        {
            get { return m_Error; }
        }

        public override Dictionary<string, string> responseHeaders
        {
            get { return m_ResponseHeaders; }
        }

        public override object WWW
        {
            get { return this; }
        }

        public void setResponse(string response)
        {
            // Gives a 200 response whose STATUS header reads HTTP/1.0 200 OK.
            setResponse(200, "OK", response, null, null);
        }


        public void setResponse(int statusCode, string statusMessage, string body, string error, Dictionary<string,string> responseHeaders)
        {
            // UTF8 GetBytes throws on a null body.
            setResponse(statusCode, statusMessage, Encoding.UTF8.GetBytes(body), error, responseHeaders);
        }
        
        public void setResponse(int statusCode, string statusMessage, byte[] bytes, string error, Dictionary<string,string> responseHeaders)
        {
            if (m_Bytes != null && m_Error != null)
            {
                throw new ApplicationException("Only set one of bytes or error");
            }

            m_Bytes = bytes;
            m_Error = error;

            if (responseHeaders != null)
            {
                m_ResponseHeaders = responseHeaders;
            }
            
            string statusLine = "HTTP/1.0 " + statusCode + " " + statusMessage;
            // Add throws if STATUS is already present, such as on a second call that keeps the
            // same header dictionary; a passed dictionary is stored and modified in place.
            m_ResponseHeaders.Add("STATUS", statusLine);
        }

        public override void Dispose() {}

        private string m_Error;
        private byte[] m_Bytes;
        private Dictionary<string, string> m_ResponseHeaders;
    }
}
