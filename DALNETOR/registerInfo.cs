/*
 * Holds six product description strings, each read and written through a matching property with no
 * checks; nothing is set by default, so all start as null.
 */
using System;

using Microsoft.Win32;
using System.Windows.Forms;
using System.Security.Cryptography;

namespace DALNETOR
{
    /// <summary>
    /// No access modifier is given, so the class is internal and visible only within its own
    /// assembly.
    /// </summary>
    class registerInfo
    {
        private String productLanguage;   // 语言
        private String productID;       // 产品ID
        /// <summary>
        /// Values are stored exactly as assigned; ProductType is a free string, not limited to the
        /// choices named in its comment.
        /// </summary>
        private String productType;        // 产品类型：OEM or Home?
        private String productVersion;     // 产品版本
        private String productName;     // 产品名称
        private String productGuid;     // 产品GUID

        // 语言
        public String ProductLanguage
        {
            get { return productLanguage; }
            set { productLanguage = value; }
        }

        // 产品ID
        public String ProductID
        {
            get { return productID; }
            set { productID = value; }
        }

        // 产品类型
        public String ProductType
        {
            get { return productType; }
            set { productType = value; }
        }

        // 产品版本
        public String ProductVersion
        {
            get { return productVersion; }
            set { productVersion = value; }
        }

        // 产品名称
        public String ProductName
        {
            get { return productName; }
            set { productName = value; }
        }

        // 产品GUID
        public String ProductGuid
        {
            get { return productGuid; }
            set { productGuid = value; }
        }
    }
}
