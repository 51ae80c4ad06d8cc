// Stand-in for System.Windows.Forms.AxHost, compiled into the program so that the ActiveX wrappers
// (AxEFBCOM, AxDCOcxLanravex) bind to it: Mono's own AxHost cannot host anything. It creates the
// component from the stubs class whose [Guid] is the wrapper's CLSID, calls AttachInterfaces and
// CreateSink when the control is initialised, and shows the component when it is a Control.
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace System.Windows.Forms
{
    public abstract class AxHost : Control, ISupportInitialize
    {
        private readonly Guid clsid;
        private object instance;
        private State ocxState;

        protected AxHost(string clsid)
        {
            this.clsid = new Guid(clsid);
        }

        /// <summary>
        /// The public AxHost passes a state that is set here to the live control, and its getter
        /// reads the state back from that control; this stub only keeps the value it was given.
        /// </summary>
        public State OcxState
        {
            get { return ocxState; }
            set { ocxState = value; }
        }

        void ISupportInitialize.BeginInit()
        {
        }

        void ISupportInitialize.EndInit()
        {
            if (instance != null)
            {
                return;
            }
            // When no class in this assembly bears the CLSID, instance stays null and
            // AttachInterfaces and CreateSink still run, while the public AxHost fails to create a
            // control whose class is not registered.
            foreach (Type type in typeof(AxHost).Assembly.GetTypes())
            {
                if (type.IsClass && !type.IsImport && !type.IsAbstract && type.IsDefined(typeof(GuidAttribute), false) && type.GUID == clsid)
                {
                    instance = Activator.CreateInstance(type);
                    break;
                }
            }
            AttachInterfaces();
            CreateSink();
            Control control = instance as Control;
            if (control != null)
            {
                control.Dock = DockStyle.Fill;
                Controls.Add(control);
            }
        }

        protected object GetOcx()
        {
            return instance;
        }

        protected virtual void AttachInterfaces()
        {
        }

        protected virtual void CreateSink()
        {
        }

        protected virtual void DetachSink()
        {
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && instance != null)
            {
                DetachSink();
                instance = null;
            }
            base.Dispose(disposing);
        }

        [Serializable]
        public class State
        {
        }

        [AttributeUsage(AttributeTargets.Class)]
        public sealed class ClsidAttribute : Attribute
        {
            private readonly string value;

            public ClsidAttribute(string clsid)
            {
                value = clsid;
            }

            public string Value
            {
                get { return value; }
            }
        }

        public enum ActiveXInvokeKind
        {
            MethodInvoke,
            PropertyGet,
            PropertySet
        }

        public class InvalidActiveXStateException : Exception
        {
            public InvalidActiveXStateException(string name, ActiveXInvokeKind kind)
                : base(name + ": the ActiveX control is not created (" + kind + ")")
            {
            }
        }

        /// <summary>
        /// Advises a sink on the source's connection point for the given event interface.
        /// </summary>
        public class ConnectionPointCookie
        {
            private IConnectionPoint connectionPoint;
            private int cookie;

            public ConnectionPointCookie(object source, object sink, Type eventInterface)
            {
                Guid iid = eventInterface.GUID;
                ((IConnectionPointContainer)source).FindConnectionPoint(ref iid, out connectionPoint);
                connectionPoint.Advise(sink, out cookie);
            }

            public void Disconnect()
            {
                if (connectionPoint != null)
                {
                    connectionPoint.Unadvise(cookie);
                    connectionPoint = null;
                }
            }
        }
    }
}
