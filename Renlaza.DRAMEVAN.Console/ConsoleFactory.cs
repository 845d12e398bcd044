using System;

using Renlaza.DRAMEVAN.Console.Business;
using Renlaza.DRAMEVAN.Console.Communication;
using Renlaza.DRAMEVAN.Console.Entities;
using Renlaza.DRAMEVAN.Console.Interfaces.Business;
using Renlaza.DRAMEVAN.Console.Interfaces.Communication;
using Renlaza.DRAMEVAN.Console.Modules;
using Renlaza.DRAMEVAN.Console.UI.Controllers;

namespace Renlaza.DRAMEVAN.Console
{
    /// <summary>
    /// Builds and holds the console's shared objects. The references here are the strong ones;
    /// the EventAggregator keeps only weak references to its subscribers.
    /// </summary>
    internal class ConsoleFactory : IConsoleFactory
    {
        #region Members

        /// <summary>
        /// Lazy's default mode is thread-safe, so the constructor runs once even if several threads
        /// touch Instance first.
        /// </summary>
        private static readonly Lazy<ConsoleFactory> instance = new Lazy<ConsoleFactory>(() => new ConsoleFactory());

        #endregion

        #region Properties

        /// <summary>
        /// The one instance, built on first use.
        /// </summary>
        public static ConsoleFactory Instance
        {
            get { return instance.Value; }
        }

        public ApplicationInfo Application { get; private set; }

        public IConfigurationManager Configuration { get; private set; }

        public CurrentSessionInfo CurrentSession { get; private set; }

        public PasswordChangeManager PasswordManager { get; private set; }

        public IProtocolReader Reader { get; private set; }

        public ISessionManager SessionManager { get; private set; }

        public VersionInfo Version { get; private set; }

        #endregion

        #region Constructors

        /// <summary>
        /// Private, so Instance is the only way to reach the shared objects.
        /// </summary>
        private ConsoleFactory()
        {
            Configuration = new ConfigurationManager();
            Application = new ApplicationInfo();
            Version = new VersionInfo();
            CurrentSession = new CurrentSessionInfo();
            // One SessionController serves as both SessionManager and the reader's target, so what
            // the reader takes in reaches the object that sends the requests. The ProtocolWriter
            // is held only by the controller.
            var sessionController = new SessionController(Configuration, new ProtocolWriter());
            SessionManager = sessionController;
            Reader = new ProtocolReader(sessionController);
            // Held here because the aggregator's weak reference alone would let the manager be
            // collected.
            PasswordManager = new PasswordChangeManager(EventAggregator.Instance);
        }

        #endregion
    }
}
