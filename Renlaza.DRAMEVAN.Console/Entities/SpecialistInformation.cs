/*
 * Describes one specialist with full name, mail, user name, session code, last connection time and
 * current state, all plain settable values with no checks.
 */
using Renlaza.DRAMEVAN.Common.Util;
using System;

namespace Renlaza.DRAMEVAN.Console.Entities
{
    class SpecialistInformation
    {
        public string FullName
        {
            get;
            set;
        }

        public DateTime LastConnection
        {
            get;
            set;
        }

        public string Mail
        {
            get;
            set;
        }

        public string SessionCode
        {
            get;
            set;
        }

        public CurrentState State
        {
            get;
            set;
        }

        public string UserName
        {
            get;
            set;
        }
    }
}
