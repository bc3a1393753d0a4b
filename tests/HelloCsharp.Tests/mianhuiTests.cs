/*
 * Checks the update query end to end against a local HttpListener acting as the update server. A
 * background thread answers every request with whatever string the test last put in page. Three
 * pages in turn show how the result of genxing_koshouji, banbenhao and uproading follow the page
 * content.
 */
using System;
using System.Net;
using System.Text;
using System.Threading;
using HelloCsharp;
using Xunit;

namespace HelloCsharp.Tests
{
    public class mianhuiTests
    {
        [Fact]
        public void Update_check_reads_the_version_page()
        {
            // The update server is this machine: WebClient goes through the default proxy to this listener.
            const int port = 18081;
            string page = null;
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add("http://*:" + port + "/");
            listener.Start();
            // The lambda captures the variable page, not its value, so each request gets the
            // string set just before that call.
            Thread server = new Thread(() =>
            {
                while (listener.IsListening)
                {
                    HttpListenerContext context;
                    // Closing the listener in finally makes GetContext throw, which is how this
                    // loop ends.
                    try { context = listener.GetContext(); } catch (HttpListenerException) { return; } catch (ObjectDisposedException) { return; }
                    byte[] body = Encoding.UTF8.GetBytes(page);
                    context.Response.OutputStream.Write(body, 0, body.Length);
                    context.Response.Close();
                }
            }) { IsBackground = true };
            server.Start();
            // DefaultWebProxy is process-wide, so the previous proxy is kept and restored in
            // finally.
            IWebProxy oldProxy = WebRequest.DefaultWebProxy;
            WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:" + port);
            try
            {
                mianhui check = new mianhui();

                page = "<p>版本号:[1.1.0.7]</p><p>更新地址:{http://update.example/new.zip}</p>";
                Assert.True(check.genxing_koshouji());
                Assert.Equal("1.1.0.7", check.banbenhao);
                Assert.Equal("http://update.example/new.zip", check.uproading);

                page = "no version here";
                Assert.False(check.genxing_koshouji());
                Assert.Equal("网络错误!", check.banbenhao);

                // Both markers are present, but the braced address is an ftp link, and the check
                // is still expected to fail.
                page = "版本号:[1.1.0.8] 更新地址:{ftp://update.example/new.zip}";
                Assert.False(check.genxing_koshouji());
            }
            finally
            {
                WebRequest.DefaultWebProxy = oldProxy;
                listener.Close();
            }
        }
    }
}
