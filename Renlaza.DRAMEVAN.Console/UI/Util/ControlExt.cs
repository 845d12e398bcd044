using System.ComponentModel;
using System.Threading;
using System.Windows.Forms;

namespace Renlaza.DRAMEVAN.Console.UI.Util
{
    /// <summary>
    /// Esta clase contiene funciones de extensión útiles para controles de UI de Windows 
    /// </summary>
    static class ControlExt
    {
        /// <summary>
        /// Obtiene el mensaje asociado al control solicitado. Retorna el nombre del recurso si no fue encontrado.
        /// </summary>
        /// <param name="control">Control para el cuál se solicita el mensaje</param>
        /// <param name="resourceName">Nombre del mensaje a buscar</param>
        /// <returns>Retorna el mensaje solciitado o el nombre del recurso si no se encuentra traduccion</returns>
        public static string GetMessage(this Control control, string resourceName)
        {
            string message = null;
            // Resources are looked up by the runtime type of the control, so a subclass reads its
            // own resource file, not the one of the base form.
            ComponentResourceManager resources = new ComponentResourceManager(control.GetType());
            if (resources != null)
            {
                message = resources.GetString(resourceName, Thread.CurrentThread.CurrentUICulture);
            }

            // A missing or empty translation falls back to the key itself, so callers never get
            // null and the key shows on screen instead.
            if (string.IsNullOrEmpty(message))
            {
                return resourceName;
            }

            return message;
        }

        /// <summary>
        /// Ejecuta la acción indicada en el thread que esta asociado en el visualizador específico. Si el control no 
        /// tiene el handle inicialozado no se hace nada.
        /// </summary>
        /// <param name="action">Acción a ejecutar</param>
        /// <returns>Valor retornado por la acción</returns>
        public static object InvokeAction(this Control control, System.Delegate action)
        {
            // Invoke throws when no handle exists yet or it was already destroyed; returning null
            // here makes calls before creation or after disposal do nothing.
            if (!control.IsHandleCreated)
            {
                return null;
            }

            // Invoke blocks the calling thread until the UI thread has run the delegate.
            return control.Invoke(action);
        }
    }
}
