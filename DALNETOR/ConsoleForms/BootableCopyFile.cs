/*
 * Copies a directory tree into a destination while a small progress dialog is shown, and reports
 * the outcome through DialogResult. The caller passes the source and destination to the
 * constructor and may set StrTitle. Load then puts the title in the caption and hooks the two
 * private events, and Shown runs the whole copy on the UI thread. CopyDirectory walks the tree
 * recursively. CopyFile streams each file in 4096-byte blocks and raises CopyFileEvent after each
 * block, which moves the bar. After the tree is copied, CopyFinishEvent closes the dialog with OK,
 * and any exception closes it with Cancel.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Security.AccessControl;  //for DirectorySecurity, FileSecurity

namespace DALNETOR.ConsoleForms
{
    public partial class BootableCopyFile : Form
    {
        /// <summary>
        /// Only the two-argument constructor sets the source and destination, so the parameterless
        /// one leaves both null.
        /// </summary>
        private string strSource;
        private string strDestination;
        private string strTitle; 
        /// <summary>
        /// CopyFile raises this with the current file's size and the bytes copied so far, so the
        /// bar tracks one file at a time, not the whole tree.
        /// </summary>
        private delegate void CopyFileEventHandler(long lngTotalSize, long lngReadSize);
        private event CopyFileEventHandler CopyFileEvent;
        private delegate void CopyFinishEventHandler();
        private event CopyFinishEventHandler CopyFinishEvent;

        public BootableCopyFile()
        {
            InitializeComponent();
        }

        public BootableCopyFile(string source, string destination)
        {
            InitializeComponent();
            this.strSource = source;
            this.strDestination = destination;
        }

        public string StrTitle
        {
            get { return this.strTitle; }
            set { this.strTitle = value; }
        }

        private void BootableCopyFile_Load(object sender, EventArgs e)
        {
            this.Text = this.strTitle;

            // The handlers are attached in Load, which runs before Shown raises the events;
            // raising an event with no handler would throw NullReferenceException.
            this.CopyFileEvent += new CopyFileEventHandler(BootableCopyFile_CopyFileEvent);
            this.CopyFinishEvent += new CopyFinishEventHandler(BootableCopyFile_CopyFinishEvent);
        }

        private void BootableCopyFile_Shown(object sender, EventArgs e)
        {
            try
            {
                Program.WriteLog(Program.TraceLevel.Info, this.Name + "-> Source directory:" + this.strSource);
                Program.WriteLog(Program.TraceLevel.Info, this.Name + "-> Destination directory:" + this.strDestination);
                CopyDirectory(this.strSource, this.strDestination);
                // This runs only when the whole tree was copied without an exception; the handler
                // sets OK and closes the dialog.
                this.CopyFinishEvent();
            }
            catch (Exception exp)
            {
                // Any exception out of CopyDirectory ends the dialog with Cancel. Errors inside
                // CopyFile are logged there too, and end the copy.
                this.DialogResult = DialogResult.Cancel;
                this.Close();
                Program.WriteLog(Program.TraceLevel.Error, this.Name + "-> Form shown then begin copy directory:" + exp.Message + exp.StackTrace);
            }
        }

        private void BootableCopyFile_CopyFileEvent(long lngTotalSize, long lngReadSize)
        {
            try
            {
                // Convert.ToInt32 throws OverflowException for a file over int.MaxValue bytes; the
                // catch below logs it and the copy goes on without moving the bar. Value stays
                // within Maximum because the bytes read never exceed the file length.
                this.progressBar1.Maximum = Convert.ToInt32(lngTotalSize);
                this.progressBar1.Value = Convert.ToInt32(lngReadSize);
                // The copy runs on the UI thread, so the window is kept painted here.
                Application.DoEvents();
            }
            catch (Exception exp)
            {
                Program.WriteLog(Program.TraceLevel.Error, this.Name + "-> CopyFileEvent error:" + exp.Message);
            }
        }

        private void BootableCopyFile_CopyFinishEvent()
        {
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /**
       * 複製指定目錄
       * @param $sourceDirPath 源目錄頭路徑，例如E:\a\b
       * @param $destDirPath  目標目錄名，例如E:\a\b\c
       * Example:
       * CopyDirectory("C:\\temp", "D:\\Temp");
       **/
        private void CopyDirectory(string strSource, string strDestination)
        {            
            Program.DebugMsg(strSource, "", Program.Severity.Debug);
            Program.DebugMsg(strDestination, "", Program.Severity.Debug);

            DirectorySecurity directorySecurity;

            if (!Directory.Exists(strDestination))
            {
                //如果目标路径不存在,则创建目标路径
                Directory.CreateDirectory(strDestination);
            }
            else
            {
                // Only an existing destination gets an ACL change: a FullControl allow rule for
                // "administrator" is added, and then inheritance from the parent is turned on.
                directorySecurity = Directory.GetAccessControl(strDestination);
                directorySecurity.AddAccessRule(new FileSystemAccessRule("administrator", FileSystemRights.FullControl, AccessControlType.Allow));
                Directory.SetAccessControl(strDestination, directorySecurity);
                directorySecurity.SetAccessRuleProtection(false, true);
                Directory.SetAccessControl(strDestination, directorySecurity);
            }

            //如果目标路径存在,则直接复制檔
            DirectoryInfo dirInfo = new DirectoryInfo(strSource);

            //如果來源路徑是System Volume Information，就不要複製
            if (!dirInfo.Name.EndsWith("System Volume Information", true, null) || !dirInfo.Name.StartsWith("System Volume Information", true, null))
            {
                // Because the test joins the two checks with ||, a subtree is skipped only when
                // its name both starts and ends with "System Volume Information", as with exactly
                // that name. Files are copied first, then each subdirectory depth-first.
                DirectoryInfo[] directoryArray = dirInfo.GetDirectories();
                FileInfo[] fileInfoArray = dirInfo.GetFiles();

                //複製databank下沒有子目錄的檔案
                foreach (FileInfo file in fileInfoArray)
                {
                    //複製指定檔案
                    CopyFile(file.FullName, strDestination + "\\" + file.Name);
                }

                //複製databank下的子目錄
                foreach (DirectoryInfo directory in directoryArray)
                {
                    //二次遞迴
                    CopyDirectory(directory.FullName, strDestination + "\\" + directory.Name);
                }                    
            }
        }

        /// <summary>
        /// Copies one file; any error is logged and rethrown, which ends the whole copy through the
        /// catch in Shown.
        /// </summary>
        private void CopyFile(string SourceFile, string DestinationFile)
        {
            FileStream fs_CopyFromFile = null;
            FileStream fs_CopyToFile = null;
            try
            {
                //暫存區
                byte[] bReadBuff = new byte[4096];
                long lngReadSize = 0;
                long lngFileSize;

                // The start value is above the buffer length, so the loop body runs at least once.
                int intIndex = 5000;

                #region 以檔案載入
                // The last argument, 4, is the stream's internal buffer size in bytes.
                fs_CopyFromFile = new FileStream(SourceFile, FileMode.Open, FileAccess.Read, FileShare.Read, 4);

                //讀檔
                BinaryReader brReader = new BinaryReader(fs_CopyFromFile);
                brReader.BaseStream.Seek(0, SeekOrigin.Begin);
                if (fs_CopyFromFile.Position > 0) fs_CopyFromFile.Position = 0;
                
                lngFileSize = fs_CopyFromFile.Length;

                // FileMode.CreateNew throws if the file already exists, so an old copy is deleted
                // first.
                if (File.Exists(DestinationFile)) File.Delete(DestinationFile);

                fs_CopyToFile = new FileStream(DestinationFile, FileMode.CreateNew, FileAccess.Write, FileShare.Write, 4);
                BinaryWriter bwWriter = new BinaryWriter(fs_CopyToFile);
                #endregion

                // The loop repeats only while a read fills the whole buffer. A 10000-byte file
                // reads 4096, 4096, then 1808 and stops. An 8192-byte file reads 4096 and 4096,
                // then a read of 0 writes nothing, reports 8192 again and stops. An empty file
                // gets one read of 0 and one event with (0, 0).
                while (intIndex >= bReadBuff.Length)
                {
                    intIndex = brReader.Read(bReadBuff, 0, bReadBuff.Length);
                    bwWriter.Write(bReadBuff, 0, intIndex);
                    lngReadSize = lngReadSize + intIndex;

                    //call event
                    this.CopyFileEvent(lngFileSize, lngReadSize);
                }

                bwWriter.Flush();
                bwWriter.Close();
                brReader.Close();
                fs_CopyToFile.Close();
                fs_CopyFromFile.Close();
            }
            catch (Exception exp)
            {
                Program.WriteLog(Program.TraceLevel.Error, this.Name + "-> Durring CopyFile error:" + exp.Message + exp.StackTrace);
                throw;
            }
            finally
            {
                // Closing again after the success path does nothing.
                if (fs_CopyToFile != null) fs_CopyToFile.Close();
                if (fs_CopyFromFile != null) fs_CopyFromFile.Close();
            }
        }
    }
}
