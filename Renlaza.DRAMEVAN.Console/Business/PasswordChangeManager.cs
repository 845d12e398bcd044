/*
 * Changes the signed-in user's password with a PATCH request to the session's API and reports
 * whether the server accepted it. The latest CurrentSessionInfo arrives through the event
 * aggregator and supplies the API address and user id. Init then encrypts the new password and
 * starts the request without waiting for it, and WaitResponse polls that request afterwards, so
 * the two must be called in that order. Only a 200 response makes the new encrypted password the
 * current one for the next change.
 */
using System;
using System.Net;
using System.Net.Http;
using System.Runtime.Serialization.Json;
using System.IO;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

using Renlaza.DRAMEVAN.Common.Entities;
using Renlaza.DRAMEVAN.Common.Util;
using Renlaza.DRAMEVAN.Console.Entities;
using Renlaza.DRAMEVAN.Console.Extensions;
using Renlaza.DRAMEVAN.Console.Interfaces.UI;

namespace Renlaza.DRAMEVAN.Console.Business
{
    class PasswordChangeManager : ISubscriber<CurrentSessionInfo>
    {
        /// <summary>
        /// Interval between checks of the pending request in WaitResponse; a one-second timeout
        /// allows about 20 checks.
        /// </summary>
        private readonly static TimeSpan SLEEP_DELAY = TimeSpan.FromMilliseconds(50);
        

        private CurrentSessionInfo CurrentSession;

        private HttpClient PasswordRestClient;

        /// <summary>
        /// The signed-in user's password in its encrypted form: the one given at sign-in, then the last changed to.
        /// </summary>
        internal string LastUserPassword { get; private set; }
        private string RequestPassword;
        private CancellationToken RequestCancelToken; 
        private Task<HttpResponseMessage> RequestTask;

        public string RequestMessageError
        {
            get;
            private set;
        }

        public PasswordChangeManager(IEventAggregator aggregator)
        {
            CurrentSession = null;
            RequestPassword = null;
            LastUserPassword = null;

            // A null channel is stored as the empty-string channel, so this instance receives
            // CurrentSessionInfo messages published with a null or empty channel.
            aggregator.Subscribe(this, null);
        }

        public void Init(string password, CancellationToken cancelToken)
        {
            RequestMessageError = "";

            // Without a session no request is started; only the error text is reset.
            if (CurrentSession != null)
            {
                PasswordRestClient = new HttpClient();
                PasswordRestClient.BaseAddress = new Uri(CurrentSession.ApiUrl);
                if (PasswordRestClient.BaseAddress.Scheme == Uri.UriSchemeHttps)
                {
                    // This setting is process-wide: it replaces the allowed protocols with TLS 1.2
                    // alone for every later connection in the process, not just this client's.
                    System.Net.ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                }

                RequestPassword = DRAMEVANPassword.EncryptedPassword(password);
                // CurrentPassword is the last accepted or set encrypted password, and NewPassword
                // is the encrypted form of the argument.
                var request = new Common.Entities.UsersPasswordRequest()
                {
                    CurrentPassword = LastUserPassword,
                    NewPassword = RequestPassword
                };

                var ms = new MemoryStream();
                var ser = new DataContractJsonSerializer(typeof(Common.Entities.UsersPasswordRequest));
                ser.WriteObject(ms, request); 
                ms.Position = 0;

                var content = new StringContent(Encoding.UTF8.GetString(ms.ToArray()), Encoding.UTF8, "application/json");

                // The URI is absolute, built from ApiUrl, so BaseAddress is not used to resolve
                // it; with UserId 42 the path ends in /users/42/password.
                RequestTask = PasswordRestClient.PatchAsync(string.Format("{0}/users/{1}/password", CurrentSession.ApiUrl, CurrentSession.UserId), content, cancelToken);
                RequestCancelToken = cancelToken;

                
            }
        }

        public Task<bool> WaitResponse(TimeSpan timeout)
        {
            return Task.Factory.StartNew(() =>
            {
                var finishTime = DateTime.Now + timeout;
                while (!RequestTask.IsCompleted && !RequestTask.IsFaulted && !RequestTask.IsCanceled &&
                       DateTime.Now < finishTime && !RequestCancelToken.IsCancellationRequested)
                {
                    Thread.Sleep(SLEEP_DELAY);
                }

                // A request still running after the timeout or the cancellation, or one that failed
                // or was cancelled, changed nothing; .Result is read only once it has succeeded.
                if (RequestTask.Status != TaskStatus.RanToCompletion)
                {
                    return false;
                }

                var response = RequestTask.Result;

                // Only 200 counts as success. Any other code, including other 2xx codes such as
                // 204, returns false and stores the response body as the error.
                var statusResponse = response.StatusCode == HttpStatusCode.OK;

                if (statusResponse)
                {
                    // The accepted password becomes the CurrentPassword of the next Init.
                    LastUserPassword = RequestPassword;

                    return statusResponse;
                }


                RequestMessageError = response.Content.ReadAsStringAsync().Result;

                return statusResponse;
            });
        }

        public void Cancel()
        {
            // Cancels every request still pending on this client, which ends RequestTask as
            // cancelled.
            PasswordRestClient.CancelPendingRequests();
        }

        public void SetLastPassword(string password)
        {
            // A null or empty value is ignored and the previous one is kept. The value is stored
            // as given, without the encryption that Init applies, so the caller passes the
            // encrypted form.
            if(!String.IsNullOrEmpty(password))
                LastUserPassword = password;
       }

        public void OnEventHandler(CurrentSessionInfo e)
        {
            // Each new session replaces the previous one; Init reads it when it builds the client
            // and the URL.
            CurrentSession = e;
        }
    }
}
