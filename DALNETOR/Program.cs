/*
 * Starts the WinForms application and holds the process-wide helpers the rest of the program
 * calls: INI reads and writes through the kernel32 profile APIs, a text log under Log, debugger
 * output, working-set trimming and single-instance handling. Before Main runs, the static
 * initializer of registerInfo reads product settings from Config\\Setting.ini. Main then makes
 * sure Config\\Config.ini exists and takes a named mutex. Only the process that creates the mutex
 * runs LoadMain; a later one brings the earlier window forward instead. Every string reader clears
 * and refills the one shared m_profileInfo buffer before it returns a new string.
 */
using System;
using System.Collections;
using System.Text;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.IO;
using System.Reflection;
using System.Diagnostics;

namespace DALNETOR
{
    internal static class Program
    {
        [DllImport("kernel32.dll")]
        public static extern uint OutputDebugString(string debugMsg);

        /// <summary>
        /// No CharSet is given, so this binds to the ANSI entry point. size counts characters
        /// including the terminating NUL, and the returned count excludes it.
        /// </summary>
        [DllImport("kernel32.dll")]
        public static extern int GetPrivateProfileString(string section, string key, string def, StringBuilder retVal, int size, string filePath);

        /// <summary>
        /// Byte-array overload, used with a null key. In that case the API fills the buffer with
        /// every key name of the section as ANSI bytes, each name ended by a NUL.
        /// </summary>
        [DllImport("kernel32.dll")]
        public static extern int GetPrivateProfileString(string section, string key, string def, byte[] Buffer, int size, string filePath);  //读取配置文件中所有键值

        /// <summary>
        /// The W entry point with Unicode marshaling keeps text that the ANSI code page cannot
        /// hold. It returns nonzero on success.
        /// </summary>
        [DllImport("kernel32.dll", EntryPoint = "WritePrivateProfileStringW", CharSet = CharSet.Unicode)]
        public static extern int WritePrivateProfileString(string section, string key, string val, string filePath);

        /// <summary>
        /// Replaces every key of the section with the given text rather than merging into it. The
        /// wide-character entry point takes the NUL-separated entries whole.
        /// </summary>
        [DllImport("kernel32.dll", EntryPoint = "WritePrivateProfileSectionW", CharSet = CharSet.Unicode)]
        public static extern bool WritePrivateProfileSection(string section, string keyAndValue, string filePath);


        [DllImport("kernel32.dll")]
        public static extern int GetUserDefaultLangID();

        /// <summary>
        /// With both sizes set to -1, Windows removes as many pages as it can from the working set,
        /// which is how FlushMemory calls it.
        /// </summary>
        [DllImport("kernel32.dll")]
        public static extern bool SetProcessWorkingSetSize(IntPtr proc, int min, int max);     //释放内存空间

        /// <summary>
        /// Sequential layout with no reference fields. Four uints take 16 bytes, and two inline
        /// buffers of 128 UTF-16 units take 256 bytes each, so the struct is 528 bytes in all and
        /// passes to native code as one flat block.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public unsafe struct RegisterInfo
        {
            public uint productLanguage;//产品语言
            public uint productID;//产品ID
            public uint productType;//产品类型
            public uint productVersion;//产品版本
            public fixed ushort productName[128];//产品名字
            public fixed ushort productGuid[128];//产品版本guid
        }

        /// <summary>
        /// Fixed byte offsets with Pack 1. Each array starts where the previous field ends
        /// (8+40=48, 48+128=176, 176+80=256, 256+50=306), so userCount sits unaligned at 306 and
        /// the unmanaged block is 310 bytes long.
        /// </summary>
        [StructLayout(LayoutKind.Explicit, Pack = 1)]
        public struct RegisterInfoSn
        {
            [FieldOffset(0)]
            public uint productReg;//是否注册
            [FieldOffset(4)]
            public uint productVersion;//产品版本
            [FieldOffset(8), MarshalAs(UnmanagedType.ByValArray, SizeConst = 40)]
            public byte[] productGuid;//产品guid
            [FieldOffset(48), MarshalAs(UnmanagedType.ByValArray, SizeConst = 128)]
            public byte[] productSN;//产品序列号
            [FieldOffset(176), MarshalAs(UnmanagedType.ByValArray, SizeConst = 80)]
            public byte[] CompanyName;//公司名
            [FieldOffset(256), MarshalAs(UnmanagedType.ByValArray, SizeConst = 50)]
            public byte[] UserName;//用户名
            [FieldOffset(306)]
            public uint userCount;//点击导入按钮的次数
        }

        #region 变量定义
        /// <summary>
        /// Relative paths are appended to this by plain concatenation, such as m_DMexePath +
        /// "Config\\Config.ini", so those paths rely on it ending in a separator.
        /// </summary>
        public static string m_DMexePath = AppDomain.CurrentDomain.BaseDirectory;
        /// <summary>
        /// Shared output buffer for the string readers. A capacity of 2058 leaves room beyond the
        /// 2048 characters they request.
        /// </summary>
        public static StringBuilder m_profileInfo = new StringBuilder(2058);
        /// <summary>
        /// Starts empty; ReadINIFile reads whatever file this names at the moment of the call.
        /// </summary>
        public static string m_iniFilePath = "";
        /// <summary>
        /// Starts empty; ReadINIFileErr reads whatever file this names at the moment of the call.
        /// </summary>
        public static string m_ErrFile = "";

        /// <summary>
        /// Filled by getRegisterInfo and Main with a size of 10, so each holds at most 9 characters
        /// plus the NUL.
        /// </summary>
        public static StringBuilder ProductID = new StringBuilder(100);
        public static StringBuilder ProductLanguage = new StringBuilder(100);
        public static StringBuilder ProductType = new StringBuilder(100);
        public static StringBuilder ProductVersion = new StringBuilder(100);
        public static StringBuilder ProductReg = new StringBuilder(100);
        /// <summary>
        /// Static initializers run in textual order, so this call runs after m_DMexePath and the
        /// five buffers above exist. Placing it above them would hand null fields to
        /// getRegisterInfo.
        /// </summary>
        public static registerInfo registerInfo = getRegisterInfo();
        public static RegisterInfoSn reg = new RegisterInfoSn(); 
        public static string clickImagePath = "";

        public static string OneFalgType = "1";

        /// <summary>The kinds of WriteLog entries.</summary>
        public static class TraceLevel
        {
            public const int Error = 2;
            public const int Info = 0;
        }

        /// <summary>Tags of DebugMsg output.</summary>
        public static class Severity
        {
            public const int Debug = 4;
        }
        #endregion

        #region 公共方法 
        [STAThread]
        static void Main(string[] arge)
        {
            // If the first argument is "-b" or "-p", that flag itself is stored in clickImagePath.
            // Any other first argument makes the last argument the path; for example, {"x", "y"}
            // gives "y".
            if (arge.Length != 0)
            {
                if (arge[0] == "-b")
                {
                    clickImagePath = arge[0].Trim();
                }
                else if (arge[0] == "-p")
                {
                    clickImagePath = arge[0].Trim();
                }
                else
                {
                    clickImagePath = arge[arge.Length - 1].Trim();
                }
            }
            Program.DebugMsg(clickImagePath, "", 40);
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            // Refills ProductLanguage, which the static initializer already filled once. The value
            // falls back to 409 when Setting.ini or the key is absent.
            GetPrivateProfileString("ProdType", "ProductLanguage", "409", Program.ProductLanguage, 10, Program.m_DMexePath + "Config\\Setting.ini");
            CreateConfigFile();
            Boolean createNew;
            // initiallyOwned is true, so the first process holds the mutex for its whole message
            // loop. createNew reports whether this call created the mutex.
            System.Threading.Mutex run = new System.Threading.Mutex(true, "TorraNor One", out createNew);

            if (createNew)
            {
                Application.Run(new LoadMain());
                // The mutex is released only after the main form closes and Application.Run
                // returns.
                run.ReleaseMutex();
             }
            else
            {
                Program.DebugMsg("aaaaaaaaaaaaaaaa", "", 0);
                // 1 is SW_SHOWNORMAL, which restores the other instance's window before it is
                // brought to the foreground.
                HandRunningInstance(RunningInstance(), 1);
            }
        }

        //读取ini文件 
        public static string ReadINIFile(String section, String key, String def)
        {
            // Clearing first keeps text from the previous read out of this result, because every
            // reader shares the buffer.
            m_profileInfo.Remove(0, m_profileInfo.Length);
            GetPrivateProfileString(section, key, def, m_profileInfo, 2048, m_iniFilePath);
            // A missing key already comes back as def from the API. This check also turns a key
            // written as "key=" into def, because its value leaves the buffer empty.
            if (m_profileInfo.Length != 0)
                return m_profileInfo.ToString();
            else
                return def;
        }

        /// <summary>
        /// Same read as ReadINIFile, but against Config\\Config.ini under the executable's
        /// directory.
        /// </summary>
        public static string ReadConfigFile(String section, String key, String def)
        {
            m_profileInfo.Remove(0, m_profileInfo.Length);
            GetPrivateProfileString(section, key, def, m_profileInfo, 2048, m_DMexePath + "Config\\Config.ini");
            if (m_profileInfo.Length != 0)
                return m_profileInfo.ToString();
            else
                return def;
        }

        public static ArrayList ReadKeys(string section)
        {
            byte[] btKeys = new byte[65533];
            // A null key asks for all key names of the section. The size passed is
            // GetUpperBound(0), which is 65532, one less than the array length.
            int ret = GetPrivateProfileString(section, null, "", btKeys, btKeys.GetUpperBound(0), m_DMexePath + "Config\\Config.ini");    //读取所有键值
            ArrayList keyList = new ArrayList();
            int k = 0;
            // A missing file or section gives 0 here, and the method then returns an empty list.
            if (ret > 0)  //返回非空
            {
                string strTemp;
                // Splits the buffer at each NUL. For "a\0bb\0\0" with ret 5: i=1 yields "a" and
                // sets k=2, then i=4 yields "bb" and sets k=5. The last NUL lies beyond ret and is
                // never reached.
                for (int i = 0; i < ret; i++)
                {
                    if (btKeys[i] == 0)
                    {
                        // Code page 0 decodes with the system default ANSI code page, which
                        // matches the ANSI entry point that filled the bytes. Names that are blank
                        // after Trim are dropped.
                        strTemp = Encoding.GetEncoding(0).GetString(btKeys, k, i - k).Trim();
                        k = i + 1;
                        if (strTemp != string.Empty)
                            keyList.Add(strTemp);
                    }
                }
            }

            return keyList;
        }
        //读取ini文件 
        public static string ReadSource(String section, String key, String def,String filePath)
        {
            // filePath is relative to m_DMexePath, for example "Config\\Setting.ini".
            m_profileInfo.Remove(0, m_profileInfo.Length);
            GetPrivateProfileString(section, key, def, m_profileInfo, 2048, m_DMexePath + filePath);
            if (m_profileInfo.Length != 0)
                return m_profileInfo.ToString();
            else
                return def;
        }
        public static string ReadINIFileErr(String section, String key, String def)
        {
            // Same clear-then-read pattern, against the file named by m_ErrFile.
            m_profileInfo.Remove(0, m_profileInfo.Length);
            GetPrivateProfileString(section, key, def, m_profileInfo, 2048, m_ErrFile);
            if (m_profileInfo.Length != 0)
                return m_profileInfo.ToString();
            else
                return def;
        }

        public static void DebugMsg(string msg, string file, int line)
        {
            // Goes only to debugger output through OutputDebugString, never to the log file. file
            // and line are appended purely as text.
            string debug = "Jordan-->" + msg + ", file=" + file + ", line=" + line;
            OutputDebugString(debug);
        }

        public static bool WriteConfigFile(string section, Hashtable table)
        {
            string KeyAndValue = "";
            bool ret = false;
            // Creates the folder and an empty file first. The handle from File.Create is disposed
            // so that the profile API can open the file.
            if (!File.Exists(Program.m_DMexePath + "Config\\Config.ini"))//判断文件是否存在
            {
                Directory.CreateDirectory(Program.m_DMexePath + "Config");
                File.Create(Program.m_DMexePath + "Config\\Config.ini").Dispose();
            }
            // A section name that is blank after trimming, or an empty table, writes nothing and
            // returns false, though the file has still been created.
            if (0 < section.Trim().Length && 0 < table.Count)
            {
                foreach (DictionaryEntry variable in table)
                {
                    // For {a=1, b=2} this builds "a=1\0b=2\0". The marshaler's own terminating NUL
                    // then supplies the double NUL that ends the list. Keys follow Hashtable
                    // enumeration order, not insertion order.
                    KeyAndValue = KeyAndValue + variable.Key + "=" + variable.Value;
                    KeyAndValue = KeyAndValue + "\0";
                }

                if (Program.WritePrivateProfileSection(section, KeyAndValue, Program.m_DMexePath + "Config\\Config.ini"))
                {
                    ret = true;
                }
                else
                {
                    ret = false;
                }
            }
            return ret;
        }

        public static bool WriteConfigIni(string section, string key, string value)
        {
            bool ret = false;

            // Ensures Config\\Config.ini exists before the single key is written into it.
            CreateConfigFile();
            if (section.Trim().Length < 0 || key.Trim().Length < 0 || value.Trim().Length < 0)
            {
                ret = false;
            }
            else
            {
                // The API's nonzero return is reported as true.
                if (0 != Program.WritePrivateProfileString(section, key, value, Program.m_DMexePath + "Config\\Config.ini"))
                {
                    ret = true;
                }
                else
                {
                    ret = false;
                }
            }
            return ret;
        }

        /// <summary>
        /// 写log
        /// </summary>
        /// <param name="type">１：警告，２：错误，３：提示，４：调试</param>
        /// <param name="msg">写的内容</param>
        public static void WriteLog(int type, string msg)
        {
            string content = "";
            // Types 1 to 4 each get their own tag. Any other value, including TraceLevel.Info (0),
            // is tagged INFO. The timestamp uses the current culture's default format.
            switch (type)
            {
                case 1:
                    content = System.DateTime.Now.ToString() + ",WARNNING   " + msg;
                    break;
                case 2:
                    content = System.DateTime.Now.ToString() + ",ERROR   " + msg;
                    break;
                case 3:
                    content = System.DateTime.Now.ToString() + ",NOTICE   " + msg;
                    break;
                case 4:
                    content = System.DateTime.Now.ToString() + ",DEBUG   " + msg;
                    break;
                default:
                    content = System.DateTime.Now.ToString() + ",INFO   " + msg;
                    break;
            }
            try
            {
                if (!File.Exists(m_DMexePath + "Log\\dalnetor.log"))
                {
                    Directory.CreateDirectory(m_DMexePath+"Log");
                    File.Create(m_DMexePath + "Log\\dalnetor.log").Dispose();
                }
                // The file is opened in append mode for each call and disposed right after, so
                // each entry adds one line.
                StreamWriter writer = new StreamWriter(m_DMexePath+"Log\\dalnetor.log", true);
                writer.WriteLine(content);
                writer.Flush();
                writer.Dispose();
            }
            catch (Exception ex)
            {
                // Failures go only to debugger output, so a failed log write never throws to the
                // caller.
                Program.DebugMsg("WriteLog:" + ex.Message, "", 320);
            }
        }

        public static string GetCurrentCodeFileName()
        {
            // StackTrace(1, true) skips this method, so frame 0 is the caller. The file name is
            // null when no symbol file is available.
            System.Diagnostics.StackTrace st = new System.Diagnostics.StackTrace(1, true);
            return st.GetFrame(0).GetFileName();  // 当前栈顶的方法调用所在文件
        }

        public static int GetCurrentCodeLineNumber()
        {
            // Same frame as GetCurrentCodeFileName; the line number is 0 when no symbol file is
            // available.
            System.Diagnostics.StackTrace st = new System.Diagnostics.StackTrace(1, true);
            return st.GetFrame(0).GetFileLineNumber();  // 当前堆栈顶的方法调用的行数
        }

        private static void CreateConfigFile()
        {
            // Creating a directory that already exists does nothing, and the file handle is closed
            // straight away so later profile writes can open the file.
            if (!File.Exists(Program.m_DMexePath + "Config\\Config.ini"))
            {
                Directory.CreateDirectory(Program.m_DMexePath + "Config");
                File.Create(Program.m_DMexePath + "Config\\Config.ini").Dispose();
            }
        }

        public static void DeleteFileBySize()
        {
            try
            {
                if (File.Exists(m_DMexePath + "Log\\dalnetor.log"))
                {
                    FileInfo fileInfo = new FileInfo(m_DMexePath + "Log\\dalnetor.log");
                    // Deletes the whole log once it passes 2048*1024 = 2,097,152 bytes; WriteLog
                    // recreates it on its next call. Any error is ignored.
                    if (fileInfo.Length > 2048 * 1024)
                        fileInfo.Delete();
                }
            }
            catch (Exception)
            {
            }
        }


        public static void FlushMemory()
        {
            // Collecting and running finalizers first frees managed memory, so the trim below can
            // release more pages. The trim is made only on NT platforms.
            GC.Collect();
            GC.WaitForPendingFinalizers();
            if (Environment.OSVersion.Platform == PlatformID.Win32NT)
            {
                SetProcessWorkingSetSize(System.Diagnostics.Process.GetCurrentProcess()
            .Handle, -1, -1);
            }
        }

        //处理重复启动
        #region 处理重复启动
        /// <summary>
        /// 查看实例
        /// </summary>
        public static Process RunningInstance()
        {
            DebugMsg("RunningInstance", "", 0);
            Process current = Process.GetCurrentProcess();

            DebugMsg(current.ProcessName, "", 0);
            // Scans processes with the same name, skipping this one, and returns the first whose
            // main module path equals this assembly's path with forward slashes turned into
            // backslashes. It returns null when nothing matches.
            foreach (Process process in Process.GetProcessesByName(current.ProcessName))
            {
                if (process.Id != current.Id)
                {
                    //检查程序对应的路径和当前程序路径
                    if (Assembly.GetExecutingAssembly().Location.Replace("/", "\\") == process.MainModule.FileName)
                    {
                        return process;
                    }
                }
            }
            DebugMsg("RunningInstance end", "", 0);
            return null;
        }

        [DllImport("User32.dll")]
        private static extern bool ShowWindowAsync(IntPtr hWnd, int cmdShow);

        [DllImport("User32.dll")]
        private static extern bool SetForegroundWindow(IntPtr hWnd);

        /// <summary>
        /// 对话
        /// </summary>
        public static void HandRunningInstance(Process instrance, int nCmdShow)
        {
            // ShowWindowAsync posts the show request to the other process's window without
            // waiting, and SetForegroundWindow then raises that window.
            ShowWindowAsync(instrance.MainWindowHandle, nCmdShow);
            SetForegroundWindow(instrance.MainWindowHandle);
        }
        #endregion

        /// <summary>
        /// Fills the five static buffers from the [ProdType] section of Config\\Setting.ini, with
        /// defaults 1, 409, 0, 9 and 0, and copies them into a new registerInfo. The ProductReg
        /// value is stored in its ProductGuid member. This runs from the static initializer of
        /// registerInfo, before Main.
        /// </summary>
        public static registerInfo getRegisterInfo()
        {
            registerInfo registerinfo = new registerInfo();
            GetPrivateProfileString("ProdType", "ProductID", "1", Program.ProductID, 10, Program.m_DMexePath + "Config\\Setting.ini");
            GetPrivateProfileString("ProdType", "ProductLanguage", "409", Program.ProductLanguage, 10, Program.m_DMexePath + "Config\\Setting.ini");
            GetPrivateProfileString("ProdType", "ProductType", "0", Program.ProductType, 10, Program.m_DMexePath + "Config\\Setting.ini");
            GetPrivateProfileString("ProdType", "ProductVersion", "9", Program.ProductVersion, 10, Program.m_DMexePath + "Config\\Setting.ini");
            GetPrivateProfileString("ProdType", "ProductReg", "0", Program.ProductReg, 10, Program.m_DMexePath + "Config\\Setting.ini");

            registerinfo.ProductID = Program.ProductID.ToString();
            registerinfo.ProductLanguage = Program.ProductLanguage.ToString();
            registerinfo.ProductType = Program.ProductType.ToString();
            registerinfo.ProductVersion = Program.ProductVersion.ToString();
            registerinfo.ProductGuid = Program.ProductReg.ToString();
            return registerinfo;
        }
        #endregion
    }
}
