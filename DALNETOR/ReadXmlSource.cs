using System.IO;
using System.Xml;

namespace DALNETOR
{
    /// <summary>
    /// The program's texts in the product language: resource\&lt;ProductLanguage&gt;\Language.xml holds
    /// one element per key under the Section of its number.
    /// </summary>
    public class ReadXmlSource
    {
        private static XmlDocument language;

        /// <summary>
        /// Returns the text of the key in the section, or "" when the file has no such entry.
        /// </summary>
        public static string ReadNodeString(int section, string key)
        {
            if (language == null)
            {
                XmlDocument doc = new XmlDocument();
                using (StreamReader reader = new StreamReader(Program.m_DMexePath + "resource\\" + Program.registerInfo.ProductLanguage + "\\Language.xml"))
                {
                    doc.Load(reader);
                }
                language = doc;
            }
            XmlNode node = language.DocumentElement.SelectSingleNode("Section[@id='" + section + "']/" + key);
            return node == null ? "" : node.InnerText;
        }
    }
}
