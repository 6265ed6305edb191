// Stand-in for UnityEngine.WWW and WWWForm: http(s) over HttpClient, file:// from disk; a yield waits until done.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Threading.Tasks;

namespace UnityEngine
{
    public class WWWForm
    {
        internal readonly List<KeyValuePair<string, string>> fields = new List<KeyValuePair<string, string>>();
        public void AddField(string fieldName, string value) { fields.Add(new KeyValuePair<string, string>(fieldName, value)); }
    }

    public class WWW : CustomYieldInstruction, IDisposable
    {
        static readonly HttpClient client = new HttpClient();
        readonly string file;
        readonly Task task;
        byte[] data;
        string err;

        public WWW(string url) : this(url, null) { }

        public WWW(string url, WWWForm form)
        {
            if (url.StartsWith("file://", StringComparison.OrdinalIgnoreCase))
            {
                file = Uri.UnescapeDataString(url.Substring(7));
                if (File.Exists(file)) data = File.ReadAllBytes(file);
                else if (Directory.Exists(file) || Directory.Exists(Path.ChangeExtension(file, null))) data = new byte[0];
                else err = "Couldn't open file " + file;
            }
            else if (url.StartsWith("http://", StringComparison.OrdinalIgnoreCase) || url.StartsWith("https://", StringComparison.OrdinalIgnoreCase))
                task = Fetch(url, form);
            else err = "<url> malformed";
        }

        async Task Fetch(string url, WWWForm form)
        {
            try
            {
                HttpResponseMessage r = form == null ? await client.GetAsync(url).ConfigureAwait(false)
                    : await client.PostAsync(url, new FormUrlEncodedContent(form.fields)).ConfigureAwait(false);
                data = await r.Content.ReadAsByteArrayAsync().ConfigureAwait(false);
                if (!r.IsSuccessStatusCode) err = (int)r.StatusCode + " " + r.ReasonPhrase;
            }
            catch (Exception e) { data = new byte[0]; err = e.InnerException?.Message ?? e.Message; }
        }

        void Wait() { task?.Wait(); }

        /// <summary>While a request is out, asking takes up to one frame's real time, as a frame does on a device.</summary>
        public bool isDone { get { return task == null || task.IsCompleted || task.Wait((int)(Engine.FrameStep * 1000)); } }
        public override bool keepWaiting { get { return !isDone; } }
        /// <summary>
        /// Only 0 or 1 in this stub, unlike Unity, where progress rises through fractions between 0
        /// and 1 as the download proceeds.
        /// </summary>
        public float progress { get { return isDone ? 1f : 0f; } }
        public string error { get { return isDone ? err : null; } }
        public byte[] bytes { get { Wait(); return data ?? new byte[0]; } }
        public string text { get { using (var r = new StreamReader(new MemoryStream(bytes))) return r.ReadToEnd(); } }

        /// <summary>The bundle folder a file:// URL names; from http, an empty placeholder bundle.</summary>
        public AssetBundle assetBundle
        {
            get { Wait(); return AssetBundle.LoadFromFile(file ?? Path.Combine(Application.temporaryCachePath, "downloaded", "bundle")); }
        }

        /// <summary>
        /// Does nothing in this stub, unlike Unity, where Dispose aborts an unfinished request and
        /// frees its resources.
        /// </summary>
        public void Dispose() { }
    }
}
