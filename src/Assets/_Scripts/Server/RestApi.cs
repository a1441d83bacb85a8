using System;
using System.Net.Http;
using System.Text;
using Assets._Scripts.Server.Models.Basic;
using Newtonsoft.Json;

namespace Assets._Scripts.Server
{
    public class RestApi
    {
        private static readonly HttpClient client = new HttpClient();

        public static RestApi Instance { get; } = new RestApi();

        public string Send<T>(RequestType requestType, string url, T entity) where T : BaseDto
        {
            var request = new HttpRequestMessage(requestType == RequestType.Get ? HttpMethod.Get : HttpMethod.Post, url);
            if (entity != null)
            {
                var jsonData = JsonConvert.SerializeObject(new Request<T>() { Entity = entity });
                request.Content = new StringContent(jsonData, Encoding.UTF8, "application/json");
            }

            using (var response = client.Send(request))
            {
                string result = response.Content.ReadAsStringAsync().Result;
                if (!response.IsSuccessStatusCode)
                {
                    var err = JsonConvert.DeserializeObject<Response<EmptyDto>>(result);
                    throw new Exception(err != null && err.HasError ? err.Error : "HTTP " + (int)response.StatusCode);
                }
                return result;
            }
        }
    }
}
