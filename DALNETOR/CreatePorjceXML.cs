/*
 * Builds the engine request XML for a job from a PorjDetail. JobXml writes the full job for create
 * (cmd 1) and edit (cmd 5), while ValidateFTP sends only the FTP block under cmd 80. Every
 * document has an EFB root with cmd as its first child, and Add writes each field as a child
 * element in call order. A null value becomes an empty element, so the set of elements stays fixed
 * whatever the detail leaves unset. Each call builds a fresh XmlDocument, so the class keeps no
 * state between requests.
 */
using System.Xml;

namespace DALNETOR
{
    /// <summary>
    /// Builds the engine requests about a job: create it (cmd 1), save an edited job (cmd 5) and
    /// check its FTP server (cmd 80). The fields go under the element names of the job that cmd 4
    /// returns.
    /// </summary>
    public class CreatePorjceXML
    {
        public string createXml(PorjDetail detail)
        {
            return JobXml(1, detail);
        }

        public string EditPorjXml(PorjDetail detail)
        {
            return JobXml(5, detail);
        }

        /// <summary>
        /// Uses the same Ftp helper as the job requests, so the server checked is described exactly
        /// as it would be saved.
        /// </summary>
        public string ValidateFTP(PorjDetail detail)
        {
            XmlDocument doc = new XmlDocument();
            XmlElement root = Root(doc, 80);
            Ftp(root, detail);
            return doc.OuterXml;
        }

        /// <summary>
        /// Appends EFB to the empty document and writes cmd first. It must run before any other Add
        /// on that document, since a document has only one root.
        /// </summary>
        private static XmlElement Root(XmlDocument doc, int cmd)
        {
            XmlElement root = doc.CreateElement("EFB");
            doc.AppendChild(root);
            Add(root, "cmd", cmd.ToString());
            return root;
        }

        /// <summary>
        /// InnerText escapes characters such as "&lt;" and "&amp;" instead of letting them form
        /// markup. Returning the element lets callers nest groups under it.
        /// </summary>
        private static XmlElement Add(XmlElement parent, string name, string value)
        {
            XmlElement element = parent.OwnerDocument.CreateElement(name);
            element.InnerText = value ?? "";
            parent.AppendChild(element);
            return element;
        }

        /// <summary>
        /// Writes the seven FTP fields under ftpsetting, in the same order for both the job
        /// requests and the cmd 80 check.
        /// </summary>
        private static void Ftp(XmlElement root, PorjDetail detail)
        {
            XmlElement ftp = Add(root, "ftpsetting", null);
            Add(ftp, "FtpServerAddr", detail.FtpServerAddr1);
            Add(ftp, "UploadUser", detail.UploadUser1);
            Add(ftp, "UploadPassword", detail.UploadPassword1);
            Add(ftp, "IsPASV", detail.IsPASV1);
            Add(ftp, "TimesOfRetry", detail.TimesOfRetry1);
            Add(ftp, "RetryDelay", detail.RetryDelay1);
            Add(ftp, "FtpServerPort", detail.FtpServerPort1);
        }

        private static string JobXml(int cmd, PorjDetail detail)
        {
            XmlDocument doc = new XmlDocument();
            XmlElement root = Root(doc, cmd);
            Add(root, "compList", detail.CompList);
            Add(root, "server", detail.Server);
            Add(root, "proj", detail.Proj);
            Add(root, "type", detail.Backtype);
            // The four vm fields are written only when the backup type is "7". For any other type,
            // including null, they are left out entirely rather than written empty.
            if (detail.Backtype == "7")
            {
                Add(root, "vmCpu", detail.VmCpu);
                Add(root, "vmMem", detail.VmMem);
                Add(root, "vmType", detail.VmType);
                Add(root, "vmVer", detail.VmVer);
            }
            Add(root, "disk", detail.Disk);
            Add(root, "volume", detail.Volume);
            Add(root, "destPath", detail.DestPath);
            Add(root, "destType", detail.DestType);
            Add(root, "userName", detail.UserName);
            Add(root, "password", detail.Password);
            Add(root, "dwSpeed", detail.DwSpeed);
            Add(root, "dwPRI", detail.DwPRI);
            Add(root, "dwCompressLevel", detail.DwCompressLevel);
            Add(root, "Filter", detail.Filter1);
            Add(root, "BackupType", detail.BackupType1);
            Add(root, "dataPsw", detail.DataPsw1);
            Add(root, "JobComment", detail.JobComment1);
            Add(root, "JobcompList", detail.JobCompList);
            Add(root, "MaxFileSize", detail.MaxFileSize1);
            Add(root, "FileList", detail.FileList1);
            // ExChangeFile is always written. A null list leaves it empty; otherwise each entry
            // becomes a File child through ToString, so two patterns give two File elements in
            // list order.
            XmlElement exclusions = Add(root, "ExChangeFile", null);
            if (detail.ExChangeFile != null)
            {
                foreach (object pattern in detail.ExChangeFile)
                {
                    Add(exclusions, "File", pattern.ToString());
                }
            }
            // Every job request carries the FTP block, whether or not FTP is used.
            Ftp(root, detail);

            // The email settings are grouped under one element, in the order written here.
            XmlElement email = Add(root, "email", null);
            Add(email, "EmailTitle", detail.EmailTitle1);
            Add(email, "EmailSender", detail.EmailSender1);
            Add(email, "EmailReceiver", detail.EmailReceiver1);
            Add(email, "EmailServer", detail.EmailServe1);
            Add(email, "EmailUserName", detail.EmailUserName1);
            Add(email, "EmailPassword", detail.EmailPassword1);
            Add(email, "EmailPort", detail.EmailPort1);
            Add(email, "SendBkSucc", detail.SendBkSucc1);
            Add(email, "SendBkFailed", detail.SendBkFailed1);
            Add(email, "UseSSL", detail.UseSSL1);
            Add(email, "Auth", detail.Auth1);

            XmlElement script = Add(root, "runscript", null);
            Add(script, "PreBKCommand", detail.PreBKCommand1);
            Add(script, "PreBKWorkDirectory", detail.PreBKWorkDirectory1);
            Add(script, "PreBKExeSetting", detail.PreBKExeSetting1);
            Add(script, "PreBKWorkArgument", detail.PreBKWorkArgument1);
            Add(script, "PostBKCommand", detail.PostBKCommand1);
            Add(script, "PostBKWorkDirectory", detail.PostBKWorkDirectory1);
            Add(script, "PostBKExeSetting", detail.PostBKExeSetting1);
            Add(script, "PostBKWorkArgument", detail.PostBKWorkArgument1);

            // The scheme nests three groups: simple, whose start splits the date and time into
            // year through minute; other, with run_missed and network_logon; and cleanup_plan. One
            // resulting path is EFB/backup_scheme/simple/start/year.
            XmlElement scheme = Add(root, "backup_scheme", null);
            Add(scheme, "scheme", detail.Scheme);
            XmlElement simple = Add(scheme, "simple", null);
            Add(simple, "type", detail.Type);
            XmlElement start = Add(simple, "start", null);
            Add(start, "year", detail.Year);
            Add(start, "month", detail.Month);
            Add(start, "day", detail.Day);
            Add(start, "hour", detail.Hour);
            Add(start, "minute", detail.Minute);
            Add(simple, "interval", detail.Interval);
            Add(simple, "backupday", detail.Backupday);
            Add(simple, "fullday", detail.Fullday);
            Add(simple, "incrementday", detail.Incrementday);
            XmlElement other = Add(scheme, "other", null);
            Add(other, "run_missed", detail.Run_missed);
            XmlElement logon = Add(other, "network_logon", null);
            // These username and password elements differ from the root-level userName and
            // password only by their parent and the case of one letter.
            Add(logon, "username", detail.Networkusername);
            Add(logon, "password", detail.Networkpassword);
            XmlElement cleanup = Add(scheme, "cleanup_plan", null);
            Add(cleanup, "use_size", detail.Use_size);
            Add(cleanup, "use_day", detail.Use_day);
            Add(cleanup, "max_backup", detail.Max_backup);
            Add(cleanup, "keep_backup", detail.Keep_backup);
            return doc.OuterXml;
        }
    }
}
