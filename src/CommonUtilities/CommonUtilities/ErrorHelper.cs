/*
 * Turns any exception into a SOAP client fault for web service callers, logging the message first.
 */
using System;
using System.Web.Services.Protocols;
using System.Web;
using System.Xml;

namespace CommonUtilities
{
    public class ErrorHelper
    {
        public ErrorHelper()
        {
        }

        public static void HandleError(Exception ex)
        {
            //Throw an error to the calling code
            XmlDocument xmlDoc = new XmlDocument();
            XmlNode soapNode = xmlDoc.CreateNode(XmlNodeType.Element, SoapException.DetailElementName.Name,
                SoapException.DetailElementName.Namespace);
            soapNode.InnerText = ex.Message;

            LogInfo.WriteLog(" ERROR : Returning to client. Message : " + ex.Message);

            // The fault carries the message both as text and inside a SOAP detail element, with
            // the current request URL as the actor. It therefore needs a live HttpContext, and the
            // method always ends by throwing.
            SoapException soapEx = new SoapException(ex.Message, SoapException.ClientFaultCode,
                System.Web.HttpContext.Current.Request.Url.AbsoluteUri, soapNode);

            throw soapEx;
        }
    }
}
