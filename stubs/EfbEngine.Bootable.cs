// Part of the backup engine stand-in (see EfbEngine.cs): bootable media. It tells the machine's OS
// version (cmd 96), CPU bits (cmd 43), firmware (cmd 107), disc writers (cmd 73) and USB devices
// (cmd 56) from machine.xml; making a USB boot device (cmd 57, task type 8 polled with cmd 9) or a
// boot disc (cmd 74, polled with cmd 75) writes the boot files into the device's folder, after asking
// (cmd 15) to format or clear it when it holds files. cmd 93 mounts the boot image (a zip here) into a
// folder and commits it back; cmd 99 takes the drivers folder added to it.
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Xml;

namespace EfbEngineStub
{
    public partial class EfbEngine
    {
        /// <summary>Mounted boot images by their folder.</summary>
        private static readonly Dictionary<string, string> Mounted = new Dictionary<string, string>();

        protected string Cmd96(XmlElement request)
        {
            string[] version = (Machine.Text(Machine.Data, "OSVersion") + ".0").Split('.');
            return Reply(96, 0, Element("major", version[0]) + Element("minor", version[1]));
        }

        protected string Cmd43(XmlElement request)
        {
            return Reply(43, 0, Element("cpubit", Machine.Text(Machine.Data, "CpuBits")));
        }

        protected string Cmd107(XmlElement request)
        {
            return Reply(107, 0, Element("uefi", Machine.Text(Machine.Data, "Uefi")));
        }

        protected string Cmd73(XmlElement request)
        {
            string discs = "";
            foreach (XmlNode disc in Machine.Data.SelectNodes("disc"))
            {
                discs += "<disc>" + Element("ID", Machine.Text(disc, "ID")) + Element("letter", Machine.Text(disc, "letter"))
                    + Element("name", Machine.Text(disc, "name")) + "</disc>";
            }
            return Reply(73, 0, discs);
        }

        protected string Cmd56(XmlElement request)
        {
            string items = "";
            foreach (XmlNode item in Machine.Data.SelectNodes("usbdevice/item"))
            {
                items += "<item>" + Element("name", Machine.Text(item, "name")) + Element("diskno", Machine.Text(item, "diskno"))
                    + Element("type", Machine.Text(item, "type")) + "</item>";
            }
            return Reply(56, 0, "<usbdevice>" + items + "</usbdevice>");
        }

        /// <summary>Makes a USB boot device: &lt;diskno&gt;, &lt;boottype&gt; 0 MBR, 1 EFI, 2 MBR + UEFI.</summary>
        protected string Cmd57(XmlElement request)
        {
            foreach (XmlNode item in Machine.Data.SelectNodes("usbdevice/item"))
            {
                if (Machine.Text(item, "diskno") == Machine.Text(request, "diskno"))
                {
                    StartBootMedia(Machine.Text(item, "letter"), Machine.Text(request, "boottype"), "<EFB><cmd>15</cmd><Type>10</Type></EFB>");
                    return Reply(57, 0, "");
                }
            }
            return Reply(57, ErrNoDevice, "");
        }

        /// <summary>Burns a boot disc (MBR + UEFI) in the writer &lt;ID&gt;.</summary>
        protected string Cmd74(XmlElement request)
        {
            foreach (XmlNode disc in Machine.Data.SelectNodes("disc"))
            {
                if (Machine.Text(disc, "ID") == Machine.Text(request, "ID"))
                {
                    // A disc that cannot be erased must be changed for a blank one; any other is cleared.
                    StartBootMedia(Machine.Text(disc, "letter"), "2", Machine.Text(disc, "rewritable") == "0"
                        ? "<EFB><cmd>15</cmd><Type>12</Type><flag>2</flag></EFB>" : "<EFB><cmd>15</cmd><Type>10</Type></EFB>");
                    return Reply(74, 0, "");
                }
            }
            return Reply(74, ErrNoDevice, "");
        }

        /// <summary>Disc progress: &lt;progress&gt; and &lt;type&gt; 0 check, 1 clear, 3 copying, 2 finished.</summary>
        protected string Cmd75(XmlElement request)
        {
            EngineTask task;
            lock (Tasks)
            {
                if (!Tasks.TryGetValue("8", out task))
                {
                    return Reply(75, ErrNoJob, "");
                }
            }
            task.Poll(this);
            int percent = task.Asking ? System.Math.Min(task.Percent, 99) : task.Percent;
            if (percent == 100 && task.Result != 0)
            {
                return Reply(75, task.Result.Value, "");
            }
            string type = percent == 100 ? "2" : percent < 10 ? "0" : percent < 30 && task.Questions.Count > 0 ? "1" : "3";
            return Reply(75, 0, Element("progress", percent) + Element("type", type));
        }

        /// <summary>
        /// The boot media task (type 8): the question is asked first when the device holds files;
        /// at the end the device is emptied (formatted, cleared or changed) and the boot files written.
        /// </summary>
        private static void StartBootMedia(string letter, string bootType, string question)
        {
            string folder = Machine.MapPath(letter + ":\\");
            bool holdsFiles = Directory.GetFileSystemEntries(folder).Length > 0;
            List<string> files = new List<string>();
            if (bootType != "1")
            {
                files.AddRange(new[] { "bootmgr", "boot/BCD" });
            }
            if (bootType != "0")
            {
                files.AddRange(new[] { Machine.Text(Machine.Data, "CpuBits") == "32" ? "EFI/Boot/bootia32.efi" : "EFI/Boot/bootx64.efi", "EFI/Microsoft/Boot/BCD" });
            }
            files.Add("sources/boot.wim");
            EngineTask task = new EngineTask();
            task.Type = "8";
            task.Seconds = double.Parse(Machine.Text(Machine.Data, "TaskSeconds"));
            task.Files = files.ConvertAll(file => file.Replace('/', '\\')).ToArray();
            task.Extra = percent => Element("proj", percent < 10 ? "0" : "3");
            if (holdsFiles)
            {
                task.Questions.Add(new KeyValuePair<int, string>(0, question));
            }
            task.Work = () =>
            {
                try
                {
                    foreach (string entry in Directory.GetFileSystemEntries(folder))
                    {
                        if (Directory.Exists(entry))
                        {
                            Directory.Delete(entry, true);
                        }
                        else
                        {
                            File.Delete(entry);
                        }
                    }
                    foreach (string file in files)
                    {
                        string path = Path.Combine(folder, file);
                        Directory.CreateDirectory(Path.GetDirectoryName(path));
                        File.WriteAllText(path, "Placeholder of " + file + " (boot type " + bootType + ")\n");
                    }
                    return 0;
                }
                catch (IOException)
                {
                    return ErrNotWritable;
                }
            };
            lock (Tasks)
            {
                Tasks["8"] = task;
            }
        }

        /// <summary>Mounts (&lt;mount&gt;1) the boot image &lt;file&gt; into &lt;dir&gt;, or unmounts &lt;dir&gt; (&lt;commit&gt;1 writes it back).</summary>
        protected string Cmd93(XmlElement request)
        {
            string dir = Machine.MapPath(Machine.Text(request, "dir"));
            string image;
            lock (Mounted)
            {
                if (Machine.Text(request, "mount") == "1")
                {
                    image = Machine.MapPath(Machine.Text(request, "file"));
                    if (!File.Exists(image) || !Directory.Exists(dir))
                    {
                        return Reply(93, ErrNotFound, "");
                    }
                    try
                    {
                        ZipFile.ExtractToDirectory(image, dir);
                    }
                    catch (InvalidDataException)
                    {
                        return Reply(93, ErrDamaged, "");
                    }
                    Mounted[dir] = image;
                    return Reply(93, 0, "");
                }
                if (!Mounted.TryGetValue(dir, out image))
                {
                    return Reply(93, ErrNotFound, "");
                }
                Mounted.Remove(dir);
            }
            if (Machine.Text(request, "commit") == "1")
            {
                File.Delete(image);
                ZipFile.CreateFromDirectory(dir, image);
            }
            return Reply(93, 0, "");
        }

        /// <summary>Adds the drivers of &lt;DriverFilePath&gt; to the mounted boot image (copied there by the program).</summary>
        protected string Cmd99(XmlElement request)
        {
            return Reply(99, Directory.Exists(Machine.MapPath(Machine.Text(request, "DriverFilePath"))) ? 0 : ErrNotFound, "");
        }
    }
}
