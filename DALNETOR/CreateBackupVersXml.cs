/*
 * Carries a set of string settings as a plain data object. Each private field is read and written
 * only through its matching public property, with no checks, conversions or side effects. There is
 * no constructor or initializer, so every field starts as null until a caller assigns it, and
 * reading a property never changes anything.
 */
using System;

namespace DALNETOR
{
    public class CreateBackupVersXml
    {
        /// <summary>
        /// DesNetPath, DesNetUser, DesNetPass, JobNo and DataPsw already use the capitalized name a
        /// property would take. Their properties therefore carry a trailing 1 (DesNetPath1, JobNo1
        /// and so on), since C# forbids two members of one class with the same name.
        /// </summary>
        private String DesNetPath;
        private String DesNetUser;
        private String DesNetPass;
        private String porjTypeData;
        private String complist;
        private String server;
        private String type;
        private String proj;
        private String JobNo;
        private String DataPsw;
        /// <summary>
        /// userName and password are kept as plain strings; nothing here masks or encodes them, so
        /// whatever a caller assigns is returned as is.
        /// </summary>
        private String userName;
        private String password;
        private String universal;
        private String quickID;
        private String vmc;

        public String DesNetPath1
        {
            get
            {
                return DesNetPath;
            }
            set
            {
                DesNetPath = value;
            }
        }

        public String DesNetUser1
        {
            get
            {
                return DesNetUser;
            }
            set
            {
                DesNetUser = value;
            }
        }

        public String DesNetPass1
        {
            get
            {
                return DesNetPass;
            }
            set
            {
                DesNetPass = value;
            }
        }

        public String PorjTypeData
        {
            get
            {
                return porjTypeData;
            }
            set
            {
                porjTypeData = value;
            }
        }

        public String Complist
        {
            get
            {
                return complist;
            }
            set
            {
                complist = value;
            }
        }

        public String Server
        {
            get
            {
                return server;
            }
            set
            {
                server = value;
            }
        }
        public String Type
        {
            get
            {
                return type;
            }
            set
            {
                type = value;
            }
        }

        public String Proj
        {
            get
            {
                return proj;
            }
            set
            {
                proj = value;
            }
        }

        public String JobNo1
        {
            get
            {
                return JobNo;
            }
            set
            {
                JobNo = value;
            }
        }
        public String DataPsw1
        {
            get
            {
                return DataPsw;
            }
            set
            {
                DataPsw = value;
            }
        }
        public String UserName
        {
            get
            {
                return userName;
            }
            set
            {
                userName = value;
            }
        }

        public String Password
        {
            get
            {
                return password;
            }
            set
            {
                password = value;
            }
        }
        /// <summary>
        /// Universal, QuickID and Vmc use the compact one-line accessor form but behave the same as
        /// the properties above.
        /// </summary>
        public String Universal
        {
            get { return universal; }
            set { universal = value; }
        }

        public String QuickID
        {
            get { return quickID; }
            set { quickID = value; }
        }

        public String Vmc
        {
            get { return vmc; }
            set { vmc = value; }
        }
    }
}
