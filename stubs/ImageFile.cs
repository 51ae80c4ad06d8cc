// Part of the backup engine stand-in (see EfbEngine.cs): the image file (.tbr) it writes and reads.
// An image is a zip archive: image.xml describes the job and each backup version (its number, time,
// volumes and the SHA-1 of every file), and the files of version n lie under "n/<letter>/...".
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Security.Cryptography;
using System.Xml;

namespace EfbEngineStub
{
    public static class ImageFile
    {
        private const string Manifest = "image.xml";

        /// <summary>
        /// Adds a version holding the folders of the volumes (letter to folder), less the image
        /// itself when it lies on one of them, and returns its number. type is the job's ("3"
        /// partitions, "4" disk); dataPsw the MD5 of its password or ""; excluded (when given) tells
        /// by its machine path (C:\a\b.txt) which file to leave out.
        /// </summary>
        public static int AddVersion(string image, string proj, string type, string dataPsw, IDictionary<string, string> volumes, Func<string, bool> excluded = null)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(image));
            using (ZipArchive zip = ZipFile.Open(image, ZipArchiveMode.Update))
            {
                XmlDocument doc = ReadManifest(zip);
                if (doc == null)
                {
                    doc = new XmlDocument();
                    doc.LoadXml("<Image><proj/><type/><datapwd/></Image>");
                }
                XmlElement root = doc.DocumentElement;
                root.SelectSingleNode("proj").InnerText = proj;
                root.SelectSingleNode("type").InnerText = type;
                root.SelectSingleNode("datapwd").InnerText = dataPsw;
                int number = root.SelectNodes("Vers").Count + 1;
                XmlElement version = doc.CreateElement("Vers");
                version.SetAttribute("BackupNo", number.ToString(CultureInfo.InvariantCulture));
                version.SetAttribute("BackupTime", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture));
                version.SetAttribute("Volume", string.Join(",", new List<string>(volumes.Keys).ToArray()));
                root.AppendChild(version);
                foreach (KeyValuePair<string, string> volume in volumes)
                {
                    if (!Directory.Exists(volume.Value))
                    {
                        continue;
                    }
                    foreach (string file in Directory.GetFiles(volume.Value, "*", SearchOption.AllDirectories))
                    {
                        if (Path.GetFullPath(file) == Path.GetFullPath(image) || (excluded != null && excluded(Machine.MachinePath(file))))
                        {
                            continue;
                        }
                        string name = volume.Key + "/" + file.Substring(volume.Value.TrimEnd('/').Length + 1);
                        byte[] data = File.ReadAllBytes(file);
                        using (Stream stream = zip.CreateEntry(number + "/" + name).Open())
                        {
                            stream.Write(data, 0, data.Length);
                        }
                        XmlElement entry = doc.CreateElement("File");
                        entry.SetAttribute("Path", name);
                        entry.SetAttribute("Sha1", Hash(data));
                        version.AppendChild(entry);
                    }
                }
                ZipArchiveEntry old = zip.GetEntry(Manifest);
                if (old != null)
                {
                    old.Delete();
                }
                using (Stream stream = zip.CreateEntry(Manifest).Open())
                {
                    doc.Save(stream);
                }
                return number;
            }
        }

        /// <summary>The image's description: &lt;Image&gt; with proj, type, datapwd and its Vers.</summary>
        public static XmlElement Describe(string image)
        {
            using (ZipArchive zip = ZipFile.OpenRead(image))
            {
                XmlDocument doc = ReadManifest(zip);
                if (doc == null)
                {
                    throw new InvalidDataException("No image description in " + image);
                }
                return doc.DocumentElement;
            }
        }

        /// <summary>The version's files, as "letter/path" with '/' separators.</summary>
        public static List<string> Files(string image, string backupNo)
        {
            List<string> files = new List<string>();
            foreach (XmlNode file in Describe(image).SelectNodes("Vers[@BackupNo='" + backupNo + "']/File"))
            {
                files.Add(file.Attributes["Path"].Value);
            }
            return files;
        }

        /// <summary>
        /// Writes the version's files that the filter accepts to the path target gives for each;
        /// returns how many were written.
        /// </summary>
        public static int Extract(string image, string backupNo, Func<string, bool> filter, Func<string, string> target)
        {
            int count = 0;
            using (ZipArchive zip = ZipFile.OpenRead(image))
            {
                foreach (string name in Files(image, backupNo))
                {
                    if (!filter(name))
                    {
                        continue;
                    }
                    string path = target(name);
                    Directory.CreateDirectory(Path.GetDirectoryName(path));
                    zip.GetEntry(backupNo + "/" + name).ExtractToFile(path, true);
                    count++;
                }
            }
            return count;
        }

        /// <summary>True when the image opens and every file of every version has its recorded hash.</summary>
        public static bool Verify(string image)
        {
            try
            {
                using (ZipArchive zip = ZipFile.OpenRead(image))
                {
                    XmlDocument doc = ReadManifest(zip);
                    if (doc == null)
                    {
                        return false;
                    }
                    foreach (XmlElement version in doc.DocumentElement.SelectNodes("Vers"))
                    {
                        foreach (XmlElement file in version.SelectNodes("File"))
                        {
                            ZipArchiveEntry entry = zip.GetEntry(version.GetAttribute("BackupNo") + "/" + file.GetAttribute("Path"));
                            if (entry == null)
                            {
                                return false;
                            }
                            using (Stream stream = entry.Open())
                            using (MemoryStream copy = new MemoryStream())
                            {
                                stream.CopyTo(copy);
                                if (Hash(copy.ToArray()) != file.GetAttribute("Sha1"))
                                {
                                    return false;
                                }
                            }
                        }
                    }
                    return true;
                }
            }
            catch (Exception)
            {
                return false;
            }
        }

        private static XmlDocument ReadManifest(ZipArchive zip)
        {
            ZipArchiveEntry entry = zip.GetEntry(Manifest);
            if (entry == null)
            {
                return null;
            }
            XmlDocument doc = new XmlDocument();
            using (Stream stream = entry.Open())
            {
                doc.Load(stream);
            }
            return doc;
        }

        private static string Hash(byte[] data)
        {
            using (SHA1 sha = SHA1.Create())
            {
                return BitConverter.ToString(sha.ComputeHash(data)).Replace("-", "");
            }
        }
    }
}
