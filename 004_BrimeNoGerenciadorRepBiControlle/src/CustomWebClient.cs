/*
 * WebClient that keeps the HTTP status of its latest response in ResponseStatusCode, which
 * ClienteController reads after each upload. Every request gets a 180-second timeout and does not
 * follow redirects, so a 3xx status is reported as it is. HTTP error replies are returned as
 * normal responses instead of exceptions, so their status and body can still be read.
 */
using System;
using System.Net;

namespace BrimeNo.GerenciadorRep.Bi.Controller
{
    public class CustomWebClient : System.Net.WebClient
    {
        public HttpStatusCode? ResponseStatusCode { get; set; }

        protected override WebRequest GetWebRequest(Uri url)
        {
            var request = base.GetWebRequest(url);
            // 180000 ms equals 180 seconds and applies to each request made through this client.
            request.Timeout = 180000;
          
            var httpWebRequest = request as HttpWebRequest;
            if (  httpWebRequest != null)
                httpWebRequest.AllowAutoRedirect = false;
            return request;
        }

        protected override WebResponse GetWebResponse(WebRequest request)
        {
            WebResponse response;
            try
            {
                response = base.GetWebResponse(request);
                // The status is null when the response is not an HTTP response.
                ResponseStatusCode = response is HttpWebResponse ? ((HttpWebResponse)response).StatusCode : (HttpStatusCode?)null;
            }
            catch (WebException ex)
            {
                // Reports an HTTP error as a normal response so the status can be read. If there
                // is no response, such as on a timeout, the original exception is rethrown.
                var webResponse = ex.Response as HttpWebResponse;
                if (webResponse == null)
                    throw;
                ResponseStatusCode = new HttpStatusCode?(webResponse.StatusCode);
                response = webResponse;
            }
            
            return response;
        }

        protected override WebResponse GetWebResponse(WebRequest request, IAsyncResult result)
        {
            var response = base.GetWebResponse(request, result);
            ResponseStatusCode = response is HttpWebResponse ? ((HttpWebResponse)response).StatusCode : (HttpStatusCode?)null;
            return response;
        }
    
    }
}
