/*
 * Pairs an agent session with a service type; ActiveServiceCollection treats two entries as equal
 * when the session code and the service type both match.
 */
using Renlaza.DRAMEVAN.Common.Entities;
using Renlaza.DRAMEVAN.Common.Util;
using System;

namespace Renlaza.DRAMEVAN.Console.Entities
{
    class ActiveServiceInfo
    {
        public UserSessionItem AgentSession
        {
            get;
            set;
        }

        public ServiceType ServiceType
        {
            get;
            set;
        }
    }
}
