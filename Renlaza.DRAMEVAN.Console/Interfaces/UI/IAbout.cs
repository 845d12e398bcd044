namespace Renlaza.DRAMEVAN.Console.Interfaces.UI
{
    using Renlaza.DRAMEVAN.Console.Entities;

    /// <summary>
    /// About box.
    /// </summary>
    internal interface IAbout
    {
        /// <summary>
        /// Setters only: the about box is given these values and hands none back.
        /// </summary>
        ApplicationInfo AssemblyInfo { set; }

        GatewayConfig Gateway { set; }

        VersionInfo Version { set; }
    }
}
