/*
 * Holds the application, file transfer and remote control codes, plus a retry count and a retry
 * interval. The three codes are plain properties over private fields, with no checks or
 * conversion.
 */
namespace Renlaza.DRAMEVAN.Console.Entities
{
    class ServiceConfig
    {
        public string AppCode
        {
            get
            {
                return appCode;
            }
            set
            {
                appCode = value;
            }
        }

        public string FileTransferCode
        {
            get
            {
                return fileTransferCode;
            }
            set
            {
                fileTransferCode = value;
            }
        }

        public string RemoteControlCode
        {
            get
            {
                return remoteControlCode;
            }
            set
            {
                remoteControlCode = value;
            }
        }

        /// <summary>
        /// No range or unit is enforced on RetryCounter or RetryTimer here.
        /// </summary>
        public int RetryCounter
        {
            get;
            set;
        }

        public int RetryTimer
        {
            get;
            set;
        }
        
        private string appCode;
        private string fileTransferCode;
        private string remoteControlCode;
    }
}
