/*
 * Checks remote pages for newer versions and, when one is announced, opens the announced download
 * address. Each public check method downloads a page, decodes it as UTF-8, uses GetText to cut out
 * the text between two fixed markers (a version string and an update address), and compares the
 * version with a constant written into that method. On a mismatch it passes the address to
 * StartUpdate and returns false; on a match it returns true. Every check writes the same two
 * public fields, so after several calls they hold the last page's values.
 */
using System;
using System.Diagnostics;
using System.Net;
namespace HelloCsharp
{
    /// <summary>
    /// Holds no state besides the two fields; the instance can be reused for any number of checks
    /// in any order.
    /// </summary>
    public  class mianhui
    {
        /// <summary>
        /// Set by each check to the version text cut out of the page, or to GetText's fallback
        /// string when the markers are missing.
        /// </summary>
        public string banbenhao;
        /// <summary>
        /// Set by each check to the address text cut out of the page; only used by StartUpdate when
        /// the version differs.
        /// </summary>
        public string uproading;
        /// <summary>
        /// Returns true only when the page's version text equals the constant below exactly, with
        /// no numeric comparison, so a lower remote version also counts as a mismatch.
        /// </summary>
        public bool genxing_koshouji()
        {
            WebClient wc = new WebClient();
            // Exceptions from DownloadData are not caught here, so a network failure reaches the
            // caller instead of returning false.
            byte[] abc = wc.DownloadData("http://update.example:81/tools/mian.php");  //获取远程页面的HTML
                                                                                    //确定HTML的编码，我们测试中发现有些网站没有按正确显示中文    
            string var = System.Text.Encoding.GetEncoding("utf-8").GetString(abc);


            // Both fields are parsed before the comparison, because the address is needed when the
            // version differs.
            banbenhao = GetText(var, "版本号:[", "]");//版本号
            uproading = GetText(var, "更新地址:{", "}");//更新地址

            if (banbenhao != "1.1.0.7")
            {
                // If the page is malformed, the version holds the fallback string, which never
                // equals the constant, so StartUpdate gets the fallback or a partial address,
                // rejects it as a URI, and the method still returns false.
                StartUpdate(uproading);
                return false;
            }


            else return true; //访问成功        
        }

        /// <summary>
        /// Same flow as genxing_koshouji with its own page and expected version.
        /// </summary>
        public bool genxing_QQchenyuan()
        {
            WebClient wc = new WebClient();
            byte[] abc = wc.DownloadData("http://update.example:81/tools/qqchengyuan/mian.php");  //获取远程页面的HTML
                                                                                                //确定HTML的编码，我们测试中发现有些网站没有按正确显示中文    
            string var = System.Text.Encoding.GetEncoding("utf-8").GetString(abc);


            banbenhao = GetText(var, "版本号:[", "]");//版本号
            uproading = GetText(var, "更新地址:{", "}");//更新地址

            if (banbenhao != "1.0.0.2")
            {
                StartUpdate(uproading);
                return false;
            }


            else return true; //访问成功   
        }
        /// <summary>
        /// Expects the same version as genxing_QQchenyuan but reads a different page, so the two
        /// can disagree.
        /// </summary>
        public bool genxing_yuanchang()
        {
            WebClient wc = new WebClient();
            byte[] abc = wc.DownloadData("http://update.example:81/tools/yuanchang/mian.php");  //获取远程页面的HTML
                                                                                              //确定HTML的编码，我们测试中发现有些网站没有按正确显示中文    
            string var = System.Text.Encoding.GetEncoding("utf-8").GetString(abc);


            banbenhao = GetText(var, "版本号:[", "]");//版本号
            uproading = GetText(var, "更新地址:{", "}");//更新地址

            if (banbenhao != "1.0.0.2")
            {
                StartUpdate(uproading);
                return false;
            }


            else return true; //访问成功   
        }
        public bool genxing_mian360()
        {
            WebClient wc = new WebClient();
            byte[] abc = wc.DownloadData("http://update.example:81/360/mian.php");  //获取远程页面的HTML
                                                                                  //确定HTML的编码，我们测试中发现有些网站没有按正确显示中文    
            string var = System.Text.Encoding.GetEncoding("utf-8").GetString(abc);


            banbenhao = GetText(var, "版本号:[", "]");//版本号
            uproading = GetText(var, "更新地址:{", "}");//更新地址

            if (banbenhao != "1.0.0.3")
            {
                StartUpdate(uproading);
                return false;
            }


            else return true; //访问成功   

        }
        public bool genxing_mianbujiaqun()
        {
            WebClient wc = new WebClient();
            byte[] abc = wc.DownloadData("http://update.example:81/tools/mianbujiaqun/mian.php");  //获取远程页面的HTML
                                                                                                //确定HTML的编码，我们测试中发现有些网站没有按正确显示中文    
            string var = System.Text.Encoding.GetEncoding("utf-8").GetString(abc);


            banbenhao = GetText(var, "版本号:[", "]");//版本号
            uproading = GetText(var, "更新地址:{", "}");//更新地址

            if (banbenhao != "1.0.0.3")
            {
                StartUpdate(uproading);
                return false;
            }


            else return true; //访问成功   
        }


        public bool genxing_mianip()
        {
            WebClient wc = new WebClient();
            byte[] abc = wc.DownloadData("http://update.example:81/tools/ip/mian.php");  //获取远程页面的HTML
                                                                                       //确定HTML的编码，我们测试中发现有些网站没有按正确显示中文    
            string var = System.Text.Encoding.GetEncoding("utf-8").GetString(abc);


            banbenhao = GetText(var, "版本号:[", "]");//版本号
            uproading = GetText(var, "更新地址:{", "}");//更新地址

            if (banbenhao != "1.0.0.4")
            {
                StartUpdate(uproading);
                return false;
            }


            else return true; //访问成功   
        }
        public bool genxing_qqsay()
        {
            WebClient wc = new WebClient();
            byte[] abc = wc.DownloadData("http://update.example:81/tools/qqsay/mian.php");  //获取远程页面的HTML
                                                                                          //确定HTML的编码，我们测试中发现有些网站没有按正确显示中文    
            string var = System.Text.Encoding.GetEncoding("utf-8").GetString(abc);


            banbenhao = GetText(var, "版本号:[", "]");//版本号
            uproading = GetText(var, "更新地址:{", "}");//更新地址

            if (banbenhao != "1.0.0.8")
            {
                StartUpdate(uproading);
                return false;
            }


            else return true; //访问成功   
        }

        public bool genxing_mianjingzhen()
        {
            WebClient wc = new WebClient();
            byte[] abc = wc.DownloadData("http://update.example:81/tools/mianjingzhen/mian.php");  //获取远程页面的HTML
                                                                                                //确定HTML的编码，我们测试中发现有些网站没有按正确显示中文    
            string var = System.Text.Encoding.GetEncoding("utf-8").GetString(abc);


            banbenhao = GetText(var, "版本号:[", "]");//版本号
            uproading = GetText(var, "更新地址:{", "}");//更新地址

            if (banbenhao != "1.1.0.7")
            {
                StartUpdate(uproading);
                return false;
            }


            else return true; //访问成功   

        }

        /// <summary>
        /// Reads over https from a second host; the parsing and comparison are unchanged.
        /// </summary>
        public bool genxing_webip()
        {
            WebClient wc = new WebClient();
            byte[] abc = wc.DownloadData("https://update2.example/time/mian.php");  //获取远程页面的HTML
                                                                                              //确定HTML的编码，我们测试中发现有些网站没有按正确显示中文    
            string var = System.Text.Encoding.GetEncoding("utf-8").GetString(abc);


            banbenhao = GetText(var, "版本号:[", "]");//版本号
            uproading = GetText(var, "更新地址:{", "}");//更新地址

            if (banbenhao != "1.0.0.2")
            {
                StartUpdate(uproading);
                return false;
            }


            else return true; //访问成功   
        }
        public bool genxing_taobao()
        {
            WebClient wc = new WebClient();
            byte[] abc = wc.DownloadData("https://update2.example/tools/taobao/mian.php");  //获取远程页面的HTML
                                                                                           //确定HTML的编码，我们测试中发现有些网站没有按正确显示中文    
            string var = System.Text.Encoding.GetEncoding("utf-8").GetString(abc);


            banbenhao = GetText(var, "版本号:[", "]");//版本号
            uproading = GetText(var, "更新地址:{", "}");//更新地址

            if (banbenhao != "1.0.0.8")
            {
                StartUpdate(uproading);
                return false;
            }


            else return true; //访问成功   
        }
        /// <summary>
        /// Returns the text between the first a and the next b after it, or the fallback string
        /// when the cut fails. Example: str "v:[1.2]z", a "v:[" found at 0 gives c = 3, b "]" found
        /// at 6, so Substring(3, 3) is "1.2".
        /// </summary>
        string GetText(string str, string a, string b) //获取
        {
            try
            {
                int d = 0;
                // If a is absent, IndexOf returns -1, so c becomes a.Length - 1 and the search for
                // b starts there instead of throwing.
                int c = str.IndexOf(a) + a.Length;
                d = str.IndexOf(b, c); //找到b的位置
                // When b is not found, d is -1 and the negative length makes Substring throw,
                // which lands in the catch.
                return str.Substring(c, d - c); //从c的位置开始截取到b。
            }
            catch
            {
                // Any exception, including a null str, yields this constant instead of
                // propagating.
                return "网络错误!";
            }

        }
        /// <summary>
        /// Does nothing for input that is not an absolute URI or has another scheme, so fallback
        /// strings and relative paths are dropped silently.
        /// </summary>
        void StartUpdate(string address) //只打开http/https更新地址
        {
            Uri uri;
            // The scheme test keeps schemes such as file out of Process.Start.
            if (Uri.TryCreate(address, UriKind.Absolute, out uri)
                && (uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps))
            {
                // The normalized AbsoluteUri is passed on rather than the raw string from the
                // page.
                Process.Start(uri.AbsoluteUri);
            }
        }
        public  mianhui()
        {
        }




    }
}
