// Part of the backup engine stand-in (see EfbEngine.cs): the settings dialogs' requests. The FTP check
// of an offsite copy (cmd 80) connects to the server given and logs on; restoring the system at every
// startup is read (cmd 112) and switched (cmd 113), kept as the file autorestore beside machine.xml.
using System;
using System.IO;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml;

namespace EfbEngineStub
{
    public partial class EfbEngine
    {
        private static string AutoRestoreFile
        {
            get { return Path.Combine(Machine.Folder, "autorestore"); }
        }

        /// <summary>Logs on to the FTP server of &lt;ftpsetting&gt; (anonymously when no user is given).</summary>
        protected string Cmd80(XmlElement request)
        {
            XmlNode ftp = request.SelectSingleNode("ftpsetting");
            string host = Regex.Replace(Machine.Text(ftp, "FtpServerAddr"), "^ftp://", "", RegexOptions.IgnoreCase).Split('/')[0];
            string user = Machine.Text(ftp, "UploadUser");
            int port;
            if (!int.TryParse(Machine.Text(ftp, "FtpServerPort"), out port))
            {
                port = 21;
            }
            try
            {
                using (TcpClient client = new TcpClient())
                {
                    if (!client.ConnectAsync(host, port).Wait(10000))
                    {
                        return Reply(80, ErrFtp, "");
                    }
                    NetworkStream stream = client.GetStream();
                    stream.ReadTimeout = 10000;
                    StreamReader reader = new StreamReader(stream, Encoding.ASCII);
                    StreamWriter writer = new StreamWriter(stream, Encoding.ASCII);
                    writer.AutoFlush = true;
                    writer.NewLine = "\r\n";
                    string reply = FtpReply(reader);
                    if (reply.StartsWith("220"))
                    {
                        writer.WriteLine("USER " + (user == "" ? "anonymous" : user));
                        reply = FtpReply(reader);
                        if (reply.StartsWith("331"))
                        {
                            writer.WriteLine("PASS " + (user == "" ? "anonymous@" : Machine.Text(ftp, "UploadPassword")));
                            reply = FtpReply(reader);
                        }
                        writer.WriteLine("QUIT");
                    }
                    return Reply(80, reply.StartsWith("230") ? 0 : ErrFtp, "");
                }
            }
            catch (Exception)
            {
                return Reply(80, ErrFtp, "");
            }
        }

        /// <summary>The last line of an FTP reply ("230-..." lines go on until "230 ...").</summary>
        private static string FtpReply(StreamReader reader)
        {
            string line = reader.ReadLine() ?? "";
            if (line.Length > 3 && line[3] == '-')
            {
                string end = line.Substring(0, 3) + " ";
                while (line != null && !line.StartsWith(end))
                {
                    line = reader.ReadLine();
                }
            }
            return line ?? "";
        }

        /// <summary>dwErr 0 when the system is restored at every startup.</summary>
        protected string Cmd112(XmlElement request)
        {
            return Reply(112, File.Exists(AutoRestoreFile) ? 0 : ErrAutoRestoreOff, "");
        }

        protected string Cmd113(XmlElement request)
        {
            if (Machine.Text(request, "enable") == "1")
            {
                File.WriteAllText(AutoRestoreFile, "");
            }
            else
            {
                File.Delete(AutoRestoreFile);
            }
            return Reply(113, 0, "");
        }
    }
}
