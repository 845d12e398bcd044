// Stand-in for the TaldeBex type library of the ActiveX VNC viewer (no COM here): the enums, the
// outgoing event interface and the connection, proxy, gateway-session and error-data objects that
// the console and AxInterop.TaldeBex use. The numeric values of the enums are not known; nothing
// stores them.
namespace TaldeBex
{
    using System;

    #region Enums

    /// <summary>
    /// Colour depth asked of the server. One set of names: teCL_*, like teEncodeType's teET_*.
    /// </summary>
    public enum teColorLevel
    {
        teCL_COLOR_8,
        teCL_COLOR_64,
        teCL_COLOR_256,
        teCL_FULL_COLOR
    }

    public enum teEncodeType
    {
        teET_RAW_ENCODE,
        teET_ZRLE_ENCODE,
        teET_HEXTILE_ENCODE
    }

    public enum teWindowMode
    {
        tewmRealSize,
        tewmStretchToFit,
        tewmFitToWindow,
        tewmPercent50,
        tewmPercent75,
        tewmPercent100,
        tewmPercent125,
        tewmPercent150,
        tewmPercent175,
        tewmPercent200
    }

    public enum teKeySecuence
    {
        teKeyCtrlAltDel,
        teKeyCtrlEsc
    }

    public enum teErrorCategoryType
    {
        tecatVNCClient,
        tecatConnection
    }

    #endregion

    /// <summary>
    /// The viewer's outgoing events; AxTaldeBex.AxIRFBViewerEventMulticaster is its sink.
    /// </summary>
    public interface _IIRFBViewerEvents
    {
        void OnTerminateSession(bool gracefull);
        void OnStartSession();
    }

    /// <summary>
    /// Where the viewer connects: the gateway, optionally through a proxy.
    /// </summary>
    public class RFBConnection
    {
        public string Host { get; set; }
        public ushort Port { get; set; }
        public bool UseSSL { get; set; }
        public bool UseProxy { get; set; }
        public RFBProxy Proxy { get; } = new RFBProxy();
    }

    public class RFBProxy
    {
        public string Username { get; set; }
        public string Password { get; set; }
        public string Host { get; set; }
        public ushort Port { get; set; }
    }

    /// <summary>
    /// The console's session code and the service session code the gateway granted.
    /// </summary>
    public class RFBGatewaySession
    {
        public string SessionID { get; set; }
        public string ServiceID { get; set; }
    }

    /// <summary>
    /// Why the last StartSession failed.
    /// </summary>
    public class RFBErrorData
    {
        public teErrorCategoryType Category { get; set; }
        public int Code { get; set; }
        public string Description { get; set; }
    }
}
