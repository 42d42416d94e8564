using System;
using System.IO;
using System.Net;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using OpenQA.Selenium;
using OpenQA.Selenium.Chrome;
using OpenQA.Selenium.Support.UI;

namespace ValreVio.Applicant
{
    /// <summary>
    /// 크롤링 공통: the Chrome browser the job-site scrapers drive, the waits on its pages, and the
    /// form POST that reads the Saramin API with the copied session cookies.
    /// </summary>
    public class Crawling
    {
        /// <summary>
        /// Returns the given driver while its browser is still open; otherwise starts a new Chrome.
        /// With isHeadless false the window is shown, so the user can see the site and answer it
        /// (for example its two-step verification).
        /// </summary>
        public ChromeDriver SetDriver(ChromeDriver driver, bool isHeadless)
        {
            if (driver != null)
            {
                if (IsAlive(driver))
                    return driver;

                // A quit or closed browser: its chromedriver process is ended before a new one
                // starts.
                try
                {
                    driver.Quit();
                }
                catch (Exception)
                {
                }
            }

            ChromeDriverService service = ChromeDriverService.CreateDefaultService();
            service.HideCommandPromptWindow = true;

            ChromeOptions options = new ChromeOptions();
            if (isHeadless)
            {
                options.AddArgument("--headless=new");
            }

            return new ChromeDriver(service, options);
        }

        private bool IsAlive(ChromeDriver driver)
        {
            if (driver.SessionId == null)
                return false;

            try
            {
                // Any command fails once the browser was quit or its window closed.
                return driver.WindowHandles.Count > 0;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// True as soon as an element at xpath exists, false when none appears within seconds.
        /// </summary>
        public bool WaitToLoad(IWebDriver driver, string xpath, int seconds)
        {
            WebDriverWait wait = new WebDriverWait(driver, TimeSpan.FromSeconds(seconds));
            try
            {
                wait.Until(d => d.FindElements(By.XPath(xpath)).Count > 0);
                return true;
            }
            catch (WebDriverTimeoutException)
            {
                return false;
            }
        }

        /// <summary>
        /// True as soon as the page source contains text, false when it does not within seconds.
        /// </summary>
        public bool WaitToLoadPageSource(IWebDriver driver, string text, int seconds)
        {
            WebDriverWait wait = new WebDriverWait(driver, TimeSpan.FromSeconds(seconds));
            try
            {
                wait.Until(d =>
                {
                    string source = d.PageSource;
                    return source != null && source.Contains(text);
                });
                return true;
            }
            catch (WebDriverTimeoutException)
            {
                return false;
            }
        }

        /// <summary>
        /// POSTs parameters (already url-encoded, "a=1&amp;b=2") to url as a form, with the cookies
        /// of cookie, and returns the JSON reply. Returns null when the request fails or the reply
        /// is not a JSON object (for example a login page once the session has expired).
        /// </summary>
        public JObject GetWebDataByPost(HttpWebRequest request, CookieContainer cookie, string url, string parameters)
        {
            // A HttpWebRequest sends only once, so a new one is made for every call.
            byte[] body = Encoding.UTF8.GetBytes(parameters ?? "");
            request = (HttpWebRequest)WebRequest.Create(url);
            request.Method = "POST";
            request.ContentType = "application/x-www-form-urlencoded; charset=UTF-8";
            request.ContentLength = body.Length;
            request.CookieContainer = cookie;

            try
            {
                using (Stream rs = request.GetRequestStream())
                {
                    rs.Write(body, 0, body.Length);
                }

                using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
                using (StreamReader sr = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
                {
                    string reply = sr.ReadToEnd();
                    return JObject.Parse(reply);
                }
            }
            catch (WebException)
            {
                return null;
            }
            catch (JsonReaderException)
            {
                return null;
            }
        }
    }
}
