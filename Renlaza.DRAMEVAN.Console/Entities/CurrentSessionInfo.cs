/*
 * Carries the data of the signed-in session: API and audit addresses, user identity, timers and
 * services. Subscribers receive it as a message; PasswordChangeManager reads ApiUrl and UserId
 * from it.
 */
using Renlaza.DRAMEVAN.Common.Entities;
using System;
using System.Collections.Generic;

namespace Renlaza.DRAMEVAN.Console.Entities
{
    /// <summary>
    /// Determina la información actual de una sesión
    /// </summary>
    class CurrentSessionInfo
    {
        public ActiveServiceCollection ActiveServices
        {
            get
            {
                // Created on first read. If the public field is set to null, the next read creates
                // a new empty collection, and the old entries can no longer be reached through
                // this property.
                return activeServices = activeServices ?? new ActiveServiceCollection();
            }
        }

        public ActiveServiceCollection activeServices;

        public string AgentUrlFormat
        {
            get;
            set;
        }

        public int AuditEvery
        {
            get;
            set;
        }

        public string AuditUrl
        {
            get;
            set;
        }

        public string ApiUrl
        {
            get;
            set;
        }

        public string CompanyCode
        {
            get;
            set;
        }        

        public string FullName
        {
            get;
            set;
        }

        public long UserId
        {
            get;
            set;
        }

        public bool IsAudit
        {
            get;
            set;
        }

        public int KeepAlive
        {
            get;
            set;
        }

        public List<string> Services
        {
            get;
            set;
        }

        public UserSessionItem SessionItem
        {
            get;
            set;
        }
        
        public DateTime StartDate
        {
            get;
            set;
        }
    }
}
