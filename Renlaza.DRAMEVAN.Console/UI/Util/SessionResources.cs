using Renlaza.DRAMEVAN.Common.Util;
using Renlaza.DRAMEVAN.Console.Properties;
using System.Drawing;

namespace Renlaza.DRAMEVAN.Console.UI.Util
{
    /// <summary>
    /// Provee imagenes con base a una propiedad.
    /// </summary>
    public static class SessionResources
    {
        /// <summary>
        /// Obtiene la iamgen de col adecuada para el servicio dado,
        /// </summary>
        /// <param name="type"> id del servicio</param>
        /// <returns>devuelve la imagen para pintarlo en la columna</returns>
        public static Image GetServiceImage(ServiceType type)
        {
            Image result = null;
            switch (type)
            {
                case ServiceType.FileTransfer:
                    result = Resources.TransferIco;
                    break;
                case ServiceType.RemoteControl:
                    result = Resources.RemoteIco;
                    break;
            }

            return result;
        }

        /// <summary>
        /// Returns image based on operating system.
        /// </summary>
        /// <param name="SoftClientCode">Indicates either the operating system of the agent or if sessions corresponds to a specialist online.</param>
        /// <returns>Image depending on the attribute SoftClientCode.</returns>
        public static Image GetSessionImage(ClientCode SoftClientCode, bool white = false)
        {
            Image result = null;
            // Client codes outside these four return null; the white variants are meant for dark
            // or selected backgrounds.
            switch (SoftClientCode)
            {
                case ClientCode.Console:
                    result = white ? Resources.EspecialistaWhiteIcon : Resources.EspecialistaIcon;
                    break;
                case ClientCode.Mac:
                    result = white ? Resources.MacWhite : Resources.Mac;
                    break;
                case ClientCode.Linux:
                    result = white ? Resources.LinuxWhite : Resources.Linux;
                    break;
                case ClientCode.Windows:
                    result = white ? Resources.WindowsWhite : Resources.Windows;
                    break;
            }

            return result;
        }

        /// <summary>
        /// Returns image based on operating system for notify form.
        /// </summary>
        /// <param name="SoftClientCode">Indicates either the operating system of the agent or if sessions corresponds to a specialist online or offline.</param>
        /// <returns>Image depending on the attribute SoftClientCode and Online.</returns>
        public static Image GetSessionImageForNotify(ClientCode SoftClientCode, bool Online)
        {
            Image result = null;
            // Online picks the enabled icon and offline the disabled one; unknown client codes
            // return null.
            switch (SoftClientCode)
            {
                case ClientCode.Windows:
                case ClientCode.Linux:
                case ClientCode.Mac:
                    result = Online ? Resources.ic_notificacion_enable : Resources.ic_notificacion_diseable;
                    break;
                case ClientCode.Console:
                    result = Online ? Resources.ic_specialist_not_enable : Resources.ic_specialist_not_diseable;
                    break;
            }

            return result;
        }
    }
}
