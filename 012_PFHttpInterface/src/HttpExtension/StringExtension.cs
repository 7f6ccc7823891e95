using Newtonsoft.Json;
using System.Net.Http;
using System.Text;

namespace PFHttpInterface.HttpExtension
{
    public static class StringExtension
    {
        public static HttpClient httpClient = new HttpClient();

        /// <summary>
        /// Returns without awaiting the post; its response and any failure are never observed here.
        /// </summary>
        public static void Post(this string url, object o)
        {
            httpClient.PostAsync(url, new StringContent(JsonConvert.SerializeObject(o), Encoding.UTF8, "application/json"));   //异步执行 不影响其他操作
        }
    }
}
