// Part of the backup engine stand-in (see EfbEngine.cs): checking an image. Cmd 71 checks the path
// the user gave (Ret 1 found, 5 a share that wants its user and password, 6 a server that is not on
// the network); cmd 36 starts the check, a task of type "3" that verifies every file of the image
// against the hash recorded when it was written (see ImageFile.Verify).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Xml;

namespace EfbEngineStub
{
    public partial class EfbEngine
    {
        /// <summary>True unless the path lies on a share whose user and password these are not.</summary>
        private static bool ShareOpens(string path, string user, string password)
        {
            XmlElement share = Machine.Share(path);
            return share == null || (Machine.Text(share, "User") == user && Machine.Text(share, "Password") == password);
        }

        protected string Cmd71(XmlElement request)
        {
            string path = Machine.Text(request, "path");
            if (path.StartsWith("\\\\") && Machine.Share(path) == null)
            {
                return Reply(71, 0, Element("Ret", 6));
            }
            if (!ShareOpens(path, Machine.Text(request, "userName"), Machine.Text(request, "password")))
            {
                return Reply(71, 0, Element("Ret", 5));
            }
            string local = Machine.MapPath(path);
            if (!File.Exists(local) && !Directory.Exists(local))
            {
                return Reply(71, ErrNotFound, "");
            }
            XmlNode fsType = Machine.Data.SelectSingleNode("//Volume[Letter='" + path.Substring(0, 1).ToUpperInvariant() + "']/FsType");
            return Reply(71, 0, Element("Ret", 1) + Element("pathType", Machine.Share(path) == null ? 0 : 1)
                + Element("ntfs", fsType != null && fsType.InnerText == "NTFS" ? 1 : 0));
        }

        protected string Cmd36(XmlElement request)
        {
            string path = Machine.Text(request, "image");
            if (!ShareOpens(path, Machine.Text(request, "PathUser"), Machine.Text(request, "PathPwd")))
            {
                return Reply(36, ErrPassword, "");
            }
            string image = Machine.MapPath(path);
            if (!File.Exists(image))
            {
                return Reply(36, ErrNotFound, "");
            }
            List<string> files = new List<string>();
            try
            {
                XmlElement description = ImageFile.Describe(image);
                if (Machine.Text(description, "datapwd") != Machine.Text(request, "DataPsw"))
                {
                    return Reply(36, ErrPassword, "");
                }
                foreach (XmlElement file in description.SelectNodes("Vers/File"))
                {
                    string name = file.GetAttribute("Path");
                    files.Add(name.Substring(0, 1) + ":\\" + name.Substring(2).Replace('/', '\\'));
                }
            }
            catch (Exception)
            {
                // An image that cannot be read is checked all the same: the check reports it damaged.
            }
            EngineTask task = new EngineTask();
            task.Type = "3";
            task.Seconds = double.Parse(Machine.Text(Machine.Data, "TaskSeconds"), CultureInfo.InvariantCulture);
            task.TotalSize = new FileInfo(image).Length;
            task.Files = files.ToArray();
            task.Work = () => ImageFile.Verify(image) ? 0 : ErrDamaged;
            lock (Tasks)
            {
                Tasks["3"] = task;
            }
            return Reply(36, 0, "");
        }
    }
}
