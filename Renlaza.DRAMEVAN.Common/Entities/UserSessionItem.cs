namespace Renlaza.DRAMEVAN.Common.Entities
{
    using Renlaza.DRAMEVAN.Common.Util;

    /// <summary>
    /// A session known to the gateway: an agent or a console.
    /// </summary>
    public class UserSessionItem
    {
        /// <summary>
        /// Session code, the key of the session.
        /// </summary>
        public string Code { get; set; }

        public string Name { get; set; }

        public ClientCode SoftClientCode { get; set; }
    }
}
