/*
 * Adds PATCH overloads to HttpClient. The string forms and the forms without a token convert or
 * default their arguments and pass them on to the form taking a Uri and a token, which builds one
 * PATCH request around the given content and sends it through SendAsync.
 */
using System;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;

namespace Renlaza.DRAMEVAN.Console.Extensions
{
    public static class HttpClientExtend
    {
        /// <summary>
        /// A relative string is resolved against BaseAddress by the client.
        /// </summary>
        public static async Task<HttpResponseMessage> PatchAsync(this HttpClient client, string requestUri, HttpContent content)
        {
            return await PatchAsync(client, new Uri(requestUri, UriKind.RelativeOrAbsolute), content);
        }

        public static async Task<HttpResponseMessage> PatchAsync(this HttpClient client, string requestUri, HttpContent content, CancellationToken cancelToken)
        {
            // RelativeOrAbsolute leaves an absolute string, such as the one PasswordChangeManager
            // builds, unchanged.
            return await PatchAsync(client, new Uri(requestUri, UriKind.RelativeOrAbsolute), content, cancelToken);
        }

        public static async Task<HttpResponseMessage> PatchAsync(this HttpClient client, Uri requestUri, HttpContent content)
        {
            // Without a token the caller cannot cancel the request; only the client can, for
            // example through CancelPendingRequests or its own timeout.
            return await PatchAsync(client, requestUri, content, CancellationToken.None);
        }

        public static async Task<HttpResponseMessage> PatchAsync(this HttpClient client, Uri requestUri, HttpContent content, CancellationToken cancelToken)
        {
            var method = new HttpMethod("PATCH");
            // A new message is built on every call because HttpClient refuses to send the same
            // HttpRequestMessage twice.
            var request = new HttpRequestMessage(method, requestUri) { Content = content };
            
            return await client.SendAsync(request, cancelToken);
        }
    }
}
