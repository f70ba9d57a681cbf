/*
 * Builds an XML-RPC weblogUpdates.ping call with the title and url as string parameters, posts it
 * as UTF-8 text/xml to the ping server, and loads the server's reply into a static XmlDocument
 * that all callers share. ParseXml then reads that reply's struct members and either returns the
 * message or throws it as an exception. Call SendRequest before reading ResponcedXmlDocument,
 * because each call replaces the stored reply.
 */
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Xml;

namespace BELVOVEX.NET.Clients
{
    public class RPCClient
    {
        /// <summary>
        /// Stays null until the first SendRequest and is shared by every caller.
        /// </summary>
        protected static XmlDocument m_ResponcedXmlDocument = null;

        // The answer to the last request
        public static XmlDocument ResponcedXmlDocument
        {
            get { return m_ResponcedXmlDocument; }
        }

        // Send the XML-RPC call weblogUpdates.ping(title, url) and keep the answer
        public static void SendRequest(string pingUrl, string url, string title)
        {
            XmlDocument request = new XmlDocument();
            XmlElement parameters = request.CreateElement("params");
            request.AppendChild(request.CreateElement("methodCall"));
            request.DocumentElement.AppendChild(request.CreateElement("methodName")).InnerText = "weblogUpdates.ping";
            request.DocumentElement.AppendChild(parameters);
            // The server gets the parameters in this order, title first and url second, each as
            // <param><value><string>text</string></value></param> inside <params>.
            foreach (string value in new string[] { title, url })
            {
                parameters.AppendChild(request.CreateElement("param"))
                    .AppendChild(request.CreateElement("value"))
                    .AppendChild(request.CreateElement("string")).InnerText = value;
            }

            // OuterXml of this document has no XML declaration, so one is added here; it names no
            // encoding, which XML reads as UTF-8 and so matches the bytes.
            byte[] data = Encoding.UTF8.GetBytes("<?xml version=\"1.0\"?>" + request.OuterXml);
            WebRequest webRequest = WebRequest.Create(pingUrl);
            webRequest.Method = "POST";
            webRequest.ContentType = "text/xml";
            using (Stream requestStream = webRequest.GetRequestStream())
            {
                requestStream.Write(data, 0, data.Length);
            }

            // The field is replaced before the response is read, so if GetResponse or Load throws,
            // it holds an empty document rather than the previous answer.
            m_ResponcedXmlDocument = new XmlDocument();
            using (WebResponse webResponse = webRequest.GetResponse())
            {
                m_ResponcedXmlDocument.Load(webResponse.GetResponseStream());
            }
        }

        // Return the answer's message; throw with it when the answer is a fault or its flerror is true
        public static string ParseXml(XmlDocument document)
        {
            XmlNode fault = document.SelectSingleNode("/methodResponse/fault");
            // A fault reply carries its text in faultString, and a normal reply carries it in
            // message.
            string message = GetMember(document, fault == null ? "message" : "faultString");
            string flerror = GetMember(document, "flerror");

            // The flerror test is an exact match on "1" or "true", so a missing flerror (an empty
            // string) counts as success.
            if (fault != null || flerror == "1" || flerror == "true")
            {
                throw new Exception(message);
            }

            return message;
        }

        // Get the value of a struct member of the answer
        protected static string GetMember(XmlDocument document, string name)
        {
            // The search matches a member with this name anywhere in the reply and takes the first
            // one in document order.
            XmlNode value = document.SelectSingleNode("//member[name='" + name + "']/value");
            return (value == null) ? String.Empty : value.InnerText.Trim();
        }
    }
}
