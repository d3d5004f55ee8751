/*
 * Adds two WebDAV helpers to HttpClient that send a bare request with a given method to a URI and
 * return the raw response without checking its status.
 */
using System;
using System.Net.Http;
using System.Threading.Tasks;

namespace ZenveLia
{
    public static class HttpClientExtensions
    {
        /// <summary>
        /// Sends HEAD, so only the status and headers come back; used to test whether a remote
        /// folder exists.
        /// </summary>
        public static async Task<HttpResponseMessage> ProbeAsync(this HttpClient client, string requestUri)
        {
            var request = new HttpRequestMessage(HttpMethod.Head, requestUri);
            return await client.SendAsync(request);
        }

        /// <summary>
        /// Sends MKCOL, the WebDAV method that creates a collection (folder) at the URI.
        /// </summary>
        public static async Task<HttpResponseMessage> MakeCollectionAsync(this HttpClient client, string requestUri)
        {
            var request = new HttpRequestMessage(new HttpMethod("MKCOL"), requestUri);
            return await client.SendAsync(request);
        }
    }
}
