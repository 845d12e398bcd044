using Renlaza.DRAMEVAN.Common.Entities;
using Renlaza.DRAMEVAN.Common.Util;
namespace Renlaza.DRAMEVAN.Console.UI.Events
{
    /// <summary>
    /// Carries a session together with the state it moved to; State holds the new value, not the
    /// previous one.
    /// </summary>
    public class SessionItemChanged
    {
        /// <summary>
        /// Sesión modificada 
        /// </summary>
        public UserSessionItem Session { get; set; }
        /// <summary>
        /// Nuevo estado de la sesión
        /// </summary>
        public CurrentState State { get; set; }
    }
    }
