/*
 * Holds every setting of one backup job as one mutable object. The field comments group the
 * settings into basic settings, advanced options, FTP upload, e-mail notice, pre- and post-backup
 * commands, schedule and retention, plus some wizard values. Almost all values are strings, and
 * the properties only pass them through with no conversion, check or default, so each string
 * starts out null and its codes (such as the 0/1 values in the summaries) are fixed by the code
 * that reads and writes it. ChooseModeControl, for one, edits DwCompressLevel directly on the
 * instance it is handed. Clone takes a snapshot, and CopyFrom writes a snapshot's fields back into
 * the same object.
 */
using System;

namespace DALNETOR
{
    public class PorjDetail
    {
        //基本设置
        private String souceType;//来源类型
        private String createProject;//创建任务方式
        private String compList;//对象名称
        private String proj;//任务名
        private String isOneClick;//是否一键恢复
        private String server;//服务器
        private String backtype;//备份类型
        private String disk;//磁盘
        private String volume;//分区
        private String vmType;
        private String vmCpu;
        private String vmMem;
        private String vmVer;
        private String destPath;//目标路径
        private String destType;//路径类型
        private String recovermgr;//为管理器切换服务器
        private String userName;//查看权限用户名
        private String password;//查看权限密码
        private String dwSpeed;//压缩带宽
        private String dwPRI;//压缩类型
        /// <summary>
        /// ChooseModeControl stores "0", "1" or "2" here and displays any other value, null
        /// included, as the third level.
        /// </summary>
        private String dwCompressLevel;//压缩级别

        //高级
        //过滤
        private String Filter;
        //备份类型
        private String BackupType;
        //数据完整性校验
        private String DataPsw;
        //注释
        private String JobComment;
        private String jobCompList;

        //上传至FTP
        private String FileList;//上传的文件列表
        private String MaxFileSize;//日志的最大值
        private String FtpServerAddr;//FTP服务器
        private String UploadUser;//用户名
        private String UploadPassword;//密码
        private String IsPASV;//代理模式
        private String TimesOfRetry;//尝试登陆次数
        private String RetryDelay;//尝试登陆延迟
        private String FtpServerPort;//FTP端口

        //电子邮件通知
        private String EmailTitle;//邮件主题
        private String EmailReceiver;//接受邮件人
        private String EmailSender;//发送人
        private String emailBakcup;
        private String EmailServe;
        private String EmailUserName;
        private String EmailPassword;
        private String EmailPort;
        private String SendBkSucc;//成功备份发送
        private String SendBkFailed;//备份失败发送
        private String SendResSucc;//恢复成功发送
        private String SendResFailed;//恢复失败发送
        private String UseSSL;//使用SSL连接
        private String Auth;//使用服务器验证

        //前置后置
        //前置
        private String PreBKCommand;
        private String PreBKWorkDirectory;
        private String PreBKWorkArgument;
        private String PreBKExeSetting;
        //后置
        private String PostBKCommand;
        private String PostBKWorkDirectory;
        private String PostBKWorkArgument;
        private String PostBKExeSetting;

        //计划任务
        private String scheme;//是否创建计划任务
        private String type;//类型
        /// <summary>
        /// year through minute are independent strings; nothing checks that together they form a
        /// valid date or time.
        /// </summary>
        private String year;//年
        private String month;//月
        private String day;//日
        private String hour;//小时
        private String minute;//分钟
        private String interval;//间隔
        private String backupday;//备份时间
        private String fullday;//全备份
        private String incrementday;//增量备份
        private String run_missed;//超时未运行继续执行
        private String retry_times;//发生执行时间重试次数
        private String retry_period;//重试间隔
        /// <summary>
        /// These schedule credentials are stored apart from userName and password above; nothing
        /// here links the two pairs.
        /// </summary>
        private String networkusername;//计划任务网络用户名
        private String networkpassword;//计划任务网络用户密码

        //备份项
        private String use_size;//磁盘大小比例
        private String use_day;//根据时间
        private String max_backup;//最大备份集
        private String keep_backup;//保留副本数
        /// <summary>
        /// Both times are plain strings with no format fixed here, so comparing them as dates needs
        /// parsing by the caller.
        /// </summary>
        private String createTime;//创建时间
        private String lastBackup;//上次备份时间

        //高级备份
        private String advancedSet;

        //差异备份
        private System.Collections.ArrayList diffList;

        //在向导中使用
        private int consoleType;

        private string differentBackupDay;

        /// <summary>
        /// This and the diffList and exChangeFile fields are non-generic ArrayLists: items come
        /// back as object, so readers must cast, and nothing here fixes what type the items are.
        /// </summary>
        private System.Collections.ArrayList backupFileList;

        /// <summary>
        /// A string like the other settings; any numeric use needs the caller to parse it.
        /// </summary>
        private string exChangeNum;

        private System.Collections.ArrayList exChangeFile;


        //备份频度
        private String bkInterval;

        //UI密码
        private String uiPwd;

        //对外属性赋值函数
        #region 对外属性赋值
        public string UiPwd
        {
            get { return uiPwd; }
            set { uiPwd = value; }
        }
        /// <summary>
        /// 定时器任务备份间隔
        /// </summary>
        public string BkInterval
        {
            get { return bkInterval; }
            set { bkInterval = value; }
        }
        public string AdvancedSet
        {
            get { return advancedSet; }
            set { advancedSet = value; }
        }
        /// <summary>
        /// 差异备份
        /// </summary>
        public System.Collections.ArrayList DiffList
        {
            // Returns the stored list itself, not a copy, so adding to it changes this job, and
            // any Clone made earlier shares the same list.
            get { return diffList; }
            set { diffList = value; }
        }
        /// <summary>
        /// 备份任务来源类型（0：系统备份；1：一键恢复备份）
        /// </summary>
        public String SouceType
        {
            get { return souceType; }
            set { souceType = value; }
        }
        /// <summary>
        /// 创建任务方式
        /// </summary>
        public String CreateProject
        {
            get { return createProject; }
            set { createProject = value; }
        }
        /// <summary>
        /// 对象名称
        /// </summary>
        public String CompList
        {
            get { return compList; }
            set { compList = value; }
        }
        /// <summary>
        /// 任务名称
        /// </summary>
        public String Proj
        {
            get { return proj; }
            set { proj = value; }
        }
        /// <summary>
        /// 是否一键恢复
        /// </summary>
        public String IsOneClick
        {
            get { return isOneClick; }
            set { isOneClick = value; }
        }
        /// <summary>
        /// 服务器客户端备份时使用
        /// </summary>
        public String Server
        {
            get { return server; }
            set { server = value; }
        }
        /// <summary>
        /// 备份文件存储类型（0：USER;1:SERVER）
        /// </summary>
        public String Backtype
        {
            get { return backtype; }
            set { backtype = value; }
        }
        /// <summary>
        /// 磁盘备份时需要确定的磁盘分区
        /// </summary>
        public String Disk
        {
            get { return disk; }
            set { disk = value; }
        }
        /// <summary>
        /// 分区备份时需要确定的源分区号
        /// </summary>
        public String Volume
        {
            get { return volume; }
            set { volume = value; }
        }

        /// <summary>
        /// VmType through VmVer have no summary and, like the other settings, hold whatever string
        /// the caller assigns, null included.
        /// </summary>
        public string VmType
        {
            get { return vmType; }
            set { vmType = value; }
        }

        public string VmCpu
        {
            get { return vmCpu; }
            set { vmCpu = value; }
        }

        public string VmMem
        {
            get { return vmMem; }
            set { vmMem = value; }
        }

        public string VmVer
        {
            get { return vmVer; }
            set { vmVer = value; }
        }

        /// <summary>
        /// 备份存储路径
        /// </summary>
        public String DestPath
        {
            get { return destPath; }
            set { destPath = value; }
        }
        /// <summary>
        /// 路径类型（0：USER;1:SERVER）
        /// </summary>
        public String DestType
        {
            // Backtype and DestType share the same 0/1 codes in their summaries but are stored in
            // separate fields; setting one leaves the other unchanged.
            get { return destType; }
            set { destType = value; }
        }
        /// <summary>
        /// 备份资源切换
        /// </summary>
        public String Recovermgr
        {
            get { return recovermgr; }
            set { recovermgr = value; }
        }
        /// <summary>
        /// 服务器资源用户名
        /// </summary>
        public String UserName
        {
            get { return userName; }
            set { userName = value; }
        }
        /// <summary>
        /// 服务器资源密码
        /// </summary>
        public String Password
        {
            get { return password; }
            set { password = value; }
        }
        /// <summary>
        /// 压缩带宽
        /// </summary>
        public String DwSpeed
        {
            get { return dwSpeed; }
            set { dwSpeed = value; }
        }
        /// <summary>
        /// 压缩类型
        /// </summary>
        public String DwPRI
        {
            get { return dwPRI; }
            set { dwPRI = value; }
        }
        /// <summary>
        /// 压缩级别
        /// </summary>
        public String DwCompressLevel
        {
            get { return dwCompressLevel; }
            set { dwCompressLevel = value; }
        }
        /// <summary>
        /// From here on most backing fields start with a capital letter, so their properties take a
        /// 1 suffix; outside code must use the suffixed names, since the unsuffixed ones are
        /// private fields.
        /// </summary>
        public String Filter1
        {
            get { return Filter; }
            set { Filter = value; }
        }

        /// <summary>
        /// Backed by BackupType, a field separate from backtype behind Backtype; setting one does
        /// not change the other.
        /// </summary>
        public String BackupType1
        {
            get { return BackupType; }
            set { BackupType = value; }
        }

        public String DataPsw1
        {
            get { return DataPsw; }
            set { DataPsw = value; }
        }

        public String JobComment1
        {
            get { return JobComment; }
            set { JobComment = value; }
        }

        /// <summary>
        /// Backed by jobCompList, which is separate from compList behind CompList; the two are
        /// never synced here.
        /// </summary>
        public string JobCompList
        {
            get { return jobCompList; }
            set { jobCompList = value; }
        }

        public String FileList1
        {
            get { return FileList; }
            set { FileList = value; }
        }

        public String MaxFileSize1
        {
            get { return MaxFileSize; }
            set { MaxFileSize = value; }
        }

        public String FtpServerAddr1
        {
            get { return FtpServerAddr; }
            set { FtpServerAddr = value; }
        }

        public String UploadUser1
        {
            get { return UploadUser; }
            set { UploadUser = value; }
        }

        public String UploadPassword1
        {
            get { return UploadPassword; }
            set { UploadPassword = value; }
        }

        /// <summary>
        /// IsPASV1, UseSSL1, Auth1 and the four Send flags are strings rather than bools; the text
        /// that counts as on is decided by whoever reads them.
        /// </summary>
        public String IsPASV1
        {
            get { return IsPASV; }
            set { IsPASV = value; }
        }
        public String TimesOfRetry1
        {
            get { return TimesOfRetry; }
            set { TimesOfRetry = value; }
        }

        public String RetryDelay1
        {
            get { return RetryDelay; }
            set { RetryDelay = value; }
        }

        /// <summary>
        /// The port is kept as text, like TimesOfRetry and RetryDelay, so a non-numeric value is
        /// stored without complaint.
        /// </summary>
        public String FtpServerPort1
        {
            get { return FtpServerPort; }
            set { FtpServerPort = value; }
        }

        public String EmailTitle1
        {
            get { return EmailTitle; }
            set { EmailTitle = value; }
        }

        public String EmailSender1
        {
            get { return EmailSender; }
            set { EmailSender = value; }
        }

        /// <summary>
        /// This property has no suffix because its field starts with a lower-case letter, so the
        /// names do not clash.
        /// </summary>
        public String EmailBakcup
        {
            get { return emailBakcup; }
            set { emailBakcup = value; }
        }
        public String EmailReceiver1
        {
            get { return EmailReceiver; }
            set { EmailReceiver = value; }
        }

        public String EmailServe1
        {
            get { return EmailServe; }
            set { EmailServe = value; }
        }

        public String EmailUserName1
        {
            get { return EmailUserName; }
            set { EmailUserName = value; }
        }
        public String EmailPassword1
        {
            get { return EmailPassword; }
            set { EmailPassword = value; }
        }

        public String EmailPort1
        {
            get { return EmailPort; }
            set { EmailPort = value; }
        }

        /// <summary>
        /// The four Send flags are independent of each other and of the recipient fields; setting
        /// one does not fill or clear any other.
        /// </summary>
        public String SendBkSucc1
        {
            get { return SendBkSucc; }
            set { SendBkSucc = value; }
        }

        public String SendBkFailed1
        {
            get { return SendBkFailed; }
            set { SendBkFailed = value; }
        }
        public String SendResSucc1
        {
            get { return SendResSucc; }
            set { SendResSucc = value; }
        }
        public String SendResFailed1
        {
            get { return SendResFailed; }
            set { SendResFailed = value; }
        }


        public String UseSSL1
        {
            get { return UseSSL; }
            set { UseSSL = value; }
        }

        public String Auth1
        {
            get { return Auth; }
            set { Auth = value; }
        }
        /// <summary>
        /// 备份前执行命令
        /// </summary>
        public String PreBKCommand1
        {
            get { return PreBKCommand; }
            set { PreBKCommand = value; }
        }
        /// <summary>
        /// 执行命令工作路径
        /// </summary>
        public String PreBKWorkDirectory1
        {
            get { return PreBKWorkDirectory; }
            set { PreBKWorkDirectory = value; }
        }
        /// <summary>
        /// 执行命令参数
        /// </summary>
        public String PreBKWorkArgument1
        {
            get { return PreBKWorkArgument; }
            set { PreBKWorkArgument = value; }
        }
        /// <summary>
        /// 执行命令标志（1：执行并关闭备份任务2：执行成功后再开始备份3：执行并不关闭备份任务）
        /// </summary>
        public String PreBKExeSetting1
        {
            get { return PreBKExeSetting; }
            set { PreBKExeSetting = value; }
        }
        public String PostBKCommand1
        {
            get { return PostBKCommand; }
            set { PostBKCommand = value; }
        }

        public String PostBKWorkDirectory1
        {
            get { return PostBKWorkDirectory; }
            set { PostBKWorkDirectory = value; }
        }
        public String PostBKWorkArgument1
        {
            get { return PostBKWorkArgument; }
            set { PostBKWorkArgument = value; }
        }
        public String PostBKExeSetting1
        {
            get { return PostBKExeSetting; }
            set { PostBKExeSetting = value; }
        }

        /// <summary>
        /// Scheme is stored apart from the schedule fields below, so clearing it leaves Type, the
        /// date parts and Interval as they were.
        /// </summary>
        public String Scheme
        {
            get { return scheme; }
            set { scheme = value; }
        }
        /// <summary>
        /// This Type is the schedule type field; PorjVerNo has an unrelated Type of its own.
        /// </summary>
        public String Type
        {
            get { return type; }
            set { type = value; }
        }
        /// <summary>
        /// Year through Minute each map to their own field and are set one by one, so a caller
        /// changing the schedule must update each part it needs.
        /// </summary>
        public String Year
        {
            get { return year; }
            set { year = value; }
        }
        public String Month
        {
            get { return month; }
            set { month = value; }
        }
        public String Day
        {
            get { return day; }
            set { day = value; }
        }
        public String Hour
        {
            get { return hour; }
            set { hour = value; }
        }

        public String Minute
        {
            get { return minute; }
            set { minute = value; }
        }
        public String Interval
        {
            get { return interval; }
            set { interval = value; }
        }
        public String Backupday
        {
            get { return backupday; }
            set { backupday = value; }
        }
        public String Fullday
        {
            get { return fullday; }
            set { fullday = value; }
        }
        public String Incrementday
        {
            get { return incrementday; }
            set { incrementday = value; }
        }
        /// <summary>
        /// Run_missed, Retry_times and Retry_period keep the field names' underscores in their
        /// property names, unlike the 1-suffixed properties above.
        /// </summary>
        public String Run_missed
        {
            get { return run_missed; }
            set { run_missed = value; }
        }
        public String Retry_times
        {
            get { return retry_times; }
            set { retry_times = value; }
        }
        public String Retry_period
        {
            get { return retry_period; }
            set { retry_period = value; }
        }
        public String Networkusername
        {
            get { return networkusername; }
            set { networkusername = value; }
        }
        public String Networkpassword
        {
            get { return networkpassword; }
            set { networkpassword = value; }
        }
        public String Use_size
        {
            get { return use_size; }
            set { use_size = value; }
        }

        public String Use_day
        {
            get { return use_day; }
            set { use_day = value; }
        }

        /// <summary>
        /// Max_backup and Keep_backup are separate strings; no rule here ties one to the other or
        /// to Use_size and Use_day.
        /// </summary>
        public String Max_backup
        {
            get { return max_backup; }
            set { max_backup = value; }
        }

        public String Keep_backup
        {
            get { return keep_backup; }
            set { keep_backup = value; }
        }

        public String CreateTime
        {
            get { return createTime; }
            set { createTime = value; }
        }

        public String LastBackup
        {
            get { return lastBackup; }
            set { lastBackup = value; }
        }
        //在向导中使用
        public int ConsoleType
        {
            // ConsoleType is an int, so a job whose wizard value was never set reads 0 rather than
            // null.
            get { return consoleType; }
            set { consoleType = value; }
        }
        //保留磁介质-差异


        public string DifferentBackupDay
        {
            get { return differentBackupDay; }
            set { differentBackupDay = value; }
        }

        /// <summary>
        /// BackupFileList and ExChangeFile hand out the stored ArrayList by reference, as DiffList
        /// does.
        /// </summary>
        public System.Collections.ArrayList BackupFileList
        {
            get { return backupFileList; }
            set { backupFileList = value; }
        }

        public string ExChangeNum
        {
            get { return exChangeNum; }
            set { exChangeNum = value; }
        }

        public System.Collections.ArrayList ExChangeFile
        {
            get { return exChangeFile; }
            set { exChangeFile = value; }
        }
        #endregion

        /// <summary>
        /// A copy of every setting, which CopyFrom puts back when a changed job is refused.
        /// </summary>
        public PorjDetail Clone()
        {
            // MemberwiseClone copies field values one by one. Reassigning a string on either
            // object does not affect the other, but the three ArrayList fields are shared, so item
            // changes made through either object show in both.
            return (PorjDetail)MemberwiseClone();
        }

        /// <summary>
        /// Restores in place rather than replacing the object, so every holder of this instance,
        /// such as a ChooseModeControl, sees the restored values. Example: s = d.Clone();
        /// d.DwCompressLevel = "2"; d.CopyFrom(s) puts the old level back. An item added to
        /// d.DiffList in between remains, though, because s.DiffList is the same list.
        /// </summary>
        public void CopyFrom(PorjDetail saved)
        {
            // Reads the field list from typeof(PorjDetail), not GetType(), so every private
            // instance field declared in this class is copied, including fields added later
            // without changes to this method; fields a subclass declares are left alone.
            foreach (System.Reflection.FieldInfo field in typeof(PorjDetail).GetFields(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic))
            {
                // Copies each value as is, so the ArrayList fields end up pointing at saved's
                // lists. A null saved makes GetValue throw on the first field.
                field.SetValue(this, field.GetValue(saved));
            }
        }
    }
}
