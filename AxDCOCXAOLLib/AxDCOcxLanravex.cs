/*
 * Wraps a COM ActiveX control so Windows Forms code can host it and call it like an ordinary
 * control. AxHost creates the COM object from the class id. AttachInterfaces then casts it to the
 * typed interface kept in ocx, and CreateSink connects an event multicaster so that COM callbacks
 * can reach the two .NET events through the internal raise methods. Each public method checks ocx,
 * throws if it is still null, and otherwise forwards its arguments unchanged and returns the
 * control's result as is. Two argument classes and two delegates carry the event data to handlers.
 */
namespace AxDCOCXAOLLib
{

/// <summary>
/// The designer uses this as the default event, and the string only takes effect while it matches
/// the name of the PathChangedEx event declared below.
/// </summary>
[System.ComponentModel.DefaultEvent("PathChangedEx")]
[System.ComponentModel.DesignTimeVisible(true)]
[System.Windows.Forms.AxHost.ClsidAttribute("{66043874-8b5a-415b-963e-6360c52b5b12}")]
public class AxDCOcxLanravex:
    System.Windows.Forms.AxHost
{
    /// <summary>
    /// Typed interface of the hosted control, set only in AttachInterfaces; it is null before that,
    /// or if the cast there failed, and every wrapper method checks it before calling.
    /// </summary>
    private DCOCXAOLLib._DDCOcxLanravex ocx;
    private AxDCOcxLanravexEventMulticaster eventMulticaster;
    /// <summary>
    /// Event connection created in CreateSink and released in DetachSink; it stays null if
    /// CreateSink fails before assigning it.
    /// </summary>
    private System.Windows.Forms.AxHost.ConnectionPointCookie cookie;

    /// <summary>
    /// Hands the class id to AxHost, which creates the COM object later rather than in this
    /// constructor.
    /// </summary>
    public AxDCOcxLanravex() :
        base("66043874-8b5a-415b-963e-6360c52b5b12")
    {
    }


    /// <summary>
    /// Shows the pattern every method below repeats. A null ocx means the control is not attached
    /// yet or its interface cast failed, so the call throws InvalidActiveXStateException naming the
    /// method and MethodInvoke instead of a NullReferenceException. Otherwise the result comes
    /// straight from the control with no checking or mapping.
    /// </summary>
    public virtual int InitOcxUIEx()
    {
        if ((this.ocx == null))
        {
            throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("InitOcxUIEx", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
        }
        int returnValue = this.ocx.InitOcxUIEx();
        return returnValue;
    }
    
    /// <summary>
    /// Passes the control's string back without trimming, null checks or conversion.
    /// </summary>
    public virtual string GetCurrentPathEX()
    {
        if ((this.ocx == null))
        {
            throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetCurrentPathEX", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
        }
        string returnValue = this.ocx.GetCurrentPathEX();
        return returnValue;
    }
    
    /// <summary>
    /// lProductType goes to the control as given, and nothing here checks its range.
    /// </summary>
    public virtual int SetTypeEx(int lProductType)
    {
        if ((this.ocx == null))
        {
            throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetTypeEx", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
        }
        int returnValue = this.ocx.SetTypeEx(lProductType);
        return returnValue;
    }
    
    public virtual int SelectAllEx()
    {
        if ((this.ocx == null))
        {
            throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SelectAllEx", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
        }
        int returnValue = this.ocx.SelectAllEx();
        return returnValue;
    }
    
    public virtual int UnSelectAllEx()
    {
        if ((this.ocx == null))
        {
            throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("UnSelectAllEx", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
        }
        int returnValue = this.ocx.UnSelectAllEx();
        return returnValue;
    }
    
    /// <summary>
    /// The user name, password and bMount int are forwarded as given, and this wrapper keeps no
    /// copy of them.
    /// </summary>
    public virtual int CheckPathCanWriteEx(string lpFolderPath, string lpUserName, string lpPassword, int bMount)
    {
        if ((this.ocx == null))
        {
            throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CheckPathCanWriteEx", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
        }
        int returnValue = this.ocx.CheckPathCanWriteEx(lpFolderPath, lpUserName, lpPassword, bMount);
        return returnValue;
    }
    
    public virtual int ExpandPathEx(string szPath, string szUser, string szPsw)
    {
        if ((this.ocx == null))
        {
            throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ExpandPathEx", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
        }
        int returnValue = this.ocx.ExpandPathEx(szPath, szUser, szPsw);
        return returnValue;
    }
    
    public virtual int CancelEnterPwdEx()
    {
        if ((this.ocx == null))
        {
            throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CancelEnterPwdEx", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
        }
        int returnValue = this.ocx.CancelEnterPwdEx();
        return returnValue;
    }
    
    public virtual int CreateNewFolderEx(string szFolderName)
    {
        if ((this.ocx == null))
        {
            throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CreateNewFolderEx", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
        }
        int returnValue = this.ocx.CreateNewFolderEx(szFolderName);
        return returnValue;
    }
    
    public virtual int DeleteCurSelectFolderEx()
    {
        if ((this.ocx == null))
        {
            throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("DeleteCurSelectFolderEx", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
        }
        int returnValue = this.ocx.DeleteCurSelectFolderEx();
        return returnValue;
    }
    
    public virtual int SelectParentFolderEx()
    {
        if ((this.ocx == null))
        {
            throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SelectParentFolderEx", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
        }
        int returnValue = this.ocx.SelectParentFolderEx();
        return returnValue;
    }
    
    /// <summary>
    /// Returns nothing, so a failure can only show up as an exception from the COM call.
    /// </summary>
    public virtual void EnableWindowEx(sbyte bEnable)
    {
        if ((this.ocx == null))
        {
            throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("EnableWindowEx", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
        }
        this.ocx.EnableWindowEx(bEnable);
    }
    
    /// <summary>
    /// The credentials go straight to the control, and no field on this class stores them.
    /// </summary>
    public virtual int SetNetUserPassWordEx(string strUserName, string strPassWord)
    {
        if ((this.ocx == null))
        {
            throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetNetUserPassWordEx", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
        }
        int returnValue = this.ocx.SetNetUserPassWordEx(strUserName, strPassWord);
        return returnValue;
    }
    
    public virtual int CheckImagExistEx(string strPath, string strUser, string strPsw)
    {
        if ((this.ocx == null))
        {
            throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CheckImagExistEx", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
        }
        int returnValue = this.ocx.CheckImagExistEx(strPath, strUser, strPsw);
        return returnValue;
    }
    
    public virtual int SaveSelectedItemEx()
    {
        if ((this.ocx == null))
        {
            throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SaveSelectedItemEx", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
        }
        int returnValue = this.ocx.SaveSelectedItemEx();
        return returnValue;
    }
    
    public virtual string CheckPathType(string strCheckPath, string strUser, string strPassWord)
    {
        if ((this.ocx == null))
        {
            throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CheckPathType", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
        }
        string returnValue = this.ocx.CheckPathType(strCheckPath, strUser, strPassWord);
        return returnValue;
    }
    
    /// <summary>
    /// The result is a double, as the interface declares, and is passed on unrounded.
    /// </summary>
    public virtual double CheckSelectedPathIsImage()
    {
        if ((this.ocx == null))
        {
            throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CheckSelectedPathIsImage", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
        }
        double returnValue = this.ocx.CheckSelectedPathIsImage();
        return returnValue;
    }
    
    /// <summary>
    /// strComputerID is passed by value, so the control can report something back only through the
    /// double return.
    /// </summary>
    public virtual double GetComputerIDEX(string strComputerID, sbyte bSetID)
    {
        if ((this.ocx == null))
        {
            throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetComputerIDEX", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
        }
        double returnValue = this.ocx.GetComputerIDEX(strComputerID, bSetID);
        return returnValue;
    }
    
    public virtual double IsNetEdition(double dwServerEdition)
    {
        if ((this.ocx == null))
        {
            throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("IsNetEdition", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
        }
        double returnValue = this.ocx.IsNetEdition(dwServerEdition);
        return returnValue;
    }
    
    public virtual int DisDVDDriveEX(int dwDisplayDVDDrive)
    {
        if ((this.ocx == null))
        {
            throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("DisDVDDriveEX", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
        }
        int returnValue = this.ocx.DisDVDDriveEX(dwDisplayDVDDrive);
        return returnValue;
    }
    
    public virtual void SetPartitionFilter(string strFilter)
    {
        if ((this.ocx == null))
        {
            throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetPartitionFilter", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
        }
        this.ocx.SetPartitionFilter(strFilter);
    }
    
    /// <summary>
    /// Fires only when RaiseOnPathChangedEx is called, so with no event connection it never fires.
    /// </summary>
    public event _DDCOcxLanravexEvents_PathChangedExEventHandler PathChangedEx;
    
    public event _DDCOcxLanravexEvents_RemoteNeedPwdEventHandler RemoteNeedPwd;

    /// <summary>
    /// AxHost calls this after AttachInterfaces, so ocx is already set. The multicaster acts as the
    /// sink, and the typeof names the COM event interface it answers. Any exception is discarded,
    /// so if the connection fails, cookie stays null and neither event is raised, while method
    /// calls behave as before.
    /// </summary>
    protected override void CreateSink()
    {
        try 
        {
            this.eventMulticaster = new AxDCOcxLanravexEventMulticaster(this);
            this.cookie = new System.Windows.Forms.AxHost.ConnectionPointCookie(this.ocx, this.eventMulticaster, typeof(DCOCXAOLLib._DDCOcxLanravexEvents));
        }
        catch (System.Exception )
        {
        }
    }
    
    /// <summary>
    /// AxHost calls this when the control is torn down. Any exception from Disconnect is swallowed
    /// so that teardown continues, including one caused by a cookie that CreateSink left null.
    /// </summary>
    protected override void DetachSink()
    {
        try 
        {
            this.cookie.Disconnect();
        }
        catch (System.Exception )
        {
        }
    }
    
    /// <summary>
    /// GetOcx returns the COM object AxHost created, and every wrapper method depends on this cast.
    /// If the cast throws, ocx stays null and each method then throws InvalidActiveXStateException.
    /// </summary>
    protected override void AttachInterfaces()
    {
        try 
        {
            this.ocx = ((DCOCXAOLLib._DDCOcxLanravex)(this.GetOcx()));
        }
        catch (System.Exception )
        {
        }
    }
    
    /// <summary>
    /// Because of the null check, a COM event with no subscribed handler is dropped silently;
    /// sender and e are passed through unchanged.
    /// </summary>
    internal void RaiseOnPathChangedEx(object sender, _DDCOcxLanravexEvents_PathChangedExEvent e)
    {
        if ((this.PathChangedEx != null))
        {
            this.PathChangedEx(sender, e);
        }
    }
    
    /// <summary>
    /// Works the same way for RemoteNeedPwd: when no handler is attached, nothing happens.
    /// </summary>
    internal void RaiseOnRemoteNeedPwd(object sender, _DDCOcxLanravexEvents_RemoteNeedPwdEvent e)
    {
        if ((this.RemoteNeedPwd != null))
        {
            this.RemoteNeedPwd(sender, e);
        }
    }
}

/// <summary>
/// One instance is built per path-change event. Its fields are public and writable, so with several
/// handlers subscribed, a change made by one handler is seen by the handlers after it, because they
/// all receive the same object.
/// </summary>
public class _DDCOcxLanravexEvents_PathChangedExEvent
{
    
    public string path;
    
    public int lType;
    
    public int lAllSize;
    
    public int lFreeSize;
    
    public int lWriteType;
    
    /// <summary>
    /// Copies the five values without validation, so the int fields hold whatever numbers the
    /// control sent.
    /// </summary>
    public _DDCOcxLanravexEvents_PathChangedExEvent(string path, int lType, int lAllSize, int lFreeSize, int lWriteType)
    {
        this.path = path;
        this.lType = lType;
        this.lAllSize = lAllSize;
        this.lFreeSize = lFreeSize;
        this.lWriteType = lWriteType;
    }
}

/// <summary>
/// Carries the single name supplied when RemoteNeedPwd is raised, in a public field that handlers
/// can overwrite.
/// </summary>
public class _DDCOcxLanravexEvents_RemoteNeedPwdEvent
{
    
    public string strRemoteName;
    
    public _DDCOcxLanravexEvents_RemoteNeedPwdEvent(string strRemoteName)
    {
        this.strRemoteName = strRemoteName;
    }
}

/// <summary>
/// sender is whatever the caller of the raise method passes, which is not necessarily this control
/// instance.
/// </summary>
public delegate void _DDCOcxLanravexEvents_PathChangedExEventHandler(object sender, _DDCOcxLanravexEvents_PathChangedExEvent e);

public delegate void _DDCOcxLanravexEvents_RemoteNeedPwdEventHandler(object sender, _DDCOcxLanravexEvents_RemoteNeedPwdEvent e);
}
