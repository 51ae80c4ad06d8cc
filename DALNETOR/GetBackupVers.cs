/*
 * Builds the engine requests about an image's backup versions. Cmd 35 asks for the list of
 * versions and adds the user name and password. Cmd 42 restores one version picked from a
 * BackupVers. Both start from Image, which writes the EFB root, cmd and six fields naming the job
 * and image, so both requests share the same leading elements. Null values are written as empty
 * elements.
 */
using System.Xml;

namespace DALNETOR
{
    /// <summary>
    /// Builds the engine requests about an image: the list of its backup versions (cmd 35, the
    /// reply JobsVerInfo reads) and the restore of one version (cmd 42).
    /// </summary>
    public class GetBackupVers
    {
        public string CreateBackupVersXmlString(CreateBackupVersXml backupVerXml)
        {
            XmlDocument doc = new XmlDocument();
            XmlElement root = Image(doc, 35, backupVerXml);
            Add(root, "UserName", backupVerXml.UserName);
            Add(root, "Password", backupVerXml.Password);
            return doc.OuterXml;
        }

        /// <summary>
        /// The version to restore is picked by BackupNo and ImgNo from backupVers; every other
        /// field comes from backupVerXml.
        /// </summary>
        public string CreateRestoreXmlString(CreateBackupVersXml backupVerXml, BackupVers backupVers)
        {
            XmlDocument doc = new XmlDocument();
            XmlElement root = Image(doc, 42, backupVerXml);
            Add(root, "PorjType", backupVerXml.PorjTypeData);
            Add(root, "BackupNo", backupVers.BackupNo1);
            Add(root, "ImgNo", backupVers.ImgNo1);
            Add(root, "QuickID", backupVerXml.QuickID);
            Add(root, "Universal", backupVerXml.Universal);
            Add(root, "Vmc", backupVerXml.Vmc);
            Add(root, "DesNetPath", backupVerXml.DesNetPath1);
            Add(root, "DesNetUser", backupVerXml.DesNetUser1);
            Add(root, "DesNetPass", backupVerXml.DesNetPass1);
            return doc.OuterXml;
        }

        /// <summary>The request's root with the image and the job it belongs to.</summary>
        private static XmlElement Image(XmlDocument doc, int cmd, CreateBackupVersXml backupVerXml)
        {
            // The root must be appended before any Add, since Add reaches the document through the
            // parent's OwnerDocument.
            XmlElement root = doc.CreateElement("EFB");
            doc.AppendChild(root);
            Add(root, "cmd", cmd.ToString());
            Add(root, "compList", backupVerXml.Complist);
            Add(root, "server", backupVerXml.Server);
            Add(root, "proj", backupVerXml.Proj);
            Add(root, "type", backupVerXml.Type);
            Add(root, "JobNo", backupVerXml.JobNo1);
            Add(root, "dataPsw", backupVerXml.DataPsw1);
            return root;
        }

        /// <summary>
        /// A null value becomes an empty element, so every field name is always present in the
        /// request.
        /// </summary>
        private static void Add(XmlElement parent, string name, string value)
        {
            XmlElement element = parent.OwnerDocument.CreateElement(name);
            element.InnerText = value ?? "";
            parent.AppendChild(element);
        }
    }
}
