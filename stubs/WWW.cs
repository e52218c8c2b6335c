// Stand-in for UnityEngine's WWW (Unity itself cannot be had here): really fetches http(s) and file://
// addresses, done before the coroutine that yields it resumes. A texture is named by its address; nothing decodes it.
using System;
using System.IO;
using System.Net.Http;
using System.Text;

namespace UnityEngine
{
    public class WWW
    {
        static readonly HttpClient client = new HttpClient();
        readonly string url;
        readonly byte[] bytes;
        public readonly string error;

        public WWW( string url )
        {
            this.url = url;
            try
            {
                var uri = new Uri( url );
                if( uri.IsFile )
                {
                    bytes = File.ReadAllBytes( uri.LocalPath );
                    return;
                }
                var response = client.GetAsync( uri ).Result;
                if( response.IsSuccessStatusCode ) bytes = response.Content.ReadAsByteArrayAsync().Result;
                else error = $"{(int)response.StatusCode} {response.ReasonPhrase}";
            }
            catch( Exception e )
            {
                error = e.Message;
            }
        }

        public string text => bytes == null ? "" : Encoding.UTF8.GetString( bytes );

        public Texture texture => new Texture { name = url };
    }
}
