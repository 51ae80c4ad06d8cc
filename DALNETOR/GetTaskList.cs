/*
 * Turns XML replies into job objects. tasklistPorj parses a job list reply, and for each job it
 * finds, GetPorjDetail builds a cmd 4 request, sends it through LoadMain.efbComOcx.Dispatch and
 * parses the reply into a PorjDetail. GetPorjDetail calls defValue first, so any field the reply
 * leaves out keeps a known string default instead of null. Both parsers treat a dwErr of exactly
 * "0" as success; otherwise the error text comes from ErrorInfoRes.ErrorrInfoCode and is logged or
 * handed back through the out parameter. Jobs are handled one at a time, one Dispatch call per
 * job.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Windows.Forms;

namespace DALNETOR
{
    public class GetTaskList
    {
        /// <summary>
        /// 获取项目的列表
        /// </summary>
        /// <param name="xmlString"></param>
        /// <param name="strCompList"></param>
        /// <param name="server"></param>
        /// <returns></returns>
        public List<GetTaskListPorj> tasklistPorj(string xmlString, string strCompList, int server)
        {
            // Returns the filled list when dwErr is "0", which may be empty if there are no proj
            // or Jobs elements; on any other dwErr it logs and returns null, so callers must
            // handle both.
            List<GetTaskListPorj> detailInfo = new List<GetTaskListPorj>();
            XmlDocument xmlDoc = new XmlDocument();
            // LoadXml throws XmlException on malformed text; nothing here catches it, so it
            // reaches the caller.
            xmlDoc.LoadXml(xmlString);
            XmlNode node = xmlDoc.DocumentElement;
            // Only the exact text "0" counts as success: "00" or "0 " go to the error path, and a
            // missing dwErr element throws NullReferenceException instead.
            if (node.SelectSingleNode("dwErr").InnerText != null && node.SelectSingleNode("dwErr").InnerText == "0")
            {
                // Shared by every job in the loop; GetPorjDetail assigns it on each call through
                // its out parameter, so the check below always sees the current job's result.
                string strErrorMsg = string.Empty;
                // Only proj elements directly under the root, and Jobs elements directly under
                // each proj, are read; deeper ones are skipped.
                foreach (XmlNode proj in node.SelectNodes("proj"))
                {
                    foreach (XmlNode jobs in proj.SelectNodes("Jobs"))
                    {
                        GetTaskListPorj infor = new GetTaskListPorj();
                        // All seven child elements must be present: a missing one throws
                        // NullReferenceException, which ends the whole call with no partial list.
                        infor.ProjName = jobs.SelectSingleNode("projName").InnerText;
                        infor.JobNo = jobs.SelectSingleNode("JobNo").InnerText;
                        infor.Server = jobs.SelectSingleNode("server").InnerText;
                        infor.DestType = jobs.SelectSingleNode("destType").InnerText;
                        infor.DataPsw = jobs.SelectSingleNode("DataPsw").InnerText;
                        infor.IsSch = jobs.SelectSingleNode("IsSch").InnerText;
                        infor.Type = jobs.SelectSingleNode("type").InnerText;
                        // Each job triggers a separate engine round trip; a failed detail call
                        // leaves infor.porj unset and is logged, but the job is still added to
                        // the list.
                        infor.porj = GetPorjDetail(infor, strCompList, server, out strErrorMsg);
                        if (strErrorMsg != "")
                        {
                            Program.WriteLog(Program.TraceLevel.Error, "GetTaskList.cs-> Get the project detail:" + strErrorMsg);
                        }
                        detailInfo.Add(infor);
                    }
                }
                return detailInfo;
            }
            // The full reply string, not just dwErr, is passed to ErrorrInfoCode to build the log
            // text.
            Program.WriteLog(Program.TraceLevel.Error, "GetTaskList.cs-> Get the project list:" + ErrorInfoRes.ErrorrInfoCode(xmlString));
            return null;
        }

        /// <summary>
        /// 获取项目详细信息
        /// </summary>
        /// <param name="porj"></param>
        /// <param name="strCompList"></param>
        /// <param name="server"></param>
        /// <param name="strErrorMsg"></param>
        /// <returns></returns>
        public PorjDetail GetPorjDetail(GetTaskListPorj porj, string strCompList, int server, out string strErrorMsg)
        {
            // Example: server 2, compList "C1", project "Daily" and JobNo "5" give
            // <EFB><cmd>4</cmd><server>2</server><compList>C1</compList><proj><![CDATA[Daily]]></proj><JobNo>5</JobNo><Path>1</Path><Filter>1</Filter></EFB>;
            // only the project name is wrapped in CDATA, the other values go in as they are.
            string strXML = "<EFB><cmd>4</cmd><server>" + server + "</server><compList>" + strCompList +
                            "</compList><proj><![CDATA[" + porj.ProjName + "]]></proj><JobNo>" + porj.JobNo + "</JobNo><Path>1</Path><Filter>1</Filter></EFB>";

            // The command number 4 is passed both as the first argument and inside the cmd
            // element; the returned string is the XML reply parsed below.
            string xmlString = LoadMain.efbComOcx.Dispatch(4, strXML);
            XmlDocument xmlDoc = new XmlDocument();
            Program.DebugMsg("in----------->: job " + porj.JobNo, "", 0);
            xmlDoc.LoadXml(xmlString);
            XmlNode node = xmlDoc.DocumentElement;
            if (node.SelectSingleNode("dwErr").InnerText != null && node.SelectSingleNode("dwErr").InnerText == "0")
            {
                PorjDetail detail = new PorjDetail();
                // Defaults must be set before any read, because many sections below are optional
                // and only overwrite fields when their elements exist.
                defValue(detail);
                detail.CompList = node.SelectSingleNode("compList").InnerText;
                detail.Server = node.SelectSingleNode("server").InnerText;
                detail.Proj = node.SelectSingleNode("proj").InnerText;
                detail.Backtype = node.SelectSingleNode("type").InnerText;
                // The four vm fields are read only when type is exactly "7"; defValue doesn't set
                // them, so for other types they keep whatever PorjDetail starts them with.
                if (node.SelectSingleNode("type").InnerText == "7")
                {
                    detail.VmCpu = node.SelectSingleNode("vmCpu").InnerText;
                    detail.VmMem = node.SelectSingleNode("vmMem").InnerText;
                    detail.VmType = node.SelectSingleNode("vmType").InnerText;
                    detail.VmVer = node.SelectSingleNode("vmVer").InnerText;
                }
                // disk and volume may be absent; a missing node throws NullReferenceException,
                // which is caught, and the fields not read keep their empty defaults.
                try
                {
                    detail.Disk = node.SelectSingleNode("disk").InnerText;
                    detail.Volume = node.SelectSingleNode("volume").InnerText;
                }
                catch (Exception)
                {
                    // When disk is present but volume is missing, Disk keeps the value just read
                    // while Volume stays empty.
                    detail.Volume = "";
                }

                // Each element read directly here is required; a missing one throws
                // NullReferenceException out of this method, and tasklistPorj doesn't catch it, so
                // the whole list call fails.
                detail.DestPath = node.SelectSingleNode("destPath").InnerText;
                detail.DestType = node.SelectSingleNode("destType").InnerText;

                detail.UserName = node.SelectSingleNode("userName").InnerText;
                detail.Password = node.SelectSingleNode("password").InnerText;

                detail.DwSpeed = node.SelectSingleNode("dwSpeed").InnerText;
                detail.DwPRI = node.SelectSingleNode("dwPRI").InnerText;
                detail.DwCompressLevel = node.SelectSingleNode("dwCompressLevel").InnerText;
                detail.CreateTime = node.SelectSingleNode("CreateTime").InnerText;
                detail.LastBackup = node.SelectSingleNode("LastBackup").InnerText;
                detail.Filter1 = node.SelectSingleNode("Filter").InnerText;
                detail.BackupType1 = node.SelectSingleNode("BackupType").InnerText;
                detail.DataPsw1 = node.SelectSingleNode("dataPsw").InnerText;
                detail.JobComment1 = node.SelectSingleNode("JobComment").InnerText;
                detail.JobCompList = node.SelectSingleNode("JobcompList").InnerText;
                detail.MaxFileSize1 = node.SelectSingleNode("MaxFileSize").InnerText;
                // A fresh list is built on each call; each File under ExChangeFile is appended in
                // document order, and the list stays empty when there are none.
                detail.ExChangeFile = new System.Collections.ArrayList();
                foreach (XmlNode exclusion in node.SelectNodes("ExChangeFile/File"))
                {
                    detail.ExChangeFile.Add(exclusion.InnerText);
                }
                try
                {
                    // FileList is optional: if it is missing the exception is swallowed and
                    // FileList1 keeps the empty default.
                    detail.FileList1 = node.SelectSingleNode("FileList").InnerText;
                }
                catch (Exception) { }
                // Each pass overwrites the same fields, so with several ftpsetting sections the
                // last one wins, and with none the FTP defaults from defValue stay. The email,
                // runscript and backup_scheme loops below work the same way.
                foreach (XmlNode ftpsetting in node.SelectNodes("ftpsetting"))
                {
                    detail.FtpServerAddr1 = ftpsetting.SelectSingleNode("FtpServerAddr").InnerText;
                    detail.UploadUser1 = ftpsetting.SelectSingleNode("UploadUser").InnerText;
                    detail.UploadPassword1 = ftpsetting.SelectSingleNode("UploadPassword").InnerText;
                    // A blank server address forces IsPASV1 to "1", the same as its default, and
                    // IsPASV is not read at all in that case, so it may be absent then.
                    if (ftpsetting.SelectSingleNode("FtpServerAddr").InnerText == string.Empty)
                    {
                        detail.IsPASV1 = "1";
                    }
                    else
                    {
                        detail.IsPASV1 = ftpsetting.SelectSingleNode("IsPASV").InnerText;
                    }
                    detail.TimesOfRetry1 = ftpsetting.SelectSingleNode("TimesOfRetry").InnerText;
                    detail.RetryDelay1 = ftpsetting.SelectSingleNode("RetryDelay").InnerText;
                    detail.FtpServerPort1 = ftpsetting.SelectSingleNode("FtpServerPort").InnerText;

                }

                foreach (XmlNode email in node.SelectNodes("email"))
                {
                    detail.EmailTitle1 = email.SelectSingleNode("EmailTitle").InnerText;
                    detail.EmailSender1 = email.SelectSingleNode("EmailSender").InnerText;
                    detail.EmailReceiver1 = email.SelectSingleNode("EmailReceiver").InnerText;
                    detail.EmailServe1 = email.SelectSingleNode("EmailServer").InnerText;
                    detail.EmailUserName1 = email.SelectSingleNode("EmailUserName").InnerText;
                    detail.EmailPassword1 = email.SelectSingleNode("EmailPassword").InnerText;
                    // Only the exact text "0" is replaced: "0" becomes "25", while "465" or an
                    // empty string is stored as given.
                    if (email.SelectSingleNode("EmailPort").InnerText == "0")
                    {
                        detail.EmailPort1 = "25";
                    }
                    else
                    {
                        detail.EmailPort1 = email.SelectSingleNode("EmailPort").InnerText;
                    }
                    detail.SendBkSucc1 = email.SelectSingleNode("SendBkSucc").InnerText;
                    detail.SendBkFailed1 = email.SelectSingleNode("SendBkFailed").InnerText;
                    detail.UseSSL1 = email.SelectSingleNode("UseSSL").InnerText;
                    detail.Auth1 = email.SelectSingleNode("Auth").InnerText;
                }

                foreach (XmlNode runscript in node.SelectNodes("runscript"))
                {
                    detail.PreBKCommand1 = runscript.SelectSingleNode("PreBKCommand").InnerText;
                    detail.PreBKWorkDirectory1 = runscript.SelectSingleNode("PreBKWorkDirectory").InnerText;
                    detail.PreBKExeSetting1 = runscript.SelectSingleNode("PreBKExeSetting").InnerText;
                    detail.PreBKWorkArgument1 = runscript.SelectSingleNode("PreBKWorkArgument").InnerText;
                    detail.PostBKCommand1 = runscript.SelectSingleNode("PostBKCommand").InnerText;
                    detail.PostBKWorkDirectory1 = runscript.SelectSingleNode("PostBKWorkDirectory").InnerText;
                    // PostBKWorkArgument is the only runscript child checked for null; when
                    // absent, PostBKWorkArgument1 keeps its empty default, while every other child
                    // here is required.
                    XmlNode postArgument = runscript.SelectSingleNode("PostBKWorkArgument");
                    if (postArgument != null)
                    {
                        detail.PostBKWorkArgument1 = postArgument.InnerText;
                    }
                    detail.PostBKExeSetting1 = runscript.SelectSingleNode("PostBKExeSetting").InnerText;
                }
                foreach (XmlNode backup_scheme in node.SelectNodes("backup_scheme"))
                {
                    detail.Scheme = backup_scheme.SelectSingleNode("scheme").InnerText;
                    // Scheme "2" or "3" reads only the other and cleanup_plan sections; any other
                    // value, including the default "1", also reads the simple schedule first.
                    if (detail.Scheme == "2" || detail.Scheme == "3")
                    {

                        // These other and cleanup_plan loops are repeated word for word in the
                        // else branch, so a change to one must be made to both.
                        foreach (XmlNode other in backup_scheme.SelectNodes("other"))
                        {
                            detail.Run_missed = other.SelectSingleNode("run_missed").InnerText;
                            foreach (XmlNode network_logon in other.SelectNodes("network_logon"))
                            {
                                detail.Networkusername = network_logon.SelectSingleNode("username").InnerText;
                                detail.Networkpassword = network_logon.SelectSingleNode("password").InnerText;
                            }
                        }
                        foreach (XmlNode cleanup_plan in backup_scheme.SelectNodes("cleanup_plan"))
                        {
                            detail.Use_size = cleanup_plan.SelectSingleNode("use_size").InnerText;
                            detail.Use_day = cleanup_plan.SelectSingleNode("use_day").InnerText;
                            detail.Max_backup = cleanup_plan.SelectSingleNode("max_backup").InnerText;
                            detail.Keep_backup = cleanup_plan.SelectSingleNode("keep_backup").InnerText;
                        }
                    }
                    else
                    {
                        foreach (XmlNode simple in backup_scheme.SelectNodes("simple"))
                        {
                            detail.Type = simple.SelectSingleNode("type").InnerText;
                            // Start date parts are stored as the strings sent; when start is
                            // absent, Year, Month and Day stay empty and Hour and Minute stay
                            // "00".
                            foreach (XmlNode start in simple.SelectNodes("start"))
                            {
                                detail.Year = start.SelectSingleNode("year").InnerText;
                                detail.Month = start.SelectSingleNode("month").InnerText;
                                detail.Day = start.SelectSingleNode("day").InnerText;
                                detail.Hour = start.SelectSingleNode("hour").InnerText;
                                detail.Minute = start.SelectSingleNode("minute").InnerText;
                            }
                            detail.Interval = simple.SelectSingleNode("interval").InnerText;
                            detail.Backupday = simple.SelectSingleNode("backupday").InnerText;
                            detail.Fullday = simple.SelectSingleNode("fullday").InnerText;
                            detail.Incrementday = simple.SelectSingleNode("incrementday").InnerText;
                        }
                        foreach (XmlNode other in backup_scheme.SelectNodes("other"))
                        {
                            detail.Run_missed = other.SelectSingleNode("run_missed").InnerText;
                            foreach (XmlNode network_logon in other.SelectNodes("network_logon"))
                            {
                                detail.Networkusername = network_logon.SelectSingleNode("username").InnerText;
                                detail.Networkpassword = network_logon.SelectSingleNode("password").InnerText;
                            }
                        }
                        foreach (XmlNode cleanup_plan in backup_scheme.SelectNodes("cleanup_plan"))
                        {
                            detail.Use_size = cleanup_plan.SelectSingleNode("use_size").InnerText;
                            detail.Use_day = cleanup_plan.SelectSingleNode("use_day").InnerText;
                            detail.Max_backup = cleanup_plan.SelectSingleNode("max_backup").InnerText;
                            detail.Keep_backup = cleanup_plan.SelectSingleNode("keep_backup").InnerText;
                        }
                    }
                    // tasklistPorj attaches the returned detail whether or not backup_scheme is
                    // there.
                    porj.porj = detail;
                }
                // An empty message is what tasklistPorj checks to know the detail call succeeded.
                strErrorMsg = "";
                return detail;
            }
            else
            {
                // Built from the full reply by the same ErrorrInfoCode call the list parser uses
                // for its log text.
                strErrorMsg = ErrorInfoRes.ErrorrInfoCode(xmlString);
                return null;
            }
        }

        /// <summary>
        /// 赋予初值
        /// </summary>
        /// <param name="detail"></param>
        public void defValue(PorjDetail detail)
        {
            // Gives every field GetPorjDetail may fill a string default, with numbers kept as
            // text. CreateProject, Recovermgr, SouceType, Retry_times and Retry_period are set
            // only here and never read from the reply, so after GetPorjDetail they always hold
            // these values.
            detail.CreateProject = "";
            detail.CompList = "";
            detail.Proj = "";
            detail.Server = "0";
            detail.Backtype = "0";
            detail.Disk = "";
            detail.Volume = "";
            detail.DestPath = "";
            detail.DestType = "0";
            detail.Recovermgr = "0";
            detail.UserName = "";
            detail.Password = "";

            // Non-empty defaults include DwPRI "1", DwCompressLevel "1" and MaxFileSize1 "0"; the
            // FTP block below starts at retries "20", delay "60" and port "21".
            detail.DwSpeed = "0";
            detail.DwPRI = "1";
            detail.DwCompressLevel = "1";
            detail.Filter1 = "1";
            detail.BackupType1 = "0";
            detail.DataPsw1 = "";
            detail.JobComment1 = "";
            detail.JobCompList = "";
            detail.MaxFileSize1 = "0";
            detail.FtpServerAddr1 = "";
            detail.UploadUser1 = "";
            detail.UploadPassword1 = "";
            // IsPASV1 "1" and EmailPort1 "25" match the fallbacks GetPorjDetail applies for a
            // blank FTP address and an email port of "0".
            detail.IsPASV1 = "1";
            detail.TimesOfRetry1 = "20";
            detail.RetryDelay1 = "60";
            detail.FtpServerPort1 = "21";

            detail.EmailTitle1 = "";
            detail.EmailReceiver1 = "";
            detail.EmailSender1 = "";
            detail.EmailServe1 = "";
            detail.EmailUserName1 = "";
            detail.EmailPassword1 = "";
            detail.EmailPort1 = "25";
            detail.SendBkFailed1 = "0";
            detail.SendBkSucc1 = "0";
            detail.UseSSL1 = "0";
            detail.Auth1 = "";
            detail.FileList1 = "";
            detail.PreBKCommand1 = "";
            detail.PreBKWorkDirectory1 = "";
            detail.PreBKWorkArgument1 = "";
            detail.PreBKExeSetting1 = "";
            detail.PostBKCommand1 = "";
            detail.PostBKWorkDirectory1 = "";
            detail.PostBKWorkArgument1 = "";
            detail.PostBKExeSetting1 = "";
            // Scheme "1" with type "1" (a simple schedule) stays when the reply has no backup_scheme
            // section.
            detail.Scheme = "1";
            detail.Type = "1";
            detail.Year ="";
            detail.Month = "";
            detail.Day = "";
            detail.SouceType = "0";
            detail.Hour = "00";
            detail.Minute = "00";
            detail.Interval = "1";
            detail.Backupday = "";
            detail.Fullday = "";
            detail.Incrementday = "";
            detail.Run_missed = "0";
            detail.Retry_times = "0";
            detail.Retry_period = "";
            detail.Networkusername = "";
            detail.Networkpassword = "";

            // The four cleanup_plan fields start at "0" and change only when a backup_scheme reply
            // contains cleanup_plan.
            detail.Use_size = "0";
            detail.Use_day = "0";
            detail.Max_backup = "0";
            detail.Keep_backup = "0";

        }
    }
}
