/*
 * Turns an XML string describing one job into objects. VerInfo copies the text of fixed child
 * elements of the document root into a PorjVerNo. It then walks every Vers element under each
 * BackupVers element and collects them, in document order, into one list of BackupVers. PorjVerNo
 * and BackupVers only hold that raw text as strings; nothing is parsed, trimmed or checked.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace DALNETOR
{
    public class JobsVerInfo
    {
        /// <summary>
        /// The returned PorjVerNo is filled in except CompList, which VerInfo never sets and so
        /// stays null. Malformed XML makes LoadXml throw an XmlException before any field is set.
        /// </summary>
        public PorjVerNo VerInfo(string stringXml)
        {
            List<BackupVers> bv = new List<BackupVers>();
            PorjVerNo pn = new PorjVerNo();
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.LoadXml(stringXml);
            XmlNode root = xmlDoc.DocumentElement;
            // Each name is looked up only among the root's direct children and matched
            // case-sensitively. If any of these seven elements is absent, SelectSingleNode returns
            // null and reading InnerText throws, so all of them are required.
            pn.DwErr = root.SelectSingleNode("dwErr").InnerText;
            pn.Proj = root.SelectSingleNode("proj").InnerText;
            pn.Type = root.SelectSingleNode("type").InnerText;
            pn.JobNo1 = root.SelectSingleNode("JobNo").InnerText;
            pn.Datapwd = root.SelectSingleNode("datapwd").InnerText;
            pn.Flag1 = root.SelectSingleNode("Flag").InnerText;
            pn.IsCd1 = root.SelectSingleNode("IsCd").InnerText;

            // Versions are flattened across groups. A root with two BackupVers elements holding
            // two Vers and one Vers yields a three-entry list, with no record of which group each
            // entry came from.
            foreach (XmlNode node in root.SelectNodes("BackupVers"))
            {
                foreach (XmlNode version in node.SelectNodes("Vers"))
                {
                    BackupVers ver = new BackupVers();
                    // Inside each Vers the same rule holds: BackupNo, ImgNo, BackupTime, Volume
                    // and Path must all be present as direct children, or reading InnerText
                    // throws.
                    ver.BackupNo1 = version.SelectSingleNode("BackupNo").InnerText;
                    ver.ImgNo1 = version.SelectSingleNode("ImgNo").InnerText;
                    ver.BackupTime1 = version.SelectSingleNode("BackupTime").InnerText;
                    ver.Volume1 = version.SelectSingleNode("Volume").InnerText;
                    ver.Path1 = version.SelectSingleNode("Path").InnerText;
                    bv.Add(ver);
                }
            }
            // With no BackupVers or Vers elements, the property gets an empty list, not null.
            pn.BackupVer = bv;
            return pn;
        }
    }
    public class PorjVerNo
    {
        private String compList;
        private String dwErr;
        private String proj;
        private String type;
        private String JobNo;
        private String datapwd;
        private String Flag;
        private String IsCd;
        private List<BackupVers> backupVer;



        public String CompList
        {
            get { return compList; }
            set { compList = value; }
        }

        public String DwErr
        {
            get { return dwErr; }
            set { dwErr = value; }
        }

        public String Proj
        {
            get { return proj; }
            set { proj = value; }
        }

        public String Type
        {
            get { return type; }
            set { type = value; }
        }

        public String JobNo1
        {
            get { return JobNo; }
            set { JobNo = value; }
        }

        public String Datapwd
        {
            get { return datapwd; }
            set { datapwd = value; }
        }

        public String Flag1
        {
            get { return Flag; }
            set { Flag = value; }
        }

        public String IsCd1
        {
            get { return IsCd; }
            set { IsCd = value; }
        }

        public List<BackupVers> BackupVer
        {
            get { return backupVer; }
            set { backupVer = value; }
        }

    }
    public class BackupVers
    {
        private String BackupNo;
        private String ImgNo;
        private String BackupTime;
        private String Volume;
        private String Path;

        public String BackupNo1
        {
            get { return BackupNo; }
            set { BackupNo = value; }
        }

        public String ImgNo1
        {
            get { return ImgNo; }
            set { ImgNo = value; }
        }

        public String BackupTime1
        {
            get { return BackupTime; }
            set { BackupTime = value; }
        }

        public String Volume1
        {
            get { return Volume; }
            set { Volume = value; }
        }

        public String Path1
        {
            get { return Path; }
            set { Path = value; }
        }
    }
}
