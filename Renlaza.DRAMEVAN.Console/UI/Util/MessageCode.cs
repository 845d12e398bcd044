/*
 * Turns error codes and service types into text for display, using the localized strings in
 * Messages. Each GetString overload switches on its enum, maps the known members to a resource
 * string and falls back to the member name for anything unlisted. The error overload can also
 * return null, so callers must handle that.
 */
using System;
using Renlaza.DRAMEVAN.Common.Util;
using Renlaza.DRAMEVAN.Console.Properties;

namespace Renlaza.DRAMEVAN.Console.UI.Util
{
    /// <summary>
    /// Maneja los códigos de resultado que puede retornar una operación.
    /// </summary>
    public class MessageCode
    {
        /// <summary>
        /// Obtener cadena de texto del resultado.
        /// </summary>
        /// <param name="errorCode">Código</param>
        /// <returns>Cadena que indica el resultado</returns>
        public static string GetString(ErrorCodes errorCode)
        {
            // Starts as null and stays null for the four grouped codes below, because their case
            // assigns nothing before breaking.
            string result = null;
            switch (errorCode)
            {
                case ErrorCodes.NoError:
                    result = Messages.NotError;
                    break;
                case ErrorCodes.AuthorizeClientError:
                    result = Messages.AuthorizeClient;
                    break;
                case ErrorCodes.LicenseServiceInvalid:
                    result = Messages.AuthorizeLicenseService;
                    break;
                case ErrorCodes.LicenseNotAvailable:
                    result = Messages.ExceedLicenseToClient;
                    break;
                case ErrorCodes.InvalidAgentCredentials:
                    result = Messages.UnknownAgent;
                    break;
                case ErrorCodes.InvalidConsoleCredentials:
                    result = Messages.UnknownSpecialist;
                    break;
                case ErrorCodes.InvalidSessionCode:
                    result = Messages.UnknownServiceSession;
                    break;
                case ErrorCodes.Refused:
                    result = Messages.Refuse;
                    break;
                case ErrorCodes.InvalidPassword:
                    result = Messages.InvalidAgentPassword;
                    break;
                case ErrorCodes.ConcurrentSession:
                    result = Messages.ConcurrentSession;
                    break;
                case ErrorCodes.AgentScreenIsBlocked:
                    result = Messages.AgentScreenBlocked;
                    break;
                // GeneralError, ConnectionError, Accepted and Other deliberately return null
                // rather than falling through to default. This differs from unlisted codes, which
                // get their enum name.
                case ErrorCodes.GeneralError:
                case ErrorCodes.ConnectionError:
                case ErrorCodes.Accepted:
                case ErrorCodes.Other:
                    break;
                // Any code not listed above yields its ToString text. A value cast from an integer
                // with no named member comes back as the number, for example "42".
                default:
                    result = errorCode.ToString();
                    break;
            }

            return result;
        }

        /// <summary>
        /// Obtener cadena de texto de un tipo de servicio.
        /// </summary>
        /// <param name="type">Tipo de servicio</param>
        /// <returns>Cadena que indica el tipo de servicio</returns>
        public static string GetString(ServiceType type)
        {
            // Unlike the error overload, every path assigns result here, so this method never
            // returns null.
            string result = null;
            switch (type)
            {
                case ServiceType.RemoteControl:
                    result = Messages.RemoteControl;
                    break;
                case ServiceType.FileTransfer:
                    result = Messages.FileTransfer;
                    break;
                // Service types other than RemoteControl and FileTransfer are shown by their raw
                // enum name, untranslated.
                default:
                    result = type.ToString();
                    break;
            }

            return result;
        }
    }
}
