// Part of the backup engine stand-in (see EfbEngine.cs): the backup versions of an image (cmd 35),
// which the restore, file restore and check pages ask for. See ImageFile.cs for the image.
using System.IO;
using System.Xml;

namespace EfbEngineStub
{
    public partial class EfbEngine
    {
        protected string Cmd35(XmlElement request)
        {
            string image = Machine.MapPath(Machine.Text(request, "proj"));
            if (!File.Exists(image))
            {
                return Reply(35, ErrNotFound, "");
            }
            XmlElement description;
            try
            {
                description = ImageFile.Describe(image);
            }
            catch (System.Exception)
            {
                return Reply(35, ErrDamaged, "");
            }
            string versions = "";
            foreach (XmlElement version in description.SelectNodes("Vers"))
            {
                versions += "<Vers>" + Element("BackupNo", version.GetAttribute("BackupNo")) + Element("ImgNo", "1")
                    + Element("BackupTime", version.GetAttribute("BackupTime")) + Element("Volume", version.GetAttribute("Volume"))
                    + Element("Path", Machine.Text(request, "proj")) + "</Vers>";
            }
            return Reply(35, 0, Element("proj", Machine.Text(request, "proj")) + Element("type", Machine.Text(description, "type"))
                + Element("JobNo", Machine.Text(request, "JobNo")) + Element("datapwd", Machine.Text(description, "datapwd"))
                + Element("Flag", "0") + Element("IsCd", "0") + "<BackupVers>" + versions + "</BackupVers>");
        }
    }
}
