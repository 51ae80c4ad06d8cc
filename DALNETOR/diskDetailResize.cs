/*
 * Holds data for one pairing of a source disk with a target disk. Each property wraps its own
 * string field with no checks or conversion. A CloneDetail object is created along with each
 * instance. Every string starts as null until it is set, while CloneDetail is non-null unless a
 * caller assigns null.
 */
using System;
namespace DALNETOR
{
    public class diskDetailResize
    {
        /// <summary>
        /// The Src and Dst fields come in matching sets of disk, name, vol, fs and size. Sizes are
        /// also kept as strings, so any arithmetic needs parsing by the caller.
        /// </summary>
        string type; string srcdisk; string srcname; string srcvol; string srcfs; string srcsize; string dstdisk; string dstname; string dstvol; string dstfs; string dstsize;
        string GPT;
        string vmType;
        string vmPath;
        string uiFalg;
        string clearDisk;
        public string Type { get { return type; } set { type = value; } }
        public string Srcdisk { get { return srcdisk; } set { srcdisk = value; } }
        public string Srcname { get { return srcname; } set { srcname = value; } }
        public string Srcvol { get { return srcvol; } set { srcvol = value; } }
        public string Srcfs { get { return srcfs; } set { srcfs = value; } }
        public string Srcsize { get { return srcsize; } set { srcsize = value; } }
        public string Dstdisk { get { return dstdisk; } set { dstdisk = value; } }
        public string Dstname { get { return dstname; } set { dstname = value; } }
        public string Dstvol { get { return dstvol; } set { dstvol = value; } }
        public string Dstfs { get { return dstfs; } set { dstfs = value; } }
        public string Dstsize { get { return dstsize; } set { dstsize = value; } }
        /// <summary>
        /// The property is named GPT1 because a property called GPT would clash with the field of
        /// that name.
        /// </summary>
        public string GPT1 { get { return GPT; } set { GPT = value; } }
        /// <summary>
        /// Each instance starts with its own new CloneDetail, so reading CloneDetail without
        /// setting it first does not return null.
        /// </summary>
        private CloneDetail cloneDetail = new CloneDetail();
        public string VmType {get { return vmType; } set { vmType = value; } }
        public string VmPath {get { return vmPath; }set { vmPath = value; } }
        public string UiFalg {get { return uiFalg; }set { uiFalg = value; } }
        public string ClearDisk {get { return clearDisk; }set { clearDisk = value; } }
        public CloneDetail CloneDetail { get { return cloneDetail; }set { cloneDetail = value; } }
    }
}
