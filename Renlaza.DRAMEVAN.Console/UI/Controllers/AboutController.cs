/*
 * Fills an about view once, at construction, with the application's assembly info, configured
 * gateway and version, all read from the shared ConsoleFactory instance.
 */
using Renlaza.DRAMEVAN.Console.Interfaces.UI;
using System;

namespace Renlaza.DRAMEVAN.Console.UI.Controllers
{
    internal class AboutController
    {
        private IAbout View
        {
            get;
            set;
        }

        public AboutController(IAbout view)
        {
            View = view;

            // This controller never refreshes these values, so later gateway changes do not reach
            // an open view.
            View.AssemblyInfo = ConsoleFactory.Instance.Application;
            view.Gateway = ConsoleFactory.Instance.Configuration.Gateway;
            view.Version = ConsoleFactory.Instance.Version;
        }        
    }
}
