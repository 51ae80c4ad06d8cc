// Part of the backup engine stand-in (see EfbEngine.cs): the one-click system backup. The default
// destination drive (cmd 61), the disks and volumes of the machine (cmd 34), the recovery manager
// boot entry (cmd 52 asks whether it is active, cmd 51 sets it; kept in recoverymanager.txt beside
// jobs.xml) and running a job now (cmd 8): a task of type "1" whose work writes a new version of
// the job's image from the folders of its source volumes. When the destination cannot be written
// the task asks (cmd 15, Type 9) whether to go on; going on tries again at the end.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml;

namespace EfbEngineStub
{
    public partial class EfbEngine
    {
        protected string Cmd61(XmlElement request)
        {
            return Reply(61, 0, Element("drive", Machine.Text(Machine.Data, "DefaultDrive")));
        }

        /// <summary>The disks with their volumes; a volume's DataSize is what its folder holds.</summary>
        protected string Cmd34(XmlElement request)
        {
            string disks = "";
            foreach (XmlElement disk in Machine.Data.SelectNodes("Disk"))
            {
                disks += "<Disk>" + Element("ID", Machine.Text(disk, "ID")) + Element("TotalSize", Machine.Text(disk, "TotalSize"))
                    + Element("IsSystem", Machine.Text(disk, "IsSystem")) + Element("IsDyn", Machine.Text(disk, "IsDyn")) + Element("IsActive", Machine.Text(disk, "IsActive"));
                foreach (XmlElement volume in disk.SelectNodes("Volume"))
                {
                    double mb = Machine.FolderSize(Machine.MapPath(Machine.Text(volume, "Letter") + ":\\")) / 1048576.0;
                    disks += "<Volume>" + Element("IsSystem", Machine.Text(volume, "IsSystem")) + Element("TotalSize", Machine.Text(volume, "TotalSize"))
                        + Element("DataSize", mb < 1024 ? mb.ToString("0.00", CultureInfo.InvariantCulture) + "M" : (mb / 1024).ToString("0.00", CultureInfo.InvariantCulture) + "G")
                        + Element("Letter", Machine.Text(volume, "Letter")) + Element("FsType", Machine.Text(volume, "FsType")) + "</Volume>";
                }
                disks += "</Disk>";
            }
            return Reply(34, 0, disks);
        }

        private static string RecoveryManagerFile
        {
            get { return Path.Combine(Machine.Folder, "recoverymanager.txt"); }
        }

        protected string Cmd52(XmlElement request)
        {
            return Reply(52, 0, Element("active", File.Exists(RecoveryManagerFile) ? File.ReadAllText(RecoveryManagerFile) : "0"));
        }

        protected string Cmd51(XmlElement request)
        {
            File.WriteAllText(RecoveryManagerFile, Machine.Text(request, "type") == "1" ? "1" : "0");
            return Reply(51, 0, "");
        }

        /// <summary>
        /// Runs the job now. Its type says what it takes from the system disk (IsSystem 254): "3" the
        /// system volume, otherwise every volume. The job's first backup starts its image anew.
        /// </summary>
        protected string Cmd8(XmlElement request)
        {
            XmlElement job = FindJob(Machine.Text(request, "proj"), Machine.Text(request, "JobNo"));
            if (job == null)
            {
                return Reply(8, ErrNoJob, "");
            }
            string image = ImagePath(job);
            string drive = Machine.MapPath(Machine.Text(job, "destPath").Substring(0, 2) + "\\");
            Dictionary<string, string> volumes = new Dictionary<string, string>();
            List<string> files = new List<string>();
            EngineTask task = new EngineTask();
            task.Type = "1";
            task.Seconds = double.Parse(Machine.Text(Machine.Data, "TaskSeconds"), CultureInfo.InvariantCulture);
            foreach (XmlNode letter in Machine.Data.SelectNodes("Disk[IsSystem='254']/Volume" + (Machine.Text(job, "type") == "3" ? "[IsSystem!='0']" : "") + "/Letter"))
            {
                string folder = Machine.MapPath(letter.InnerText + ":\\");
                volumes[letter.InnerText] = folder;
                task.TotalSize += Machine.FolderSize(folder);
                if (Directory.Exists(folder))
                {
                    foreach (string file in Directory.GetFiles(folder, "*", SearchOption.AllDirectories))
                    {
                        if (Path.GetFullPath(file) != Path.GetFullPath(image))
                        {
                            files.Add(Machine.MachinePath(file));
                        }
                    }
                }
            }
            task.Files = files.ToArray();
            if (!Writable(drive, image))
            {
                task.Questions.Add(new KeyValuePair<int, string>(0, Reply(15, 0, Element("Type", "9"))));
            }
            task.Work = delegate
            {
                if (!Writable(drive, image))
                {
                    return ErrNotWritable;
                }
                if (Machine.Text(job, "LastBackup") == "")
                {
                    File.Delete(image);
                }
                string password = Machine.Text(job, "dataPsw");
                ImageFile.AddVersion(image, Machine.Text(job, "proj"), Machine.Text(job, "type"),
                    password == "" ? "" : BitConverter.ToString(MD5.Create().ComputeHash(Encoding.Default.GetBytes(password))).Replace("-", ""), volumes, Excluded(job));
                Set(job, "LastBackup", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture));
                SaveJobs();
                return 0;
            };
            lock (Tasks)
            {
                Tasks["1"] = task;
            }
            return Reply(8, 0, "");
        }

        /// <summary>
        /// Whether a file (by its machine path) matches one of the job's file exclusions: a name or
        /// pattern (*.mp3, file?.txt) matches the file name, a path the whole path (C:\Data\old.log),
        /// a path ending in \ a folder and everything in it (D:\Downloads\, *\Temp\).
        /// </summary>
        private static Func<string, bool> Excluded(XmlElement job)
        {
            List<Regex> patterns = new List<Regex>();
            foreach (XmlNode entry in job.SelectNodes("ExChangeFile/File"))
            {
                string pattern = entry.InnerText.Trim();
                bool isPath = pattern.Contains(@"\");
                string regex = Regex.Escape(pattern).Replace(@"\*", isPath ? ".*" : @"[^\\]*").Replace(@"\?", @"[^\\]");
                if (pattern != "")
                {
                    patterns.Add(new Regex(isPath ? "^" + regex + (pattern.EndsWith(@"\") ? "" : "$") : @"(^|\\)" + regex + "$", RegexOptions.IgnoreCase));
                }
            }
            return delegate(string file) { return patterns.Exists(delegate(Regex pattern) { return pattern.IsMatch(file); }); };
        }

        /// <summary>Whether the destination drive is there and the image's folder can be made.</summary>
        private static bool Writable(string drive, string image)
        {
            try
            {
                return Directory.Exists(drive) && Directory.CreateDirectory(Path.GetDirectoryName(image)).Exists;
            }
            catch (IOException)
            {
                return false;
            }
            catch (UnauthorizedAccessException)
            {
                return false;
            }
        }
    }
}
