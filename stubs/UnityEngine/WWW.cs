// Stand-in for the Unity engine (not Unity's code): WWW over file:// and http(s)://. A request is
// done on a later frame than the one that made it; that frame waits for the answer, so a run does
// not depend on how fast the network is.
using System;
using System.IO;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

namespace UnityEngine
{
    public class WWW : IDisposable
    {
        static readonly HttpClient klijent = new HttpClient { Timeout = TimeSpan.FromSeconds(20) };
        readonly Task<(byte[], string)> zadatak;
        readonly int frejm;

        public string url { get; }

        public WWW(string url)
        {
            this.url = url;
            frejm = Host.FrameCount;
            zadatak = Task.Run(() => Preuzmi(url));
        }

        static async Task<(byte[], string)> Preuzmi(string url)
        {
            try
            {
                if (url.StartsWith("file://"))
                {
                    string put = "/" + url.Substring("file://".Length).TrimStart('/');
                    return File.Exists(put) ? (File.ReadAllBytes(put), null) : (new byte[0], "Couldn't open file " + put);
                }
                using HttpResponseMessage odgovor = await klijent.GetAsync(url);
                byte[] telo = await odgovor.Content.ReadAsByteArrayAsync();
                return odgovor.IsSuccessStatusCode ? (telo, null) : (telo, (int)odgovor.StatusCode + " " + odgovor.ReasonPhrase);
            }
            catch (Exception e)
            {
                return (new byte[0], e.Message);
            }
        }

        public bool isDone
        {
            get
            {
                if (Host.FrameCount <= frejm) return false;
                zadatak.Wait();
                return true;
            }
        }

        public string error => isDone ? zadatak.Result.Item2 : null;
        public byte[] bytes => isDone ? zadatak.Result.Item1 : new byte[0];
        public string text => Encoding.UTF8.GetString(bytes);

        public Texture2D texture
        {
            get
            {
                var tex = new Texture2D(2, 2);
                tex.LoadImage(bytes);
                return tex;
            }
        }

        public void LoadImageIntoTexture(Texture2D tex) => tex.LoadImage(bytes);
        public void Dispose() { }
    }
}
