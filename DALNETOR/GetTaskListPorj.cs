/*
 * Plain data holder for one task-list project entry: seven string settings behind get/set
 * properties plus a public PorjDetail reference. The properties only read and write their backing
 * fields, with no validation or conversion, so any value, including null, is stored exactly as
 * given.
 */
using System;
using System.Windows.Forms;

namespace DALNETOR
{
    public class GetTaskListPorj
    {
        private string projName;
        private string jobNo;
        private string server;
        private string destType;
        private string dataPsw;
        private string isSch;
        private string type;
        /// <summary>
        /// This is a public field rather than a property; it starts null and this class never sets
        /// it, so callers must assign it before reading through it.
        /// </summary>
        public PorjDetail porj;
        public string ProjName
        {
            get {
                return projName ;
            }
            set {
                projName = value;
            }
        }

        public string JobNo
        {
            get {
                return jobNo;
            }
            set {
                jobNo = value;
            }
        }

        public string Server
        {
            get {
                return server;
            }
            set {
                server = value;
            }
        }

        public string DestType
        {
            get {
                return destType;
            }
            set {
                destType = value;
            }
        }

        public string DataPsw
        {
            get {
                return dataPsw;
            }
            set {
                dataPsw = value;
            }
        }

        public string IsSch
        {
            get {
                return isSch;
            }
            set {
                isSch = value;
            }
        }

        public string Type
        {
            get {
                return type;
            }
            set {
                type = value;
            }
        }
    }
}
