namespace Renlaza.DRAMEVAN.Console.UI.Dialogs
{
    using System;
    using System.Windows.Forms;
    using Properties;
    using Telerik.WinControls.UI;
    using Util;
    using Controllers;
    using Interfaces.UI;
    using Entities;

    /// <summary>
    /// Class that represents a form to show information about the application
    /// </summary>
    internal partial class FrmAbout : RadForm, IAbout
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="FrmAbout" /> class.
        /// FrmAbout constructor
        /// </summary>
        public FrmAbout()
        {
            this.InitializeComponent();
            // InitializeComponent must run first: the AssemblyInfo, Gateway and Version setters
            // append to textBoxDescription, which it creates.
            this.Controller = new AboutController(this);
        }

        /// <summary>
        /// Handles the Load event of the FrmAbout control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void FrmAbout_Load(object sender, EventArgs e)
        {
            this.FormIcon();
            this.pbLogo.Image = Renlaza.DRAMEVAN.Console.Properties.Resources.logo_dramevan_blue_gray_300x32;
		}
    }
}
