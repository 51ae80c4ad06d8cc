// Part of the backup engine stand-in (see EfbEngine.cs): restoring an image. A disk or volume restore
// asks for the default targets of the image's disk (cmd 39) or volumes (cmd 40), the original ones
// when the machine still has them, and sends its mapping (cmd 41). A file restore opens a version
// on the engine's visible control (cmd 12), which shows the version's files with check boxes;
// cmd 6 checks all (Flag 0) or none (Flag 1), cmd 13 keeps the checked files. cmd 42 then starts
// the restore prepared last: a task of type "2" whose work writes the image's files to their
// targets (the mapped volumes; or, for files, the original place when DesNetPath is empty, else
// <DesNetPath>\<letter>\<path>). Its volumes are folders it can write while the system runs, so
// it never asks to go on in the pre-OS environment (cmd 15 Type 6).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using System.Xml;

namespace EfbEngineStub
{
    public partial class EfbEngine
    {
        /// <summary>The restore that cmd 42 starts: the image, its version and the target of each file.</summary>
        private class Restore
        {
            public string Image;
            public string BackupNo;
            public Dictionary<string, string> Volumes;
            public List<string> Files;
        }

        private static Restore prepared;
        private System.Windows.Forms.TreeView browser;
        private string browsedImage;
        private string browsedVersion;

        /// <summary>The image of the job and the letters of its version, or null when either is missing.</summary>
        private static string[] Version(XmlElement request, out string image)
        {
            image = null;
            XmlElement job = (XmlElement)Jobs.SelectSingleNode("Job[JobNo='" + Machine.Text(request, "JobNo") + "']");
            if (job == null || !File.Exists(ImagePath(job)))
            {
                return null;
            }
            image = ImagePath(job);
            string letters = Machine.Text(ImageFile.Describe(image), "Vers[@BackupNo='" + Machine.Text(request, "BackupNo") + "']/@Volume");
            return letters == "" ? null : letters.Split(',');
        }

        protected string Cmd39(XmlElement request)
        {
            string image;
            string[] letters = Version(request, out image);
            if (letters == null)
            {
                return Reply(39, ErrNoJob, "");
            }
            string disks = "";
            foreach (XmlElement disk in Machine.Data.SelectNodes("Disk"))
            {
                foreach (string letter in letters)
                {
                    if (disk.SelectSingleNode("Volume[Letter='" + letter + "']") != null)
                    {
                        disks += "<Disk>" + Element("ID", Machine.Text(disk, "ID")) + Element("default", Machine.Text(disk, "ID")) + "</Disk>";
                        break;
                    }
                }
            }
            return Reply(39, 0, disks);
        }

        protected string Cmd40(XmlElement request)
        {
            string image;
            string[] letters = Version(request, out image);
            if (letters == null)
            {
                return Reply(40, ErrNoJob, "");
            }
            string volumes = "";
            foreach (string letter in letters)
            {
                bool there = Machine.Data.SelectSingleNode("Disk/Volume[Letter='" + letter + "']") != null;
                volumes += "<Volume>" + Element("Letter", letter) + Element("default", there ? letter : "") + "</Volume>";
            }
            return Reply(40, 0, volumes);
        }

        /// <summary>The mapping of a disk (its volumes to the target disk's, in order) or of one volume.</summary>
        protected string Cmd41(XmlElement request)
        {
            string image;
            string[] letters = Version(request, out image);
            if (letters == null)
            {
                return Reply(41, ErrNoJob, "");
            }
            Dictionary<string, string> volumes = new Dictionary<string, string>();
            if (request.SelectSingleNode("disk") != null)
            {
                XmlNodeList source = Machine.Data.SelectNodes("Disk[ID='" + Machine.Text(request, "disk/src") + "']/Volume/Letter");
                XmlNodeList target = Machine.Data.SelectNodes("Disk[ID='" + Machine.Text(request, "disk/dst") + "']/Volume/Letter");
                for (int i = 0; i < source.Count && i < target.Count; i++)
                {
                    if (Array.IndexOf(letters, source[i].InnerText) >= 0)
                    {
                        volumes[source[i].InnerText] = target[i].InnerText;
                    }
                }
            }
            else if (Array.IndexOf(letters, Machine.Text(request, "volume/src")) >= 0
                && Machine.Data.SelectSingleNode("Disk/Volume[Letter='" + Machine.Text(request, "volume/dst") + "']") != null)
            {
                volumes[Machine.Text(request, "volume/src")] = Machine.Text(request, "volume/dst");
            }
            if (volumes.Count == 0)
            {
                return Reply(41, ErrNoDevice, "");
            }
            prepared = new Restore { Image = image, BackupNo = Machine.Text(request, "BackupNo"), Volumes = volumes };
            return Reply(41, 0, "");
        }

        /// <summary>Opens the version on this control: its files in a tree with check boxes.</summary>
        protected string Cmd12(XmlElement request)
        {
            string image = Machine.MapPath(Machine.Text(request, "proj"));
            string version = Machine.Text(request, "BackupNo");
            List<string> files;
            try
            {
                files = ImageFile.Files(image, version);
            }
            catch (Exception)
            {
                return Reply(12, File.Exists(image) ? ErrDamaged : ErrNotFound, "");
            }
            if (browser == null)
            {
                browser = new System.Windows.Forms.TreeView();
                browser.CheckBoxes = true;
                browser.Dock = DockStyle.Fill;
                browser.AfterCheck += delegate(object sender, TreeViewEventArgs e)
                {
                    if (e.Action != TreeViewAction.Unknown)
                    {
                        Check(e.Node.Nodes, e.Node.Checked);
                    }
                };
                Controls.Add(browser);
            }
            browser.Nodes.Clear();
            foreach (string file in files)
            {
                TreeNodeCollection nodes = browser.Nodes;
                string[] parts = file.Split('/');
                for (int i = 0; i < parts.Length; i++)
                {
                    string text = i == 0 ? parts[0] + ":" : parts[i];
                    TreeNode node = nodes.ContainsKey(text) ? nodes[text] : nodes.Add(text, text);
                    if (i == parts.Length - 1)
                    {
                        node.Tag = file;
                    }
                    nodes = node.Nodes;
                }
            }
            browsedImage = image;
            browsedVersion = version;
            return Reply(12, 0, "");
        }

        private static void Check(TreeNodeCollection nodes, bool value)
        {
            foreach (TreeNode node in nodes)
            {
                node.Checked = value;
                Check(node.Nodes, value);
            }
        }

        private static void Checked(TreeNodeCollection nodes, List<string> files)
        {
            foreach (TreeNode node in nodes)
            {
                if (node.Checked && node.Tag != null)
                {
                    files.Add((string)node.Tag);
                }
                Checked(node.Nodes, files);
            }
        }

        protected string Cmd6(XmlElement request)
        {
            if (browser == null)
            {
                return Reply(6, ErrRequest, "");
            }
            Check(browser.Nodes, Machine.Text(request, "Flag") == "0");
            return Reply(6, 0, "");
        }

        protected string Cmd13(XmlElement request)
        {
            List<string> files = new List<string>();
            if (browser != null)
            {
                Checked(browser.Nodes, files);
            }
            if (files.Count == 0)
            {
                return Reply(13, ErrEmptySelection, "");
            }
            prepared = new Restore { Image = browsedImage, BackupNo = browsedVersion, Files = files };
            return Reply(13, 0, "");
        }

        /// <summary>Starts the restore prepared by cmd 41 or cmd 13 for this image and version.</summary>
        protected string Cmd42(XmlElement request)
        {
            Restore restore = prepared;
            if (restore == null || Path.GetFullPath(restore.Image) != Path.GetFullPath(Machine.MapPath(Machine.Text(request, "proj")))
                || restore.BackupNo != Machine.Text(request, "BackupNo"))
            {
                return Reply(42, ErrRequest, "");
            }
            prepared = null;
            string destination = Machine.Text(request, "DesNetPath");
            Dictionary<string, string> targets = new Dictionary<string, string>();
            foreach (string file in restore.Files ?? ImageFile.Files(restore.Image, restore.BackupNo))
            {
                string letter = file.Substring(0, file.IndexOf('/'));
                string rest = file.Substring(letter.Length + 1).Replace('/', '\\');
                if (restore.Volumes != null && restore.Volumes.ContainsKey(letter))
                {
                    targets[file] = Machine.MapPath(restore.Volumes[letter] + ":\\" + rest);
                }
                else if (restore.Files != null)
                {
                    targets[file] = Machine.MapPath(destination == "" ? letter + ":\\" + rest : destination.TrimEnd('\\') + "\\" + letter + "\\" + rest);
                }
            }
            EngineTask task = new EngineTask();
            task.Type = "2";
            task.Seconds = double.Parse(Machine.Text(Machine.Data, "TaskSeconds"), CultureInfo.InvariantCulture);
            task.Files = new List<string>(targets.Values).ConvertAll(Machine.MachinePath).ToArray();
            string proj = Machine.Text(ImageFile.Describe(restore.Image), "proj");
            task.Extra = percent => Element("proj", proj);
            task.Work = delegate
            {
                try
                {
                    ImageFile.Extract(restore.Image, restore.BackupNo, targets.ContainsKey, name => targets[name]);
                    return 0;
                }
                catch (IOException)
                {
                    return ErrNotWritable;
                }
                catch (UnauthorizedAccessException)
                {
                    return ErrNotWritable;
                }
            };
            lock (Tasks)
            {
                Tasks["2"] = task;
            }
            return Reply(42, 0, "");
        }
    }
}
