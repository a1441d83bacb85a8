// Stand-in for UnityEngine.Networking: UnityWebRequest does a real HTTP call with System.Net.Http; Send() yields until the response is in.
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;

namespace UnityEngine.Networking
{
    public class UploadHandler
    {
        internal byte[] payload;
    }

    public sealed class UploadHandlerRaw : UploadHandler
    {
        public UploadHandlerRaw(byte[] data) { payload = data; }
    }

    public class DownloadHandler
    {
        internal byte[] payload = new byte[0];
        public string text { get { return System.Text.Encoding.UTF8.GetString(payload); } }
    }

    public sealed class DownloadHandlerBuffer : DownloadHandler { }

    public sealed class UnityWebRequestAsyncOperation : AsyncOperation
    {
        internal Task task;
        public override bool isDone { get { return task.IsCompleted; } }
    }

    public class UnityWebRequest
    {
        static readonly HttpClient client = new HttpClient();
        readonly Dictionary<string, string> headers = new Dictionary<string, string>();
        Task task;
        public string url;
        public string method = "GET";
        public UploadHandler uploadHandler;
        public DownloadHandler downloadHandler;
        public bool isDone { get { return task != null && task.IsCompleted; } }

        public UnityWebRequest(string url) { this.url = url; }

        public void SetRequestHeader(string name, string value) { headers[name] = value; }

        public AsyncOperation Send()
        {
            task = Run();
            return new UnityWebRequestAsyncOperation { task = task };
        }

        async Task Run()
        {
            try
            {
                var msg = new HttpRequestMessage(new HttpMethod(method), url);
                if (uploadHandler != null)
                {
                    msg.Content = new ByteArrayContent(uploadHandler.payload);
                    foreach (var h in headers) msg.Content.Headers.TryAddWithoutValidation(h.Key, h.Value);
                }
                var resp = await client.SendAsync(msg).ConfigureAwait(false);
                downloadHandler.payload = await resp.Content.ReadAsByteArrayAsync().ConfigureAwait(false);
            }
            catch (HttpRequestException e) { Console.WriteLine("[web] " + url + ": " + e.Message); }
        }
    }
}
