namespace DALNETOR
{
    /// <summary>
    /// A device bootable media can be made on: a disc writer (ID, Letter, CDName) or a USB device
    /// (Name, Diskno, Type: "1" is USB 3.0). SelectTyp is "0" for a disc, "1" for USB; Boottype is
    /// 0 MBR, 1 EFI, 2 MBR + UEFI.
    /// </summary>
    public class DVDorUsb
    {
        public string ID;
        public string Name;
        public string Letter;
        public string Type;
        public string Boottype;
        public string Diskno;
        public string CDName;
        public string SelectTyp;
    }
}
