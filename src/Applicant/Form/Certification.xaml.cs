/*
 * Runs a phone-based two-step verification on a job site through a ChromeDriver supplied by the
 * caller, then keeps the session cookies. btnPhoneCertify_Click restarts a 180-second countdown
 * and has GetCertNumber fill the site's form and request a code. btnPhoneNumConfirm_Click submits
 * the typed code through PassCert. On success it copies the browser's cookies into a shared static
 * container and a Cookies.data file, then quits the driver. The Closing handler returns _isSuccess
 * as the dialog result.
 */
using DevExpress.Xpf.Core;
using DevExpress.Xpf.WindowsUI;
using OpenQA.Selenium;
using OpenQA.Selenium.Chrome;
using System;
using System.ComponentModel;
using System.IO;
using System.Net;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Shapes;
using System.Windows.Threading;

namespace ValreVio.Applicant.Form
{
    /// <summary>
    /// Certification.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class Certification : ThemedWindow
    {
        DispatcherTimer _timer;
        /// <summary>
        /// Seconds left on the countdown, reset to 180 on every code request.
        /// </summary>
        double _totalTime = 180;
        /// <summary>
        /// Set by PassCert and returned as DialogResult when the window closes.
        /// </summary>
        bool _isSuccess;
        /// <summary>
        /// The caller's driver. This window quits it after a successful confirmation.
        /// </summary>
        ChromeDriver _driver;
        public Certification(ChromeDriver driver)
        {
            InitializeComponent();
            _driver = driver;
             
        }
        /// <summary>
        /// The parameter shadows the field. If the page text does not appear within the wait,
        /// nothing is filled in and no error is shown.
        /// </summary>
        public void GetCertNumber(string name, string phone, ChromeDriver _driver)
        {
            _driver.Navigate().GoToUrl("https://www.saramin.co.kr/zf_user/applicant/manage/api");
            Crawling crawl = new Crawling();
            if(crawl.WaitToLoadPageSource(_driver,"2단계 인증 요청",3))
            {
                _driver.FindElement(By.XPath("//*[@id='viewer_name']")).SendKeys(name);
                _driver.FindElement(By.XPath("//*[@id='viewer_phone']")).SendKeys(phone);
                _driver.FindElement(By.XPath("//*[@class='btnSizeL colorBlue _send_cert_code']")).Click();
            }

        }

        private void btnPhoneCertify_Click(object sender, RoutedEventArgs e)
        {
            string name = txtName.Text;
            string phone = txtPhone.Text;
            // Only an empty phone stops the request; the name is not checked.
            if (txtPhone.Text.Trim() == "")
            {
                WinUIMessageBox.Show("휴대전화번호를 입력해주세요.", "cylerio 인터뷰", MessageBoxButton.OK);
                return;
            }

            // Stopping the old timer keeps a second request from leaving two timers ticking.
            if (_timer != null)
                _timer.Stop();
            _totalTime = 180;
            txtTime.Visibility = System.Windows.Visibility.Visible;
            _timer = new DispatcherTimer();
            _timer.Interval = TimeSpan.FromMilliseconds(1000);
            _timer.Tick += timer_tick;
            _timer.Start();
            WinUIMessageBox.Show("인증 문자가 발송되었습니다.", "cylerio 인터뷰", MessageBoxButton.OK);
            GetCertNumber(name, phone, _driver);
        }

        private void btnPhoneNumConfirm_Click(object sender, RoutedEventArgs e)
        {
            string number = txtNumber.Text.Trim();
            int cert = 0;
            // PassCert returns 1 on a match and 2 otherwise.
            cert = PassCert(number);
            if (cert == 1)
            {
                string path = AppDomain.CurrentDomain.BaseDirectory + @"Resume\Saramin\" + "Cookies.data";
                Cookie.SaraminCookie = new CookieContainer();
                // Writes one line per cookie: six fields joined by ';', plus the expiry as a
                // seventh only when the cookie has one.
                StreamWriter sw = File.CreateText(path);
                foreach (OpenQA.Selenium.Cookie cookie in _driver.Manage().Cookies.AllCookies)
                {
                    System.Net.Cookie cook = new System.Net.Cookie
                    {
                        Domain = cookie.Domain,
                        HttpOnly = cookie.IsHttpOnly,
                        Name = cookie.Name,
                        Path = cookie.Path,
                        Secure = cookie.Secure,
                        Value = cookie.Value
                    };
                    string data = cookie.Domain + ";" + cookie.IsHttpOnly + ";" + cookie.Name + ";" + cookie.Path + ";" + cookie.Secure + ";" + cookie.Value;
                    if (cookie.Expiry != null)
                    {
                        cook.Expires = (DateTime)cookie.Expiry;
                        data = data + ";" + (DateTime)cookie.Expiry;
                    }
                    Cookie.SaraminCookie.Add(cook);
                    sw.WriteLine(data);
                }
                // Ends the browser session. The cookies remain in the shared container and the
                // file.
                _driver.Quit();
                _timer.Stop();
                sw.Close();
                Close();
            }
            else if (cert == 2)
            {
                txtNumber.Text = "";
            }
        }
        public int PassCert(string certCode)
        {
            int num = 0;
            // Cleared first so a retry does not append to the previous code.
            _driver.FindElement(By.XPath("//*[@id='cert_code']")).Clear();
            _driver.FindElement(By.XPath("//*[@id='cert_code']")).SendKeys(certCode);
            _driver.FindElement(By.XPath("//*[@id='validate_cert_code']")).Click();
            Crawling crawl = new Crawling();
            // Success means this JSON reply text shows up in the page source within the wait. A
            // timeout is treated the same as a wrong code.
            if (crawl.WaitToLoadPageSource(_driver, "{\"cd\":\"1\",\"msg\":", 3))
            {
                num = 1;
                _isSuccess = true;
            }
            else
            {
                WinUIMessageBox.Show("인증 번호가 일치하지 않습니다.\n다시 시도해주세요.", "cylerio 인터뷰", MessageBoxButton.OK);
                num = 2;
                _isSuccess = false;
            }
            return num;
        }
        private void timer_tick(object sender, EventArgs e)
        {
            // Checked before decrementing, so the countdown ends on the tick after the display
            // reaches 00:00:00.
            if (_totalTime == 0)
            {
                _timer.Stop();
                txtTime.Visibility = System.Windows.Visibility.Hidden;
                WinUIMessageBox.Show("입력 시간을 초과하였습니다.", "cylerio 인터뷰", MessageBoxButton.OK);
            }
            else
            {
                _totalTime--;
                // Formats the seconds as a time counted from DateTime's zero value: 179 seconds
                // shows 00:02:59.
                DateTime time = new DateTime();
                txtTime.Text = (time.AddSeconds(_totalTime)).ToString("HH:mm:ss");
            }
        }

        private void ThemedWindow_Closing(object sender, CancelEventArgs e)
        {
            // The timer exists only if a code was requested.
            _timer?.Stop();
            DialogResult = _isSuccess;
        }
    }
}
