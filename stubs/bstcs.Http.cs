// Stand-in for the maker's library bstcs (namespace bstcs.Http), which no registry serves:
// a real HTTP POST through HttpClient, with only the members that src/ calls.
using System;
using System.Net.Http;
using System.Text;

namespace bstcs.Http
{
    public class HttpResult
    {
        public string Html { get; set; }
    }

    public class RequestEx
    {
        public static HttpResult Post(string strUrl, string strPostData, int nTimeout, int nFail, string strContentType)
        {
            using (HttpClient client = new HttpClient() { Timeout = TimeSpan.FromSeconds(nTimeout) })
            {
                for (int i = 1; ; i++)
                {
                    try
                    {
                        StringContent content = new StringContent(strPostData, Encoding.UTF8, strContentType);
                        HttpResponseMessage resp = client.PostAsync(strUrl, content).GetAwaiter().GetResult();
                        return new HttpResult() { Html = resp.Content.ReadAsStringAsync().GetAwaiter().GetResult() };
                    }
                    catch (Exception) when (i < nFail)
                    {
                    }
                }
            }
        }
    }
}
