// Stand-in for the backup engine EFBCOM (CLSID a05e1b81-e655-4eda-b9f1-c7da63860086), a device-level
// service that cannot be had here. It computes its answers from the requests and the machine described
// in machine.xml (see Machine.cs). Requests come through Dispatch, OpFunc (answer raised as EfbComEvent)
// and OpFuncIm (error texts, cmd 6 and the answers to the engine's questions). A command n is handled by the
// method Cmd<n>(XmlElement request) of this partial class; the files EfbEngine.*.cs add them by area.
// Jobs, tasks and questions are shared by all instances; events go to the sinks of the instance asked.
// It is a Control: hosted visibly it shows what it draws there (the image browser of cmd 12).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Security;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using EFBCOMLib;

namespace EfbEngineStub
{
    [Guid("a05e1b81-e655-4eda-b9f1-c7da63860086"), ClassInterface(ClassInterfaceType.None)]
    public partial class EfbEngine : Control, IEfbCommands, IConnectionPointContainer
    {
        public const uint ErrUnsupported = 0xEEE10001;
        public const uint ErrRequest = 0xEEE10002;
        public const uint ErrNoJob = 0xEEE10003;
        public const uint ErrNotFound = 0xEEE10004;
        public const uint ErrDamaged = 0xEEE10005;
        public const uint ErrPassword = 0xEEE10006;
        public const uint ErrNotWritable = 0xEEE10007;
        public const uint ErrCancelled = 0xEEE10008;
        public const uint ErrNoDevice = 0xEEE10009;
        public const uint ErrNoRecoveryEnvironment = 0xEEE1000A;
        public const uint ErrFtp = 0xEEE10091;
        public const uint ErrAutoRestoreOff = 0xEEE10092;
        public const uint ErrEmptySelection = 0xEEE1011A;

        /// <summary>Texts that cmd 7 gives for a code.</summary>
        protected static readonly Dictionary<uint, string> ErrorTexts = new Dictionary<uint, string>
        {
            { ErrUnsupported, "The engine does not support this command." },
            { ErrRequest, "The request is not valid." },
            { ErrNoJob, "The job does not exist." },
            { ErrNotFound, "The file or folder does not exist." },
            { ErrDamaged, "The image file is damaged." },
            { ErrPassword, "The password is not correct." },
            { ErrNotWritable, "The destination cannot be written." },
            { ErrCancelled, "The task was cancelled." },
            { ErrNoDevice, "The device was not found." },
            { ErrNoRecoveryEnvironment, "The recovery environment is not built." },
            { ErrFtp, "The FTP server cannot be reached or did not accept the logon." },
            { ErrAutoRestoreOff, "Automatic restore at startup is not enabled." },
            { ErrEmptySelection, "No files or folders are selected." },
        };

        /// <summary>Running tasks by their progress type (the &lt;type&gt; of cmd 9 and cmd 10).</summary>
        protected static readonly Dictionary<string, EngineTask> Tasks = new Dictionary<string, EngineTask>();

        private readonly EventSinks sinks = new EventSinks(typeof(IEfbComEvents).GUID);
        private readonly Control marshal = new Control();

        public EfbEngine()
        {
            IntPtr handle = marshal.Handle;
        }

        public int OpFunc(string szXMLPar)
        {
            XmlElement request = Parse(szXMLPar);
            string reply = Run(Convert.ToUInt32(Machine.Text(request, "cmd")), request);
            Raise(reply);
            return 0;
        }

        public string OpFuncIm(string szXMLPar)
        {
            XmlElement request = Parse(szXMLPar);
            string cmd = Machine.Text(request, "cmd");
            string code = Machine.Text(request, "dwErr");
            if (cmd == "7")
            {
                uint number;
                string text;
                if (!uint.TryParse(code, out number) || !ErrorTexts.TryGetValue(number, out text))
                {
                    text = "Unknown error " + code + ".";
                }
                return "<EFB><cmd>7</cmd><dwErr>0</dwErr><ErrMsg>" + SecurityElement.Escape(text) + "</ErrMsg></EFB>";
            }
            if (cmd == "6")
            {
                return Run(6, request);
            }
            lock (Tasks)
            {
                foreach (EngineTask task in Tasks.Values)
                {
                    if (task.Asking)
                    {
                        task.Answer(code == "0");
                    }
                }
            }
            return Reply(Convert.ToUInt32(cmd), 0, "");
        }

        public string Dispatch(uint ulCmd, string strCmd)
        {
            return Run(ulCmd, Parse(strCmd));
        }

        private string Run(uint cmd, XmlElement request)
        {
            MethodInfo handler = GetType().GetMethod("Cmd" + cmd, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
            if (handler == null)
            {
                return Reply(cmd, ErrUnsupported, "");
            }
            try
            {
                return (string)handler.Invoke(this, new object[] { request });
            }
            catch (TargetInvocationException e)
            {
                Console.Error.WriteLine("EFBCOM stand-in, cmd " + cmd + ": " + e.InnerException);
                return Reply(cmd, ErrRequest, "");
            }
        }

        private static XmlElement Parse(string xml)
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(xml);
            return doc.DocumentElement;
        }

        /// <summary>An answer: &lt;EFB&gt;&lt;cmd/&gt;&lt;dwErr/&gt; then the body (already XML).</summary>
        protected static string Reply(uint cmd, uint error, string body)
        {
            return "<EFB><cmd>" + cmd + "</cmd><dwErr>" + error.ToString(CultureInfo.InvariantCulture) + "</dwErr>" + body + "</EFB>";
        }

        protected static string Element(string name, object value)
        {
            return "<" + name + ">" + SecurityElement.Escape(Convert.ToString(value, CultureInfo.InvariantCulture)) + "</" + name + ">";
        }

        /// <summary>Raises EfbComEvent with the XML on the thread that created this instance.</summary>
        protected void Raise(string xml)
        {
            marshal.BeginInvoke((MethodInvoker)delegate
            {
                foreach (object sink in sinks.Current())
                {
                    ((IEfbComEvents)sink).EfbComEvent(xml);
                }
            });
        }

        protected string Cmd45(XmlElement request)
        {
            // Registration: this stand-in never registers.
            return Reply(45, 0, "<reg>0</reg><active>0</active><left>0</left>");
        }

        protected string Cmd62(XmlElement request)
        {
            return Reply(62, 0, "");
        }

        protected string Cmd103(XmlElement request)
        {
            // Whether the recovery environment is built: its image lies on the system volume.
            bool built = System.IO.File.Exists(Machine.MapPath(Machine.Text(Machine.Data, "RecoveryEnvironment")));
            return Reply(103, built ? 0 : ErrNoRecoveryEnvironment, "");
        }

        /// <summary>Progress of the task of &lt;type&gt;.</summary>
        protected string Cmd9(XmlElement request)
        {
            EngineTask task;
            lock (Tasks)
            {
                if (!Tasks.TryGetValue(Machine.Text(request, "type"), out task))
                {
                    return Reply(9, ErrNoJob, "");
                }
            }
            return Reply(9, 0, task.Poll(this));
        }

        /// <summary>Cancels the task of &lt;type&gt;.</summary>
        protected string Cmd10(XmlElement request)
        {
            EngineTask task;
            lock (Tasks)
            {
                if (!Tasks.TryGetValue(Machine.Text(request, "type"), out task))
                {
                    return Reply(10, ErrNoJob, "");
                }
            }
            task.Cancel();
            return Reply(10, 0, "");
        }

        /// <summary>
        /// Raises a question after the answer of the poll that met it, as the engine's own work
        /// raises it between two polls.
        /// </summary>
        internal void RaiseQuestion(string xml)
        {
            marshal.BeginInvoke((MethodInvoker)delegate { Raise(xml); });
        }

        void IConnectionPointContainer.EnumConnectionPoints(out IEnumConnectionPoints ppEnum)
        {
            throw new NotImplementedException();
        }

        void IConnectionPointContainer.FindConnectionPoint(ref Guid riid, out IConnectionPoint ppCP)
        {
            ppCP = sinks.Find(riid);
        }
    }

    /// <summary>
    /// A timed task of the engine: its progress follows the clock (paused while a question waits for
    /// its answer); at 100 % its work runs once and its result is reported.
    /// </summary>
    public class EngineTask
    {
        public string Type;
        public double Seconds = 5;
        public long TotalSize;
        public string[] Files = new string[0];
        /// <summary>The real work: returns 0 or an error code.</summary>
        public Func<uint> Work;
        /// <summary>Extra reply elements for this kind of task, given the percent reached.</summary>
        public Func<int, string> Extra;
        /// <summary>Questions (cmd 15 events) asked when the progress reaches their percent.</summary>
        public List<KeyValuePair<int, string>> Questions = new List<KeyValuePair<int, string>>();

        private readonly DateTime start = DateTime.Now;
        private TimeSpan paused;
        private DateTime askedAt;
        private int asked;
        private bool asking;
        private uint? result;

        public bool Asking
        {
            get { return asking; }
        }

        public uint? Result
        {
            get { return result; }
        }

        public void Answer(bool go)
        {
            asking = false;
            paused += DateTime.Now - askedAt;
            if (!go)
            {
                result = EfbEngine.ErrCancelled;
            }
        }

        public void Cancel()
        {
            if (result == null)
            {
                result = EfbEngine.ErrCancelled;
            }
        }

        public TimeSpan Elapsed
        {
            get { return (asking ? askedAt : DateTime.Now) - start - paused; }
        }

        public int Percent
        {
            get
            {
                if (result != null)
                {
                    return 100;
                }
                return (int)Math.Min(100, Elapsed.TotalSeconds * 100 / Seconds);
            }
        }

        /// <summary>The progress elements of a cmd 9 answer.</summary>
        public string Poll(EfbEngine engine)
        {
            int percent = Percent;
            if (!asking && result == null && asked < Questions.Count && percent >= Questions[asked].Key)
            {
                asking = true;
                askedAt = DateTime.Now;
                engine.RaiseQuestion(Questions[asked++].Value);
            }
            if (asking)
            {
                percent = Math.Min(percent, 99);
            }
            else if (percent >= 100 && result == null)
            {
                result = Work == null ? 0 : Work();
            }
            string file = Files.Length == 0 ? "" : Files[Math.Min(Files.Length - 1, percent * Files.Length / 100)];
            return "<Progress>" + percent + "</Progress><JobStatusError>" + (percent >= 100 ? result.Value.ToString(CultureInfo.InvariantCulture) : "0")
                + "</JobStatusError><FileName>" + SecurityElement.Escape(file) + "</FileName><TimeElapsed>" + (long)Elapsed.TotalMilliseconds
                + "</TimeElapsed><TotalSize>" + TotalSize + "</TotalSize>" + (Extra == null ? "" : Extra(percent));
        }
    }

    /// <summary>A connection point that keeps the advised sinks of one event interface.</summary>
    public class EventSinks : IConnectionPoint
    {
        private readonly Guid iid;
        private readonly Dictionary<int, object> sinks = new Dictionary<int, object>();
        private int next;

        public EventSinks(Guid iid)
        {
            this.iid = iid;
        }

        public IConnectionPoint Find(Guid riid)
        {
            if (riid != iid)
            {
                throw new COMException("No such connection point", unchecked((int)0x80040200));
            }
            return this;
        }

        public object[] Current()
        {
            lock (sinks)
            {
                return new List<object>(sinks.Values).ToArray();
            }
        }

        public void Advise(object pUnkSink, out int pdwCookie)
        {
            lock (sinks)
            {
                pdwCookie = ++next;
                sinks.Add(pdwCookie, pUnkSink);
            }
        }

        public void Unadvise(int dwCookie)
        {
            lock (sinks)
            {
                sinks.Remove(dwCookie);
            }
        }

        public void GetConnectionInterface(out Guid pIID)
        {
            pIID = iid;
        }

        public void GetConnectionPointContainer(out IConnectionPointContainer ppCPC)
        {
            throw new NotImplementedException();
        }

        public void EnumConnections(out IEnumConnections ppEnum)
        {
            throw new NotImplementedException();
        }
    }
}
