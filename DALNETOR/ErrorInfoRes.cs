/*
 * Turns a numeric error code into message text. The code goes inside a request with cmd 7, which
 * is passed to LoadMain.efbComOcx.OpFuncIm, and the method returns the ErrMsg element of the XML
 * that comes back. A code of "0" returns an empty string without any call.
 */
using System.Security;
using System.Xml;

namespace DALNETOR
{
    public class ErrorInfoRes
    {
        public static string ErrorrInfoCode(string stringXml)
        {

            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.LoadXml(stringXml);
            XmlNode root = xmlDoc.DocumentElement;
            // If the reply has no dwErr element, SelectSingleNode returns null and reading
            // InnerText throws NullReferenceException.
            if (root.SelectSingleNode("dwErr").InnerText != "0")
            {
                // SecurityElement.Escape keeps characters such as < or & in the code from breaking
                // the request XML.
                string errorXml = LoadMain.efbComOcx.OpFuncIm("<EFB><cmd>7</cmd><dwErr>" + SecurityElement.Escape(root.SelectSingleNode("dwErr").InnerText) + "</dwErr></EFB>").ToString();
                XmlDocument doc = new XmlDocument();
                doc.LoadXml(errorXml);
                XmlNode rootNode = doc.DocumentElement;
                return rootNode.SelectSingleNode("ErrMsg").InnerText;
            }
            else
            {
                return "";

            }
        }
        /// <summary>
        /// Does the same lookup as ErrorrInfoCode, but takes the code string directly instead of a
        /// reply document.
        /// </summary>
        public static string GetErrorMsg(string dwError) 
        {
            if (dwError != "0")
            {
                string errorXml = LoadMain.efbComOcx.OpFuncIm("<EFB><cmd>7</cmd><dwErr>" + SecurityElement.Escape(dwError) + "</dwErr></EFB>").ToString();
                XmlDocument doc = new XmlDocument();
                doc.LoadXml(errorXml);
                XmlNode rootNode = doc.DocumentElement;
                return rootNode.SelectSingleNode("ErrMsg").InnerText;
            }
            else
            {
                return "";

            }
        }
    }
}
