// Stand-in for the folder browser ActiveX control DCOcxLanravex (CLSID 66043874-8b5a-415b-963e-6360c52b5b12),
// which cannot be had here: a tree of the drives of the machine in machine.xml (folders under its Root),
// shown by their own paths ("D:\SolveFen\"). SetTypeEx(4) lists files as well as folders, 8 only
// folders. Selecting a node raises PathChangedEx; ExpandPathEx opens and selects a path. A network
// share opens once RemoteNeedPwd was answered with its user and password (SetNetUserPassWordEx).
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Windows.Forms;
using System.Xml;
using DCOCXAOLLib;

namespace EfbEngineStub
{
    [Guid("66043874-8b5a-415b-963e-6360c52b5b12"), ClassInterface(ClassInterfaceType.None)]
    public class FolderBrowser : Control, _DDCOcxLanravex, IConnectionPointContainer
    {
        private readonly EventSinks sinks = new EventSinks(typeof(_DDCOcxLanravexEvents).GUID);
        private readonly System.Windows.Forms.TreeView tree = new System.Windows.Forms.TreeView();
        private int type = 8;
        /// <summary>The shares opened with their user and password, for every browser (as a logon session).</summary>
        private static readonly System.Collections.Generic.List<XmlElement> connected = new System.Collections.Generic.List<XmlElement>();
        /// <summary>The share RemoteNeedPwd asks for, while it asks.</summary>
        private XmlElement pending;

        public FolderBrowser()
        {
            tree.Dock = DockStyle.Fill;
            tree.HideSelection = false;
            tree.BeforeExpand += delegate(object sender, TreeViewCancelEventArgs e) { e.Cancel = !Fill(e.Node); };
            tree.AfterSelect += delegate(object sender, TreeViewEventArgs e) { PathChanged(e.Node); };
            Controls.Add(tree);
        }

        public int SetTypeEx(int lProductType)
        {
            type = lProductType;
            return 0;
        }

        public double IsNetEdition(double dwServerEdition)
        {
            return 0;
        }

        public double GetComputerIDEX(string strComputerID, sbyte bSetID)
        {
            return 0;
        }

        public int InitOcxUIEx()
        {
            OnUiThread(delegate
            {
                tree.Nodes.Clear();
                string[] drives = Directory.GetDirectories(Machine.Root);
                Array.Sort(drives);
                foreach (string drive in drives)
                {
                    Add(tree.Nodes, Machine.MachinePath(drive), drive);
                }
            });
            return 0;
        }

        public int ExpandPathEx(string szPath, string szUser, string szPsw)
        {
            string local = Machine.MapPath(szPath);
            if (!Directory.Exists(local) && !(type == 4 && File.Exists(local)))
            {
                return 2;
            }
            OnUiThread(delegate
            {
                string target = Path.GetFullPath(local).TrimEnd('/') + "/";
                TreeNodeCollection nodes = tree.Nodes;
                TreeNode found = null;
                while (true)
                {
                    TreeNode next = null;
                    foreach (TreeNode node in nodes)
                    {
                        if (target.StartsWith(Path.GetFullPath((string)node.Tag).TrimEnd('/') + "/", StringComparison.OrdinalIgnoreCase))
                        {
                            next = node;
                        }
                    }
                    if (next == null)
                    {
                        break;
                    }
                    found = next;
                    if (!Fill(found))
                    {
                        break;
                    }
                    found.Expand();
                    nodes = found.Nodes;
                }
                if (found != null)
                {
                    tree.SelectedNode = found;
                }
            });
            return 0;
        }

        /// <summary>Opens the share RemoteNeedPwd asks for; 1326 (logon failure) for a wrong user or password.</summary>
        public int SetNetUserPassWordEx(string strUserName, string strPassWord)
        {
            if (pending == null || Machine.Text(pending, "User") != strUserName || Machine.Text(pending, "Password") != strPassWord)
            {
                return 1326;
            }
            connected.Add(pending);
            return 0;
        }

        /// <summary>The user declined: the share stays closed.</summary>
        public int CancelEnterPwdEx()
        {
            pending = null;
            return 0;
        }

        private void OnUiThread(MethodInvoker action)
        {
            if (InvokeRequired)
            {
                Invoke(action);
            }
            else
            {
                action();
            }
        }

        private void Add(TreeNodeCollection nodes, string text, string local)
        {
            TreeNode node = nodes.Add(text);
            node.Tag = local;
            if (Directory.Exists(local))
            {
                node.Nodes.Add("");
            }
        }

        /// <summary>
        /// Puts the folder's entries under its node the first time it is opened; false when it lies on
        /// a share that was not opened.
        /// </summary>
        private bool Fill(TreeNode node)
        {
            string local = (string)node.Tag;
            if (node.Nodes.Count != 1 || node.Nodes[0].Tag != null || !Directory.Exists(local))
            {
                return true;
            }
            XmlElement share = Machine.Share(Machine.MachinePath(local));
            if (share != null && !connected.Contains(share))
            {
                pending = share;
                foreach (object sink in sinks.Current())
                {
                    ((_DDCOcxLanravexEvents)sink).RemoteNeedPwd(Machine.Text(share, "Path"));
                }
                pending = null;
                if (!connected.Contains(share))
                {
                    return false;
                }
            }
            node.Nodes.Clear();
            foreach (string folder in Directory.GetDirectories(local))
            {
                Add(node.Nodes, Path.GetFileName(folder), folder);
            }
            if (type == 4)
            {
                foreach (string file in Directory.GetFiles(local))
                {
                    Add(node.Nodes, Path.GetFileName(file), file);
                }
            }
            return true;
        }

        private void PathChanged(TreeNode node)
        {
            string local = (string)node.Tag;
            string path = Machine.MachinePath(local);
            if (Directory.Exists(local) && !path.EndsWith("\\"))
            {
                path += "\\";
            }
            int isFile = File.Exists(local) ? 1 : 0;
            int size = (int)(Machine.FolderSize(local) / (1024 * 1024));
            foreach (object sink in sinks.Current())
            {
                ((_DDCOcxLanravexEvents)sink).PathChangedEx(path, isFile, size, 0, 1);
            }
        }

        /// <summary>
        /// This throws, where a COM connection point container returns an enumerator over its
        /// connection points; only FindConnectionPoint works here, looked up by the event
        /// interface's IID.
        /// </summary>
        void IConnectionPointContainer.EnumConnectionPoints(out IEnumConnectionPoints ppEnum)
        {
            throw new NotImplementedException();
        }

        void IConnectionPointContainer.FindConnectionPoint(ref Guid riid, out IConnectionPoint ppCP)
        {
            ppCP = sinks.Find(riid);
        }

        // Members of the control's interface that the program never calls.
        public string GetCurrentPathEX() { throw new NotImplementedException(); }
        public int SelectAllEx() { throw new NotImplementedException(); }
        public int UnSelectAllEx() { throw new NotImplementedException(); }
        public int CheckPathCanWriteEx(string lpFolderPath, string lpUserName, string lpPassword, int bMount) { throw new NotImplementedException(); }
        public int CreateNewFolderEx(string szFolderName) { throw new NotImplementedException(); }
        public int DeleteCurSelectFolderEx() { throw new NotImplementedException(); }
        public int SelectParentFolderEx() { throw new NotImplementedException(); }
        public void EnableWindowEx(sbyte bEnable) { throw new NotImplementedException(); }
        public int CheckImagExistEx(string strPath, string strUser, string strPsw) { throw new NotImplementedException(); }
        public int SaveSelectedItemEx() { throw new NotImplementedException(); }
        public string CheckPathType(string strCheckPath, string strUser, string strPassWord) { throw new NotImplementedException(); }
        public double CheckSelectedPathIsImage() { throw new NotImplementedException(); }
        public int DisDVDDriveEX(int dwDisplayDVDDrive) { throw new NotImplementedException(); }
        public void SetPartitionFilter(string strFilter) { throw new NotImplementedException(); }
    }
}
