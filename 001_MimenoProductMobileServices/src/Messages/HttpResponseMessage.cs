/*
 * Wraps a received HttpResponseMessage in Response and adds a typed Data payload, which the
 * services return via .Data.
 */
using System.Net.Http;

namespace Mimeno.Product.Mobile.Services.Messages
{
    public class HttpResponseMessage<T> : HttpResponseMessage
    {
        public HttpResponseMessage(System.Net.Http.HttpResponseMessage response)
        {
            Response = response;
        }

        public System.Net.Http.HttpResponseMessage Response { get; set; }
        public T Data { get; set; }
  	}
}
