// Part of the backup engine stand-in (see EfbEngine.cs): the jobs it keeps, in jobs.xml beside
// machine.xml. Create (cmd 1), list (cmd 2), delete (cmd 3), get (cmd 4) and edit (cmd 5). A job is
// kept as the fields of its create request, under the same names, with JobNo, CreateTime and
// LastBackup that the engine sets.
using System;
using System.Globalization;
using System.IO;
using System.Xml;

namespace EfbEngineStub
{
    public partial class EfbEngine
    {
        private static XmlDocument jobs;

        /// <summary>The root &lt;Jobs&gt; with one &lt;Job&gt; per job.</summary>
        protected static XmlElement Jobs
        {
            get
            {
                if (jobs == null)
                {
                    jobs = new XmlDocument();
                    string file = Path.Combine(Machine.Folder, "jobs.xml");
                    if (File.Exists(file))
                    {
                        jobs.Load(file);
                    }
                    else
                    {
                        jobs.LoadXml("<Jobs/>");
                    }
                }
                return jobs.DocumentElement;
            }
        }

        protected static void SaveJobs()
        {
            jobs.Save(Path.Combine(Machine.Folder, "jobs.xml"));
        }

        /// <summary>The job of that name (and number, when one is given), or null.</summary>
        protected static XmlElement FindJob(string proj, string jobNo)
        {
            foreach (XmlElement job in Jobs.SelectNodes("Job"))
            {
                if (Machine.Text(job, "proj") == proj && (jobNo == "" || Machine.Text(job, "JobNo") == jobNo))
                {
                    return job;
                }
            }
            return null;
        }

        /// <summary>Where the job's image lies: &lt;destPath&gt;&lt;proj&gt;\&lt;proj&gt;.tbr.</summary>
        protected static string ImagePath(XmlElement job)
        {
            string proj = Machine.Text(job, "proj");
            return Machine.MapPath(Machine.Text(job, "destPath") + proj + "\\" + proj + ".tbr");
        }

        protected string Cmd1(XmlElement request)
        {
            string proj = Machine.Text(request, "proj");
            if (proj == "" || FindJob(proj, "") != null)
            {
                return Reply(1, ErrRequest, "");
            }
            XmlElement job = (XmlElement)Jobs.OwnerDocument.ImportNode(request, true);
            XmlElement stored = Jobs.OwnerDocument.CreateElement("Job");
            foreach (XmlNode field in job.ChildNodes)
            {
                if (field.Name != "cmd")
                {
                    stored.AppendChild(field.CloneNode(true));
                }
            }
            int number = 1;
            foreach (XmlElement other in Jobs.SelectNodes("Job"))
            {
                number = Math.Max(number, int.Parse(Machine.Text(other, "JobNo")) + 1);
            }
            Set(stored, "JobNo", number.ToString(CultureInfo.InvariantCulture));
            Set(stored, "CreateTime", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture));
            Set(stored, "LastBackup", "");
            Jobs.AppendChild(stored);
            SaveJobs();
            return Reply(1, 0, Element("JobNo", number));
        }

        protected string Cmd2(XmlElement request)
        {
            string list = "";
            foreach (XmlElement job in Jobs.SelectNodes("Job"))
            {
                list += "<Jobs>" + Element("projName", Machine.Text(job, "proj")) + Element("JobNo", Machine.Text(job, "JobNo"))
                    + Element("server", Machine.Text(job, "server")) + Element("destType", Machine.Text(job, "destType"))
                    + Element("DataPsw", Machine.Text(job, "dataPsw")) + Element("IsSch", "0") + Element("type", Machine.Text(job, "type")) + "</Jobs>";
            }
            return Reply(2, 0, "<proj>" + list + "</proj>");
        }

        protected string Cmd3(XmlElement request)
        {
            XmlElement job = FindJob(Machine.Text(request, "proj"), Machine.Text(request, "JobNo"));
            if (job == null)
            {
                return Reply(3, ErrNoJob, "");
            }
            Jobs.RemoveChild(job);
            SaveJobs();
            return Reply(3, 0, "");
        }

        /// <summary>The job with BkInterval, the whole days since its last backup; its unset numeric email fields are 0.</summary>
        protected string Cmd4(XmlElement request)
        {
            XmlElement job = FindJob(Machine.Text(request, "proj"), Machine.Text(request, "JobNo"));
            if (job == null)
            {
                return Reply(4, ErrNoJob, "");
            }
            job = (XmlElement)job.CloneNode(true);
            foreach (XmlNode field in job.SelectNodes("email/EmailPort | email/SendBkSucc | email/SendBkFailed | email/UseSSL | email/Auth"))
            {
                if (field.InnerText == "")
                {
                    field.InnerText = "0";
                }
            }
            DateTime last;
            int days = DateTime.TryParse(Machine.Text(job, "LastBackup"), CultureInfo.InvariantCulture, DateTimeStyles.None, out last) ? (int)(DateTime.Now - last).TotalDays : 0;
            return Reply(4, 0, job.InnerXml + Element("BkInterval", days));
        }

        protected string Cmd5(XmlElement request)
        {
            XmlElement job = FindJob(Machine.Text(request, "proj"), "");
            if (job == null)
            {
                return Reply(5, ErrNoJob, "");
            }
            foreach (XmlNode field in request.ChildNodes)
            {
                if (field.Name != "cmd")
                {
                    XmlNode old = job.SelectSingleNode(field.Name);
                    XmlNode copy = Jobs.OwnerDocument.ImportNode(field, true);
                    if (old != null)
                    {
                        job.ReplaceChild(copy, old);
                    }
                    else
                    {
                        job.AppendChild(copy);
                    }
                }
            }
            SaveJobs();
            return Reply(5, 0, "");
        }

        protected static void Set(XmlElement job, string name, string value)
        {
            XmlNode field = job.SelectSingleNode(name);
            if (field == null)
            {
                field = job.AppendChild(job.OwnerDocument.CreateElement(name));
            }
            field.InnerText = value;
        }
    }
}
