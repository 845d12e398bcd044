namespace AxTaldeBex {
    using System;
    
    
    /// <summary>
    ///IRFBViewer Event multicaster class
    ///</summary>
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class AxIRFBViewerEventMulticaster : TaldeBex._IIRFBViewerEvents {
        private AxIRFBViewer parent;
        /// <summary>
        ///Constructor
        ///</summary>
        public AxIRFBViewerEventMulticaster(AxIRFBViewer parent) {
            this.parent = parent;
        }
        public virtual void OnTerminateSession(bool gracefull) {
            // The gracefull flag from the viewer reaches handlers inside the event arguments.
            _IIRFBViewerEvents_OnTerminateSessionEvent c = new _IIRFBViewerEvents_OnTerminateSessionEvent(gracefull);
            // Passes the wrapper as sender, so handlers see the hosting control rather than this
            // multicaster.
            parent.RaiseOnOnTerminateSession(parent, c);
        }
        public virtual void OnStartSession() {
            System.EventArgs c = new System.EventArgs();
            parent.RaiseOnOnStartSession(parent, c);
        }
    }
}
