using System;
using System.Drawing;
using System.Windows.Forms;

namespace Renlaza.DRAMEVAN.Console.UI.Controls
{
    /// <summary>
    /// Caja de contraseña con un botón que muestra u oculta el texto escrito
    /// </summary>
    public partial class CtrPasswordText : UserControl
    {
        #region Propiedades

        /// <summary>
        /// Obtiene o establece la imagen del botón que muestra la contraseña
        /// </summary>
        public Image ButtonImage
        {
            get { return this.btnShow.Image; }
            set { this.btnShow.Image = value; }
        }

        /// <summary>
        /// Obtiene o establece la contraseña escrita
        /// </summary>
        public string EmptyText
        {
            get { return this.txtPassword.Text; }
            set { this.txtPassword.Text = value; }
        }

        #endregion Propiedades

        #region Constructores

        /// <summary>
        /// inicialización del componente a través del método 
        /// <see cref="InitializeComponent"/>
        /// </summary>
        public CtrPasswordText()
        {
            InitializeComponent();
        }

        #endregion Constructores

        #region Eventos

        /// <summary>
        /// Muestra u oculta la contraseña
        /// </summary>
        /// <param name="sender">Objeto que lanzo el evento</param>
        /// <param name="e">Datos del evento</param>
        private void btnShow_Click(object sender, EventArgs e)
        {
            this.txtPassword.UseSystemPasswordChar = !this.txtPassword.UseSystemPasswordChar;
            this.txtPassword.Focus();
        }

        /// <summary>
        /// Pasa el foco a la caja de texto
        /// </summary>
        /// <param name="sender">Objeto que lanzo el evento</param>
        /// <param name="e">Datos del evento</param>
        private void CtrPasswordText_Enter(object sender, EventArgs e)
        {
            this.txtPassword.Focus();
        }

        #endregion Eventos
    }
}
