using System.Security;
using System.Xml;

namespace DALNETOR
{
    public class ErrorInfoRes
    {
        /// <summary>
        /// Expects XML whose root has a dwErr child; a value of "0" returns an empty string without
        /// calling the engine.
        /// </summary>
        public static string ErrorrInfoCode(string code)
        {

            XmlDocument doc2 = new XmlDocument();
            doc2.LoadXml(code);
            XmlNode rootNode2 = doc2.DocumentElement;
            if (rootNode2.SelectSingleNode("dwErr").InnerText != "0")
            {
                // Escaping keeps a code containing < or & from breaking the request sent as
                // command 7.
                string errorXml = LoadMain.efbComOcx.OpFuncIm("<EFB><cmd>7</cmd><dwErr>" + SecurityElement.Escape(rootNode2.SelectSingleNode("dwErr").InnerText.ToString()) + "</dwErr></EFB>").ToString();
                XmlDocument doc = new XmlDocument();
                doc.LoadXml(errorXml);
                XmlNode rootNode = doc.DocumentElement;
                return rootNode.SelectSingleNode("ErrMsg").InnerText.ToString();
            }
            else
            {
                return "";

            }
        }
        public static string GetErrorMsg(string dwError) 
        {
            // Only the exact text "0" counts as success.
            if (dwError != "0")
            {
                string errorXml = LoadMain.efbComOcx.OpFuncIm("<EFB><cmd>7</cmd><dwErr>" + SecurityElement.Escape(dwError) + "</dwErr></EFB>").ToString();
                XmlDocument doc = new XmlDocument();
                doc.LoadXml(errorXml);
                XmlNode rootNode = doc.DocumentElement;
                return rootNode.SelectSingleNode("ErrMsg").InnerText.ToString();
            }
            else
            {
                return "";

            }
        }
    }
}
