using System;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Text;
using Newtonsoft.Json;

namespace DORBERIA.ZALVITRA.Contracts
{
    /// <summary>
    /// Base of the HTTP client proxies. A call is a POST of its arguments, as a JSON array, to
    /// {Url}/{ServiceTypeClassName}/{operation}; a 200 answer's body is the result as JSON, and any
    /// other answer throws with the answer's text as the message.
    /// </summary>
    public abstract class ZALVITRAHttpClientBase
    {
        private static readonly HttpClient Http = new HttpClient();

        /// <summary>
        /// Full name of the contract interface the calls belong to.
        /// </summary>
        public abstract string ServiceTypeClassName { get; }

        /// <summary>
        /// The back end's base address, set by the caller.
        /// </summary>
        public string Url { get; set; }

        protected T Invoke_<T>(string operation, params object[] args)
        {
            return JsonConvert.DeserializeObject<T>(Send(operation, args));
        }

        protected void Invoke_(string operation, params object[] args)
        {
            Send(operation, args);
        }

        private string Send(string operation, object[] args)
        {
            string address = Url.TrimEnd('/') + "/" + ServiceTypeClassName + "/" + operation;
            using (HttpRequestMessage request = new HttpRequestMessage(HttpMethod.Post, address))
            {
                request.Content = new StringContent(JsonConvert.SerializeObject(args), Encoding.UTF8, "application/json");
                using (HttpResponseMessage response = Http.Send(request))
                using (StreamReader reader = new StreamReader(response.Content.ReadAsStream(), Encoding.UTF8))
                {
                    string text = reader.ReadToEnd();
                    if (response.StatusCode != HttpStatusCode.OK)
                        throw new HttpRequestException(text, null, response.StatusCode);
                    return text;
                }
            }
        }
    }
}
