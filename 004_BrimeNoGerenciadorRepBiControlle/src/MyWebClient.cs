/*
 * WebClient that keeps the HTTP status of its latest response in ResponseStatusCode, as
 * CustomWebClient does, but leaves the timeout and redirect handling at their defaults. Each HTTP
 * request gets a multipart/form-data content type with a fixed boundary. HTTP error replies come
 * back as normal responses, so their status can be read.
 */
using System;
using System.Net;
using BrimeNo.Framework.Core;

namespace BrimeNo.GerenciadorRep.Bi.Controller
{
    public class MyWebClient : System.Net.WebClient
    {
        public HttpStatusCode? ResponseStatusCode { get; set; }

        protected override WebRequest GetWebRequest(Uri address)
        {

            var request = base.GetWebRequest(address);
            var httpRequest = request as HttpWebRequest;
            if (httpRequest != null)
            {
                // The boundary is fixed, so any body sent through this client must be built with
                // this exact boundary string.
                httpRequest.ContentType = "multipart/form-data; boundary=----WebKitFormBoundary7MA4YWxkTrZu0gW";
            }

            return request;
        }

        protected override WebResponse GetWebResponse(WebRequest request)
        {

            WebResponse response;            
            try
            {

                response = base.GetWebResponse(request);
                    // The status is null when the response is not HTTP; the asynchronous overload
                    // below records it the same way.
                    ResponseStatusCode = response is HttpWebResponse ? ((HttpWebResponse) response).StatusCode : (HttpStatusCode?) null;
                 
            }
            catch (WebException ex)
            {
                // On an HTTP error the response is returned instead of the exception. Without a
                // response the exception is rethrown.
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
