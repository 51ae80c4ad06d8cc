// Part of the stand-ins for the backup engine and the folder browser (see README): the machine they
// answer for, read from machine.xml (the file named by the EFB_MACHINE variable, else the one beside
// the program). Each volume, USB device, disc writer and network share of that machine is a folder
// under its Root.
using System;
using System.IO;
using System.Xml;

namespace EfbEngineStub
{
    public static class Machine
    {
        private static XmlDocument document;
        private static string root;
        private static string folder;

        public static XmlElement Data
        {
            get
            {
                if (document == null)
                {
                    string file = Environment.GetEnvironmentVariable("EFB_MACHINE");
                    if (string.IsNullOrEmpty(file))
                    {
                        file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "machine.xml");
                    }
                    XmlDocument doc = new XmlDocument();
                    doc.Load(file);
                    folder = Path.GetDirectoryName(Path.GetFullPath(file));
                    root = Path.Combine(folder, Text(doc.DocumentElement, "Root"));
                    foreach (XmlNode letter in doc.SelectNodes("//Volume/Letter | //item/letter | //disc/letter | //Share/Folder"))
                    {
                        Directory.CreateDirectory(Path.Combine(root, letter.InnerText.Trim()));
                    }
                    document = doc;
                }
                return document.DocumentElement;
            }
        }

        /// <summary>The folder that holds one folder per drive letter.</summary>
        public static string Root
        {
            get { XmlElement data = Data; return root; }
        }

        /// <summary>The folder of machine.xml, where the engine also keeps its jobs.</summary>
        public static string Folder
        {
            get { XmlElement data = Data; return folder; }
        }

        public static string Text(XmlNode node, string path)
        {
            XmlNode found = node.SelectSingleNode(path);
            return found == null ? "" : found.InnerText.Trim();
        }

        /// <summary>The network share (Share in machine.xml) that holds the path "\\Server\Name\...", or null.</summary>
        public static XmlElement Share(string path)
        {
            path = path.Trim();
            foreach (XmlElement share in Data.SelectNodes("Share"))
            {
                string name = Text(share, "Path");
                if (path.StartsWith(name, StringComparison.OrdinalIgnoreCase) && (path.Length == name.Length || path[name.Length] == '\\'))
                {
                    return share;
                }
            }
            return null;
        }

        /// <summary>
        /// Maps a path of the machine ("D:\SolveFen\a.tbr", "\\NAS\Backup\a.tbr") to its folder here;
        /// any other path only gets its separators turned.
        /// </summary>
        public static string MapPath(string path)
        {
            XmlElement share = Share(path);
            if (share != null)
            {
                return Under(Text(share, "Folder") + path.Trim().Substring(Text(share, "Path").Length).Replace('\\', '/'));
            }
            path = path.Trim().Replace('\\', '/');
            if (path.Length >= 2 && path[1] == ':' && char.IsLetter(path[0]))
            {
                return Under(char.ToUpperInvariant(path[0]) + path.Substring(2));
            }
            return path;
        }

        /// <summary>The folder or file under Root, each part matched without regard to case as on Windows.</summary>
        private static string Under(string rest)
        {
            string path = Root;
            foreach (string part in rest.Split(new char[] { '/' }, StringSplitOptions.RemoveEmptyEntries))
            {
                string next = Path.Combine(path, part);
                if (!File.Exists(next) && !Directory.Exists(next) && Directory.Exists(path))
                {
                    foreach (string entry in Directory.GetFileSystemEntries(path))
                    {
                        if (string.Equals(Path.GetFileName(entry), part, StringComparison.OrdinalIgnoreCase))
                        {
                            next = entry;
                        }
                    }
                }
                path = next;
            }
            return path;
        }

        /// <summary>The machine's own path of a folder or file under Root: "D:\SolveFen\a.tbr" (or on a share).</summary>
        public static string MachinePath(string local)
        {
            string full = Path.GetFullPath(local);
            string top = Path.GetFullPath(Root).TrimEnd('/') + "/";
            if (!full.StartsWith(top) || full.Length <= top.Length)
            {
                return local;
            }
            string rest = full.Substring(top.Length);
            int slash = rest.IndexOf('/');
            XmlNode share = Data.SelectSingleNode("Share[Folder='" + (slash < 0 ? rest : rest.Substring(0, slash)) + "']");
            if (share != null)
            {
                return Text(share, "Path") + (slash < 0 ? "" : "\\" + rest.Substring(slash + 1).Replace('/', '\\'));
            }
            return slash < 0 ? rest + ":\\" : rest.Substring(0, slash) + ":\\" + rest.Substring(slash + 1).Replace('/', '\\');
        }

        /// <summary>Bytes of all files under a folder (0 when it does not exist).</summary>
        public static long FolderSize(string folder)
        {
            long size = 0;
            if (Directory.Exists(folder))
            {
                foreach (string file in Directory.GetFiles(folder, "*", SearchOption.AllDirectories))
                {
                    size += new FileInfo(file).Length;
                }
            }
            return size;
        }
    }
}
