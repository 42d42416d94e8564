/*
 * Logs into a recruiting site's employer recruit-management page with a Selenium Chrome driver,
 * moves its session cookies into the shared Cookie.SaraminCookie container, and scrapes the list
 * of job postings. Later calls reuse those cookies and the request built here to post to the
 * site's applicant API: first for paged applicant lists, then for each applicant's resume HTML.
 * The resume HTML is parsed into school, career, licence, activity, preference, skill and
 * cover-letter sections on the Applicant. GetRecruit must therefore run before ReadApplicant or
 * GetResume. WebClientEx is a WebClient that keeps cookies in one container across requests.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using HtmlAgilityPack;
using System.Text.RegularExpressions;
using OpenQA.Selenium.Chrome;
using OpenQA.Selenium;
using Microsoft.Web.WebView2.Wpf;
using System.Linq;
using System.Net.Http;
using Newtonsoft.Json.Linq;
using System.Web;

namespace ValreVio.Applicant
{
    /// <summary>
    /// Holds the login settings and browser session for one scraping run; GetRecruit fills the
    /// fields that the later API calls depend on.
    /// </summary>
    class Job_Saramin
    {
        /// <summary>
        /// Login ID and password read from the ini section by SetSiteInfo and typed into the login
        /// form by GetRecruit.
        /// </summary>
        public string id;
        public string pwd;
        /// <summary>
        /// Login page the browser opens first; set by SetSiteInfo.
        /// </summary>
        public string siteUrl;
        public string site;
        /// <summary>
        /// Korean site label copied into each Recruit.site; site holds the latin label.
        /// </summary>
        public string siteK;
        /// <summary>
        /// Assigned in GetRecruit only when a saved cookie file exists, then passed to
        /// Crawling.GetWebDataByPost on every API post.
        /// </summary>
        HttpWebRequest request;
        /// <summary>
        /// Browser session; handed to Crawling.SetDriver, which returns the driver to use.
        /// </summary>
        private ChromeDriver driver = null;

        public Job_Saramin() {

        }


 
        /// <summary>
        /// Starts the browser, logs in, loads cookies and fills recruitList, reporting the outcome
        /// in errorNumber: 1 no stored credentials, 2 login page did not reach the list, 3 login
        /// form never appeared, 5 saved cookies rejected (file deleted), 4 browser still needed, 0
        /// done. It returns null on 0 and on errors 1 to 3, after quitting the browser, and returns
        /// the live driver on 4 and 5 so the caller can keep using it.
        /// </summary>
        public ChromeDriver GetRecruit(ref int errorNumber, ref List<Recruit> recruitList)
        {
            errorNumber = 0;
            Crawling crawling = new Crawling();


            // The false argument is passed through to Crawling.SetDriver unchanged; the driver it
            // returns is kept in the field for the whole run.
            driver = crawling.SetDriver(driver, false);

            // Errors 1 to 3 return no driver, so the browser started above is quit first.
            if (!SetSiteInfo())
            {
                errorNumber = 1;
                driver.Quit();
                return null;
            }
            // siteUrl is only known after SetSiteInfo succeeds, so navigation must follow that
            // check.
            driver.Navigate().GoToUrl(siteUrl);

            // Waits up to 3 (units set by WaitToLoad) for the ID input before typing; without it
            // FindElement could throw on a half-loaded page.
            if (crawling.WaitToLoad(driver, "//*[@id='id']",3))
            {

                driver.FindElement(By.XPath("//*[@id='id']")).SendKeys(id);
                driver.FindElement(By.XPath("//*[@id='password']")).SendKeys(pwd);
                driver.FindElement(By.XPath("//*[@id='login_frm']/div/div/div[2]/button")).Click();

                // Success of the login is judged only by this marker text appearing in the page
                // source within the wait.
                if (!crawling.WaitToLoadPageSource(driver, "최근등록일순",5))
                {
                    errorNumber = 2;
                    driver.Quit();
                    return null;
                }
            }
            else
            {
                errorNumber = 3;
                driver.Quit();
                return null;
            }

            string path = "";

            // Cookie lines are stored as domain;secure;name;value;httpOnly;path and an optional
            // expiry, relative to the program folder.
            path = AppDomain.CurrentDomain.BaseDirectory + @"Resume\Saramin\Cookies.data";
            // A fresh container replaces any earlier one, so cookies from a previous run are
            // dropped before this file and the browser refill it.
            Cookie.SaraminCookie = new CookieContainer();

            // With no saved file the else branch copies the browser's own login cookies and
            // reports 4 instead of scraping the list.
            if (File.Exists(path))
            {
               
                using (StreamReader sr = new StreamReader(path))
                {
                    string line;
                    while ((line = sr.ReadLine()) != null)
                    {
                        // Every line needs at least six fields; fewer makes the indexing throw,
                        // and a secure or httpOnly field that is not a boolean makes
                        // Convert.ToBoolean throw.
                        string domain = line.Split(';')[0];
                        bool secure = Convert.ToBoolean(line.Split(';')[1]);
                        string name = line.Split(';')[2];
                        string value = line.Split(';')[3];
                        bool httpOnly = Convert.ToBoolean(line.Split(';')[4]);
                        string pth = line.Split(';')[5];

                        DateTime result;
                        OpenQA.Selenium.Cookie cookie = null;

                        // A cookie goes into the browser only when a seventh field exists and
                        // parses as a date; lines without a usable expiry add nothing to the
                        // browser.
                        if (line.Split(';').Length  > 6 && DateTime.TryParse(line.Split(';')[6],out result) )
                        {
                            cookie = new OpenQA.Selenium.Cookie(name, pth, domain, value, result, httpOnly, secure, ""); 
                            bool exist = false;
                            // Duplicates are found by matching both name and value, so a cookie
                            // with the same name but a new value is still added.
                            foreach (OpenQA.Selenium.Cookie ck in driver.Manage().Cookies.AllCookies)
                            {
                                if (ck.Name == cookie.Name && ck.Value == cookie.Value)
                                {
                                    exist = true;
                                    break;
                                }
                            }

                            if (!exist)
                            {
                                driver.Manage().Cookies.AddCookie(cookie);
                            }
                           
                        }

                        // line 한줄
                        foreach (OpenQA.Selenium.Cookie item in driver.Manage().Cookies.AllCookies)
                        {
                            // Runs once per file line: every browser cookie, including the login
                            // cookies, is copied into the shared container each time. An empty
                            // file therefore leaves the container empty.
                            System.Net.Cookie c = new System.Net.Cookie()
                            {
                                Domain = item.Domain,
                                HttpOnly = item.IsHttpOnly,
                                Name = item.Name,
                                Path = item.Path,
                                Secure = item.Secure,
                                Value = item.Value,
                            };

                            // Session cookies have no expiry; Expires is left at its default for
                            // them.
                            if (item.Expiry != null)
                                c.Expires = item.Expiry.Value;

                            Cookie.SaraminCookie.Add(c);
                        }
                    }
                    // Reached only after the whole file has been read, and the list replaces
                    // whatever the caller passed in.
                    recruitList = new List<Recruit>();
                    // pageCount=1000 asks for all postings on one page, so no paging is done here.
                    request = System.Net.WebRequest.Create("https://www.saramin.co.kr/zf_user/company/recruit-manage?pageCount=1000&search_key=&search_value=&orderTarget=&list_type=all&rec_category=all&status=reset&is_simple=&mode=entire") as System.Net.HttpWebRequest;
                    request.CookieContainer = Cookie.SaraminCookie;

                    using (System.Net.HttpWebResponse res = (System.Net.HttpWebResponse)request.GetResponse())
                    using (StreamReader sr_res = new StreamReader(res.GetResponseStream()))
                    {
                        string html = sr_res.ReadToEnd();
                        HtmlDocument doc = new HtmlDocument();
                        doc.LoadHtml(html);

                        // This text means the saved cookies no longer log in; the file is removed
                        // so the next run falls back to the browser cookies.
                        if (html.Contains("로그인이 필요한 페이지 입니다"))
                        {
                            sr.Close();
                            File.Delete(path);
                            errorNumber = 5;
                            return driver;
                        }

                        // Each posting title link yields one Recruit; the date and status lists
                        // below are matched to these by position.
                        HtmlNodeCollection titleList = doc.DocumentNode.SelectNodes("//a[@class='title']");
                        if (titleList != null)
                        {
                            foreach (HtmlNode title in titleList)
                            {
                                HtmlAttribute att = title.Attributes["href"];

                                Recruit rec = new Recruit();

                                // Takes the digits after a ?rec_idx= or &rec_idx= that end at &, #
                                // or the string end; for "view?rec_idx=4821&t=1" it gives "4821".
                                // A link without it yields an empty string, which Convert.ToInt32
                                // rejects with an exception.
                                string recIdx = new Regex(@"(?<=[\?&]rec_idx=)\d+(?=\&|\#|$)").Match(att.Value).Value;
                                rec.site = siteK;
                                rec.recIdx = Convert.ToInt32(recIdx);
                                rec.title = title.InnerText.Trim();
                                recruitList.Add(rec);
                            }
                        }
                        int i = 0;
                        HtmlNodeCollection nodeCollections = null;
                        nodeCollections = doc.DocumentNode.SelectNodes("//div[@class='date']");
                        // Dates are only applied when the counts match, since the i-th date block
                        // is assumed to belong to the i-th title.
                        if (nodeCollections != null && nodeCollections.Count == recruitList.Count)
                        {
                            foreach (HtmlNode node in nodeCollections)
                            {
                                string value = node.SelectSingleNode(".//dd").InnerText;
                                // The dd text reads "start ~ end"; "2022.04.01 ~ 2022.04.30" gives
                                // start "2022.04.01" and end "2022.04.30". Text without "~" makes
                                // index 1 throw.
                                recruitList[i].startDate = value.Split("~")[0].Trim();
                                recruitList[i].endDate = value.Split("~")[1].Trim();
                                i++;
                            }
                        }

                        i = 0;
                        nodeCollections = null;
                        nodeCollections = doc.DocumentNode.SelectNodes("//div[@class='area_status']");
                        // Same positional rule as the dates: statuses are skipped entirely when
                        // the block count differs from the title count.
                        if (nodeCollections != null && nodeCollections.Count == recruitList.Count)
                        {
                            foreach (HtmlNode node in nodeCollections)
                            {
                                recruitList[i].status = node.SelectSingleNode(".//strong").InnerText.Trim();
                                if (node.InnerHtml.Contains("지원자"))
                                {
                                    string value = node.SelectSingleNode(".//a[@class='division']").InnerText;
                                    // The link text holds the applicant label and a count, for
                                    // example "지원자 37", which becomes 37 after the label is
                                    // removed and trimmed; ReadApplicant only pages postings whose
                                    // count is above zero.
                                    recruitList[i].applyCnt = Convert.ToInt32(value.Replace("지원자","").Trim());
                                }
                                else
                                {
                                    recruitList[i].applyCnt = 0;
                                }
                                i++;
                            }
                        }
                    }
                    sr.Close();
                    // Loading the applicant API in the browser checks that the browser session is
                    // still valid for the API.
                    driver.Navigate().GoToUrl("https://www.saramin.co.kr/zf_user/applicant/manage/api");
                    // A JSON reply starting with this code within the wait means the API answered,
                    // so the browser is no longer needed and is closed.
                    if (crawling.WaitToLoadPageSource(driver, "{\"cd\":\"1\",\"msg\":", 3))
                    {
                        errorNumber = 0;
                        driver.Quit();
                        return null;
                    }
                    else
                    {
                        // Otherwise the driver is kept open and handed back with code 4.
                        errorNumber = 4;
                        return driver;
                    }
                }
                
            }
            else
            {
                // Code 4 here tells the caller the browser is still open and that no postings were
                // read, since the list request is only made when the cookie file exists.
                errorNumber = 4;
                foreach (OpenQA.Selenium.Cookie item in driver.Manage().Cookies.AllCookies)
                {
                    System.Net.Cookie c = new System.Net.Cookie()
                    {
                        Domain = item.Domain,
                        HttpOnly = item.IsHttpOnly,
                        Name = item.Name,
                        Path = item.Path,
                        Secure = item.Secure,
                        Value = item.Value,
                    };

                    if (item.Expiry != null)
                        c.Expires = item.Expiry.Value;

                    Cookie.SaraminCookie.Add(c);
                }
            }
            

            // Only reached from the branch without a cookie file; every path through the file
            // branch returns earlier.
            return driver;
            
        }

        /// <summary>
        /// Collects every applicant of every posting into one list by paging the API 100 at a time;
        /// postings with no count or a zero count are never requested.
        /// </summary>
        public List<Applicant> ReadApplicant(List<Recruit> recList)
        {
            List<Applicant>  applicantList = new List<Applicant>();
            int totalPage = 0;
            foreach (Recruit item in recList)
            {
               if(item.applyCnt > 0)
                {
                    // Pages are 100 applicants each, matching page_count in GetApplicant; 250
                    // applicants give ceil(2.5) = 3 pages, requested as 1, 2 and 3.
                    totalPage =Convert.ToInt32( Math.Ceiling(Convert.ToDouble(item.applyCnt) / 100));
                    for (int p = 1; p <= totalPage; p++)
                    {
                        // GetApplicant adds to and returns the same list, but returns null when
                        // the cookies are missing or a response has no data; the applicants read
                        // so far are then kept.
                        applicantList = GetApplicant(applicantList, item, p) ?? applicantList;
                    }
                }
            }
            return applicantList;
        }

        /// <summary>
        /// Posts one page request for a posting and appends each returned applicant to aplist,
        /// returning that same list. Returns null when the shared cookies are missing or the reply
        /// has no data object.
        /// </summary>
        private List<Applicant> GetApplicant(List<Applicant> aplist, Recruit rec,int page)
        {
            // Without the container filled by GetRecruit the API cannot be called with a session.
            if (Cookie.SaraminCookie == null)
                return null;

            
            Crawling crawling = new Crawling();

            string url = "https://www.saramin.co.kr/zf_user/applicant/manage/api";
            // The request asks for 100 rows of the given 1-based page for one posting.
            string parameters = "rec_idx=" + System.Web.HttpUtility.UrlEncode(rec.recIdx.ToString()) +
                                "&page_count=100"+
                                 "&page="+ page.ToString();

            // Uses the request field and cookies left by GetRecruit, so this must run after a
            // successful GetRecruit.
            JObject json = crawling.GetWebDataByPost(request, Cookie.SaraminCookie, url, parameters);

            // The null-conditional covers a null reply as well as a reply without data.
            json = (JObject)json?["data"];
            if (json == null)
                return null;
            JArray aplist_list = (JArray)json["list"];

            string str_value = "";
            int int_value = 0;
            int int_value2 = 0;
            double dbl_value = 0;
            string[] str_subValue = null;
            foreach (JObject info in aplist_list)
            {
                Applicant applicant = new Applicant();
                // Age arrives as a number; strAge is the same number with the Korean age suffix
                // appended, for display.
                applicant.personalInfo = new PersonalInfo() { age = Convert.ToInt32(info["age"]), strAge = Convert.ToInt32(info["age"]) + "세" };
                applicant.personalInfo.area = ((JValue)info["area_code"]).ToString();
                applicant.personalInfo.applyDept = ((JValue)info["apply_dept"]).ToString();
                applicant.personalInfo.applyDate = ((JValue)info["applyDate"]).ToString();
                applicant.personalInfo.jobTitle = rec.title.ToString();
                applicant.personalInfo.birthYear = Convert.ToInt32(info["birth_year"]);
                applicant.personalInfo.site = "Saramin";
                applicant.personalInfo.gubun = 1;
                // The career text is kept as is and also turned into months in intCareer.
                str_value = ((JValue)info["career"]).ToString(); // 경력
                applicant.personalInfo.career = str_value;
                // Text containing the new-graduate word means zero months of career.
                if (str_value.Contains("신입"))
                {
                    applicant.personalInfo.intCareer = 0;
                }
                else if (str_value.Contains("년") || str_value.Contains("개월"))
                {
                    // Both parts are reset because these variables are shared by every applicant
                    // in the loop.
                    int_value = 0;
                    int_value2 = 0;
                    // The month word is removed first so only the year word is left to split on.
                    str_value = str_value.Replace("개월", "").Trim();
                    if (str_value.Contains("년"))
                    {
                        str_subValue = str_value.Split("년");
                        int.TryParse(str_subValue[0].Trim(), out int_value);
                        if (str_subValue.Length == 2)
                        {
                            int.TryParse(str_subValue[1].Trim(), out int_value2);
                        }
                    }
                    else
                    {
                        int.TryParse(str_value, out int_value);
                    }
                    // "3년 6개월" becomes "3년 6", splits into "3" and "6", and gives 3 * 12 + 6 = 42;
                    // "5년" splits into "5" and "", so the failed second parse leaves 0 and the
                    // result is 60.
                    applicant.personalInfo.intCareer = int_value * 12 + int_value2;
                }

                applicant.personalInfo.phone = ((JValue)info["cell"]).ToString();
                applicant.personalInfo.email = ((JValue)info["email"]).ToString();
                applicant.personalInfo.graduation = ((JValue)info["graduationGb"]).ToString();
                applicant.personalInfo.memIdx = Convert.ToInt32(info["i_mem_idx"]);
                applicant.personalInfo.name = ((JValue)info["name"]).ToString();
                applicant.personalInfo.photo = ((JValue)info["picture_url"]).ToString();
                applicant.personalInfo.recIdx = Convert.ToInt32(info["rec_idx"]);
                applicant.personalInfo.recentCompany = ((JValue)info["recent_company"]).ToString();
                applicant.personalInfo.recApplyIdx = Convert.ToInt32(info["recruitapply_idx"]);
                applicant.personalInfo.hopeSalary = ((JValue)info["salary"]).ToString();
                applicant.personalInfo.lastSalary = ((JValue)info["last_career_salary"]).ToString();
                applicant.personalInfo.schoolGb = ((JValue)info["schoolGb"]).ToString();
                applicant.personalInfo.schoolName = ((JValue)info["schoolName"]).ToString();
                // Pipe separators are removed and each digit is replaced by a space, then the ends
                // are trimmed.
                applicant.personalInfo.schoolMajor = ((JValue)info["school_major"]).ToString().Replace("|","");
                applicant.personalInfo.schoolMajor = Regex.Replace(applicant.personalInfo.schoolMajor, @"\d", " ").Trim();
                str_value = ((JValue)info["license_info"]).ToString(); // 자격증
                // The licence text is comma separated; an entry that is exactly "[]" stands for an
                // empty list and is skipped.
                str_subValue = str_value.Split(',');
                applicant.personalInfo.licenseList = new List<string>();
                foreach (string item in str_subValue)
                {
                    if (item == "[]")
                        continue;
                    applicant.personalInfo.licenseList.Add(item);
                }

                str_value = ((JValue)info["majorAvg"]).ToString(); // 성적
                // Grades come as "score/total"; "3.8/4.5" gives score 3.8 and totalScore 4.5. A
                // failed parse leaves 0, and with no slash totalScore is not set.
                str_subValue = str_value.Split('/');
                dbl_value = 0;
                double.TryParse(str_subValue[0].Trim(), out dbl_value);
                applicant.personalInfo.score = dbl_value;

                // totalScore is only written when both parts are present.
                if (str_subValue.Length == 2)
                {
                    dbl_value = 0;
                    double.TryParse(str_subValue[1].Trim(), out dbl_value);
                    applicant.personalInfo.totalScore = dbl_value;
                }

                str_value = ((JValue)info["sex"]).ToString(); // 성별
                applicant.personalInfo.gender = str_value;
                applicant.personalInfo.intGender = 0;
                // intGender is 1 for text containing the male character, 2 for the female one, 0
                // otherwise.
                if (str_value.Contains("남"))
                {
                    applicant.personalInfo.intGender = 1;
                }
                else if (str_value.Contains("여"))
                {
                    applicant.personalInfo.intGender = 2;
                }

                // Must follow the licence loop, since GetSummaryInfo counts licenseList.
                GetSummaryInfo(applicant);
                aplist.Add(applicant);
            }
            return aplist;
        }

        /// <summary>
        /// Turns raw personal fields into SummaryInfo ratings. It needs licenseList to be non-null,
        /// so it must run after the licence list is built.
        /// </summary>
        public void GetSummaryInfo(Applicant applicant)
        {
            SummaryInfo summaryInfo = new SummaryInfo();

            summaryInfo.age = summaryInfo.GetAgeValue(applicant.personalInfo.age);
            summaryInfo.career = summaryInfo.GetCareerValue(applicant.personalInfo.intCareer);
            summaryInfo.gender = summaryInfo.GetGenderValue(applicant.personalInfo.intGender);
            summaryInfo.license = summaryInfo.GetLicenseValue(applicant.personalInfo.licenseList.Count);

            int intValue = 0;
            string strValue = applicant.personalInfo.hopeSalary;
            // Salary text containing this word maps to 1, kept apart from 0, which is what a
            // failed parse leaves.
            if (strValue.Contains("내규"))
            {
                intValue = 1;
            }
            else
            {
                // Uses the lower bound of a range: "3,000~3,500만원" keeps "3,000", drops the unit
                // and commas, and parses 3000.
                int.TryParse(strValue.Split('~')[0].Replace("만원", "").Replace(",", "").Trim(), out intValue);
            }
            summaryInfo.hopeSalary = summaryInfo.GetSalaryValue(intValue);

            // The last salary has no range; "4,200만원" gives 4200, and unparsable text gives 0.
            int.TryParse(applicant.personalInfo.lastSalary.Replace("만원", "").Replace(",", "").Trim(), out intValue);
            summaryInfo.lastSalary = summaryInfo.GetSalaryValue(intValue);

            applicant.summaryInfo = summaryInfo;
        }

        /// <summary>
        /// Asks the applicant API for one applicant's resume and loads the returned data.html
        /// string into an HtmlDocument. Returns null when cookies are missing, the reply is null or
        /// it has no data object.
        /// </summary>
        public HtmlDocument GetResumeHtmlDoc(Applicant applicant)
        {
            if (Cookie.SaraminCookie == null)
                return null;

            string url = "https://www.saramin.co.kr/zf_user/applicant/manage/api";
            // The resume is selected by the posting index and the recruitapply_idx of the
            // application, both taken from the list API results.
            string parameters = "rec_idx=" + System.Web.HttpUtility.UrlEncode(applicant.personalInfo.recIdx.ToString()) + 
                                "#rec_idx=" + System.Web.HttpUtility.UrlEncode(applicant.personalInfo.recIdx.ToString()) +
                            "&action_code=APPLICANT_RESUME" +
                            "&hiring_process_idx=0" +
                            "&list_action_code=LIST_APPLICANT"+
                            "&recruitapply_idx=" + applicant.personalInfo.recApplyIdx +
                            "&auto_evaluate=n" +
                            "&ts=1649836671313";

            Crawling crawling = new Crawling();
            // Reuses the request field and shared cookies set up by GetRecruit.
            JObject json = crawling.GetWebDataByPost(request, Cookie.SaraminCookie, url, parameters);

            if (json == null)
                return null;

            json = (JObject)json["data"];

            if (json == null)
                return null;

            
            // The resume markup arrives as an HTML string inside the JSON rather than as a page.
            string html = ((JValue)json["html"]).ToString();

    HtmlDocument htmlDoc = new HtmlDocument();
            htmlDoc.LoadHtml(html);
            return htmlDoc;
        }

        /// <summary>
        /// Fetches the resume once and runs every section parser on that document; a null document
        /// makes each parser return without changes.
        /// </summary>
        public Applicant GetResume(Applicant applicant)
        {
            HtmlDocument hDoc = GetResumeHtmlDoc(applicant);

            // Parsers that already have a filled section on the applicant skip it, so repeated
            // calls do not overwrite earlier results; GetPersonalInfo has no such check.
            GetPersonalInfo(hDoc,applicant);
            GetSchoolInfo(hDoc, applicant);
            GetCareerInfo(hDoc, applicant);
            GetLicenseInfo(hDoc, applicant);
            GetActivityInfo(hDoc, applicant);
            GetPreferenceInfo(hDoc, applicant);
            GetHoldingtechInfo(hDoc, applicant);
            GetCoverLetterInfo(hDoc, applicant);
            return  applicant;
        }

        /// <summary>
        /// Fetches the resume and parses only the section named by className; an unmatched name
        /// leaves the applicant unchanged after the fetch.
        /// </summary>
        public Applicant GetResume(Applicant applicant, string className)
        {
            HtmlDocument hDoc = GetResumeHtmlDoc(applicant);

            // Names are compared exactly, so the skills case only matches the string written as it
            // stands here.
            switch (className)
            {
                case "SchoolInfo":
                    GetSchoolInfo(hDoc, applicant);
                    break;
                case "CareerInfo":
                    GetCareerInfo(hDoc, applicant);
                    break;
                case "LicenseInfo":
                    GetLicenseInfo(hDoc, applicant);
                    break;
                case "PersonalInfo":
                    GetPersonalInfo(hDoc, applicant);
                    break;
                case "CoverLetterInfo":
                    GetCoverLetterInfo(hDoc, applicant);
                    break;
                case "HodingtechInfo":
                    GetHoldingtechInfo(hDoc, applicant);
                    break;
                case "ActivityInfo":
                    GetActivityInfo(hDoc, applicant);
                    break;
                case "PreferenceInfo":
                    GetPreferenceInfo(hDoc, applicant);
                    break;
            }
            return applicant;
        }

        /// <summary>
        /// Fills phone and address from the my_data block; both li nodes must exist once the block
        /// is found.
        /// </summary>
        public void GetPersonalInfo(HtmlDocument doc,Applicant applicant)
        {
            if (doc == null)
                return ;

            HtmlNode personNode = null;

            // When the block is absent, tell and address are left as they were.
            personNode = doc.DocumentNode.SelectSingleNode("//div[@class='my_data']");
            if (personNode != null)
            {
                applicant.personalInfo.tell = personNode.SelectSingleNode(".//li[@class='tel']").InnerText.Trim();
                applicant.personalInfo.address = personNode.SelectSingleNode(".//li[@class='address']").InnerText.Trim();
            }

            personNode = doc.DocumentNode.SelectSingleNode("//div[@class='dashboard']");
        }

        public void GetCoverLetterInfo(HtmlDocument doc,Applicant applicant)
        {
            // A cover letter already read is kept and the resume is not parsed again.
            if (applicant.coverLetterInfo != null)
                return;

            if (doc == null)
                return ;

            HtmlNodeCollection nodes = doc.DocumentNode.SelectNodes("//div[@class='my_letter_view']");

            if (nodes == null)
                return ;

            CoverLetterInfo coverLetterInfo = new CoverLetterInfo();
            // Each cover letter block is appended, with a blank line between blocks.
            foreach (HtmlNode node in nodes)
            {
                // Only the &lt; and &gt; entities are turned back into characters; other entities
                // stay as written.
                coverLetterInfo.contents += (coverLetterInfo.contents == null ? "" : "\r\n\r\n") + node.InnerText.Trim().Replace("&lt;","<").Replace("&gt;",">");
            }
            applicant.coverLetterInfo = coverLetterInfo;
        }

        /// <summary>
        /// Reads the skills table, found by its exact caption text, into one entry per row; rows
        /// without a td cell are dropped.
        /// </summary>
        public void GetHoldingtechInfo(HtmlDocument doc, Applicant applicant)
        {
            if (applicant.hodingtechInfo != null)
                return;

            if (doc == null)
                return ;

            HtmlNodeCollection nodes = null;
            HtmlNode node = null;
            // The caption must match exactly, so extra spaces around the text make the section
            // count as absent.
            node = doc.DocumentNode.SelectSingleNode("//*[caption/text()='보유기술']");
            if (node == null)
                return ;

            nodes = node.SelectNodes(".//tbody/tr");
            if (nodes == null)
                return ;

            HodingtechInfo hodingtechInfo = new HodingtechInfo();
            foreach (HtmlNode is_node in nodes)
            {
                Hodingtech hodingtech = new Hodingtech();

                // Each row's first td holds the skill text.
                if (is_node.SelectSingleNode("td") != null)
                {
                    hodingtech.content = is_node.SelectSingleNode("td").InnerText.Trim();
                    hodingtechInfo.hodingtechList.Add(hodingtech);
                }
            }
            applicant.hodingtechInfo = hodingtechInfo;
        }

        /// <summary>
        /// Reads the employment-preference table; each row becomes a Preference with its th title,
        /// and a content only for the three row kinds handled below.
        /// </summary>
        public void GetPreferenceInfo(HtmlDocument doc, Applicant applicant)
        {
            if (applicant.preferenceInfo != null)
                return;

            if (doc == null)
                return ;

            HtmlNodeCollection nodes = null;
            HtmlNode node = null;
            node = doc.DocumentNode.SelectSingleNode("//*[caption/text()='취업우대사항']");
            if (node == null)
                return ;

            nodes = node.SelectNodes(".//tbody/tr");
            if (nodes == null)
                return ;

            PreferenceInfo preferenceInfo = new PreferenceInfo();
            foreach (HtmlNode is_node in nodes)
            {
                Preference preference = new Preference();
                // Every row is expected to have a th; a row without one makes InnerText throw.
                string title = is_node.SelectSingleNode("th").InnerText;
                if (title != null)
                {
                    preference.title = title;
                }

                // For rows of this kind the cell text gets " / " inserted after its first two
                // characters, so "ABCD" becomes "AB / CD"; text shorter than two characters would
                // make Insert throw.
                if (is_node.InnerText.Contains("보훈"))
                {
                    node = is_node.SelectSingleNode("//td[@class='bar_txtline']");
                    if (node != null)
                        preference.content = node.InnerText.Trim().Insert(2, " / ");

                }
                else if (is_node.InnerText.Contains("고용지원") || is_node.InnerText.Contains("병역"))
                {
                    // The other two row kinds keep their text in a p with class bar_txtline inside
                    // the row.
                    node = is_node.SelectSingleNode(".//p[@class='bar_txtline']");
                    if (node != null)
                    {
                        // When the marker word is present a separator is added right after it;
                        // otherwise the separator comes from the markup.
                        if (node.InnerText.Contains("대상"))
                        {
                            preference.content = node.InnerText.Replace("대상", "대상 / ").Trim();
                        }
                        else
                        {
                            // Works on the inner HTML: "<em>X</em><span>Y</span>" becomes "X /Y "
                            // and then "X /Y" after trimming.
                            preference.content = node.InnerHtml.Replace("<em>", "").Replace("</em>", " /").Replace("<span>", "").Replace("</span>", " ").Trim();
                        }
                    }
                }

                // Rows of any other kind are still added, with only a title.
                preferenceInfo.preferenceList.Add(preference);
            }
            applicant.preferenceInfo = preferenceInfo;
        }
        /// <summary>
        /// Reads the career table into Career entries; a missing table or a table without rows sets
        /// hasInfo to false so the section counts as read but empty.
        /// </summary>
        public void GetCareerInfo(HtmlDocument doc, Applicant applicant)
        {
            if (applicant.careerInfo != null)
                return;

            if (doc == null)
                return ;

            HtmlNodeCollection nodes = null;
            HtmlNode node = null;
            CareerInfo careerInfo = new CareerInfo();
            // The table is found by its exact caption text.
            node = doc.DocumentNode.SelectSingleNode("//*[caption/text()='개인 경력']");
            if (node == null)
            {
                careerInfo = new CareerInfo();
                careerInfo.hasInfo = false;
                applicant.careerInfo = careerInfo;
                return ;
            }

            nodes = node.SelectNodes(".//tbody/tr");
            if (nodes == null)
            {
                careerInfo = new CareerInfo();
                careerInfo.hasInfo = false;
                applicant.careerInfo = careerInfo;
                return ;
            }

            // The table alternates data rows with optional detail rows marked by "ico_point"; only
            // unmarked rows create a Career.
            for (int i = 0; i < nodes.Count; i++)
            {
                // A marked row is skipped here because it is consumed as the detail of the row
                // before it.
                if (nodes[i] == null || nodes[i].InnerHtml.Contains("ico_point") == false)
                {
                    Career career = new Career();

                    // The detail text is taken from the next row only when it exists and carries
                    // the marker.
                    if (nodes.Count > i + 1 && nodes[i + 1] != null && nodes[i + 1].InnerHtml.Contains("ico_point"))
                    {
                        string strValue = nodes[i + 1].InnerText;
                        // HtmlDecode runs first. The replacements then catch "&gt;" left after
                        // double encoding and "&#37" written without its semicolon.
                        strValue = System.Web.HttpUtility.HtmlDecode(strValue).Replace("&gt;", ">").Replace("&#37", "%");
                        strValue = strValue.Trim();

                        career.detail = strValue;
                    }

                    // Columns map by position: 0 date, 1 company, 2 department, 3 area, 4 salary;
                    // any further columns are ignored.
                    if (nodes[i].SelectNodes("td") != null)
                    {
                        for (int j = 0; j < nodes[i].SelectNodes("td").Count; j++)
                        {
                            if (nodes[i].SelectNodes("td")[j] == null)
                                continue;

                            // Every value is trimmed and HTML-decoded, so entities such as &amp;
                            // become plain characters.
                            switch (j)
                            {
                                case 0:
                                    career.date = nodes[i].SelectNodes("td")[j].InnerText.Trim();
                                    career.date = System.Web.HttpUtility.HtmlDecode(career.date);
                                    break;
                                case 1:
                                    career.company = nodes[i].SelectNodes("td")[j].InnerText.Trim();
                                    career.company = System.Web.HttpUtility.HtmlDecode(career.company);
                                    break;
                                case 2:
                                    career.department = nodes[i].SelectNodes("td")[j].InnerText.Trim();
                                    career.department = System.Web.HttpUtility.HtmlDecode(career.department);
                                    break;
                                case 3:
                                    career.area = nodes[i].SelectNodes("td")[j].InnerText.Trim();
                                    career.area = System.Web.HttpUtility.HtmlDecode(career.area);
                                    break;
                                case 4:
                                    career.salary = nodes[i].SelectNodes("td")[j].InnerText.Trim();
                                    career.salary = System.Web.HttpUtility.HtmlDecode(career.salary);
                                    break;
                                default:
                                    break;
                            }
                        }
                    }
                    careerInfo.careerList.Add(career);
                }
            }
            applicant.careerInfo = careerInfo;
        }
        /// <summary>
        /// Reads the licence, language and award table into License entries by column position.
        /// </summary>
        public void GetLicenseInfo(HtmlDocument doc, Applicant applicant)
        {
            if (applicant.licenseInfo != null)
                return;

            if (doc == null)
                return ;

            HtmlNodeCollection nodes = null;
            HtmlNode node = null;

            // With no table the section is stored with a zero count and language score, so it
            // counts as read.
            node = doc.DocumentNode.SelectSingleNode("//*[caption/text()='자격증/어학/수상내역']");
            LicenseInfo licenseInfo = new LicenseInfo();
            
            if (node == null)
            {
                licenseInfo.licenseCount = 0;
                licenseInfo.lanScore = 0;
                applicant.licenseInfo = licenseInfo;
                return;
            }

            nodes = node.SelectNodes(".//tbody/tr");
            // A table without rows leaves licenseInfo null, so a later call will try again.
            if (nodes == null)
                return ;

            foreach (HtmlNode is_node in nodes)
            {
                License license = new License();
                license = new License();
                // Columns map by position: 0 date, 1 kind, 2 name, 3 host, 4 result; every row
                // needs at least one td, or Count is read on null.
                for (int i = 0; i < is_node.SelectNodes("td").Count; i++)
                {
                    switch (i)
                    {
                        case 0:
                            license.date = is_node.SelectNodes("td")[i].InnerText.Trim();
                            break;
                        case 1:
                            license.kind = is_node.SelectNodes("td")[i].InnerText.Trim();
                            break;
                        case 2:
                            license.name = is_node.SelectNodes("td")[i].InnerText.Trim();
                            break;
                        case 3:
                            license.host = is_node.SelectNodes("td")[i].InnerText.Trim();
                            break;
                        case 4:
                            license.result = is_node.SelectNodes("td")[i].InnerText.Trim();
                            break;
                        default:
                            break;
                    }
                }
                licenseInfo.licenseList.Add(license);
            }
            applicant.licenseInfo = licenseInfo;
        }

        /// <summary>
        /// Reads the education table and combines it with the grade, school name, status and major
        /// that GetApplicant put on personalInfo.
        /// </summary>
        public void GetSchoolInfo(HtmlDocument doc, Applicant applicant)
        {
            if (applicant.schoolInfo != null)
                return;

            if (doc == null)
                return ;

            HtmlNodeCollection nodes = null;
            HtmlNode node = null;
            SchoolInfo schoolInfo = null;
            // With no table or no rows, hasInfo is set to false so the section counts as read.
            node = doc.DocumentNode.SelectSingleNode("//*[caption/text()='개인 학력']");
            if (node == null)
            {
                schoolInfo = new SchoolInfo();
                schoolInfo.hasInfo = false;
                applicant.schoolInfo = schoolInfo;
                return ;
            }

            nodes = node.SelectNodes(".//tbody/tr");
            if (nodes == null)
            {
                schoolInfo = new SchoolInfo();
                schoolInfo.hasInfo = false;
                applicant.schoolInfo = schoolInfo;
                return;
            }

                schoolInfo = new SchoolInfo();
            // These summary values come from the list API, so they are only present for applicants
            // built by GetApplicant.
            if (applicant.personalInfo != null)
            {
                schoolInfo.grade = applicant.personalInfo.score;
                schoolInfo.name = applicant.personalInfo.schoolName;
                schoolInfo.status = applicant.personalInfo.schoolGb;
                schoolInfo.totalScore = applicant.personalInfo.totalScore;
                schoolInfo.major = applicant.personalInfo.schoolMajor;
            }
            foreach (HtmlNode is_node in nodes)
            {
                School school = new School();
                for (int i = 0; i < is_node.SelectNodes("td").Count; i++)
                {
                    switch (i)
                    {
                        case 0:
                            // The date cell is "admission ~ graduation"; "2014.03 ~ 2018.02" fills
                            // both, while a single date fills only admissionDate.
                            string strValue = is_node.SelectNodes("td")[i].InnerText.Trim();
                            school.schooldate = strValue.Replace("&nbsp;&nbsp;","  ");
                            if(strValue.Split("~").Length == 2)
                            {
                                school.admissionDate = strValue.Split("~")[0].Trim();
                                school.graduationDate = strValue.Split("~")[1].Trim();
                            }
                            else
                            {
                                school.admissionDate = strValue.Split("~")[0].Trim();
                            }
                            break;
                        case 1:
                            school.status = is_node.SelectNodes("td")[i].InnerText.Trim();
                            break;
                        case 2:
                            school.name = is_node.SelectNodes("td")[i].InnerText.Trim();
                            break;
                        case 3:
                            school.major = is_node.SelectNodes("td")[i].InnerText.Trim();
                            break;
                        case 4:
                            school.grade = is_node.SelectNodes("td")[i].InnerText.Trim();
                            break;
                        default:
                            break;
                    }
                }
                schoolInfo.schoolList.Add(school);
            }
            applicant.schoolInfo = schoolInfo;
        }

        /// <summary>
        /// Reads the external-activity table into Activity entries by column position: 0 date, 1
        /// kind, 2 institution, 3 content. A missing table or missing rows leave activityInfo null.
        /// </summary>
        public void GetActivityInfo(HtmlDocument doc, Applicant applicant)
        {
            if (applicant.activityInfo != null)
                return;

            if (doc == null)
                return;

            HtmlNodeCollection nodes = null;
            HtmlNode node = null;
            // Caption match is exact, as in the other section parsers.
            node = doc.DocumentNode.SelectSingleNode("//*[caption/text()='대외활동']");
            if (node == null)
                return;

            nodes = node.SelectNodes(".//tbody/tr");
            if (nodes == null)
                return ;

            ActivityInfo activityInfo = new ActivityInfo();
            foreach (HtmlNode is_node in nodes)
            {
                Activity activity = new Activity();
                // Every row needs at least one td, or Count is read on null.
                for (int i = 0; i < is_node.SelectNodes("td").Count; i++)
                {
                    switch (i)
                    {
                        case 0:
                            activity.date = is_node.SelectNodes("td")[i].InnerText.Trim();
                            break;
                        case 1:
                            activity.kind = is_node.SelectNodes("td")[i].InnerText.Trim();
                            break;
                        case 2:
                            activity.institution = is_node.SelectNodes("td")[i].InnerText.Trim();
                            break;
                        case 3:
                            activity.content = is_node.SelectNodes("td")[i].InnerText.Trim();
                            break;
                        default:
                            break;
                    }
                }
                activityInfo.activityList.Add(activity);
            }
            applicant.activityInfo = activityInfo;
        }

        /// <summary>
        /// Loads the ID and password from the ini section for this site and sets the fixed login
        /// URL and labels; returns false, changing nothing, when either value is empty.
        /// </summary>
        public bool SetSiteInfo()
        {
            if (IsResumeInfo("사람인"))
            {
                IniFile iniFile = new IniFile();
                this.id = iniFile.IniReadValue("사람인", "ID");
                this.pwd = iniFile.IniReadValue("사람인", "Password");
                this.siteUrl = @"https://www.saramin.co.kr/zf_user/company/recruit-manage";
                this.site = "Saramin";
                this.siteK = "사람인";
                return true;
            }
            return false;
        }

        /// <summary>
        /// True only when both the ID and Password keys of the given ini section hold non-empty
        /// text.
        /// </summary>
        public bool IsResumeInfo(string key_name)
        {
            IniFile iniFile = new IniFile();
            // A missing key or section is treated like an empty value, so either one absent means
            // no login is tried.
            if (string.IsNullOrEmpty(iniFile.IniReadValue(key_name, "ID")) || string.IsNullOrEmpty(iniFile.IniReadValue(key_name, "Password")))
            {
                return false;
            }
            return true;
        }
    }

    /// <summary>
    /// Adds cookie handling to WebClient by sending the given container with each HTTP request and
    /// storing every response's cookies back into it.
    /// </summary>
    public class WebClientEx : System.Net.WebClient
    {
        private CookieContainer container = new CookieContainer();

        /// <summary>
        /// The passed container replaces the one from the field initializer, so cookies are shared
        /// with whoever else holds it.
        /// </summary>
        public WebClientEx(CookieContainer container)
        {
            this.container = container;
        }

        public CookieContainer CookieContainer
        {
            get { return container; }
            set { container = value; }
        }

        /// <summary>
        /// Only HTTP requests get the container; other request types pass through untouched.
        /// </summary>
        protected override WebRequest GetWebRequest(Uri address)
        {
            WebRequest r = base.GetWebRequest(address);
            var request = r as HttpWebRequest;
            if (request != null)
            {
                request.CookieContainer = container;
            }
            return r;
        }

        /// <summary>
        /// Both the async and the sync response paths store cookies, so either way of downloading
        /// keeps the container current.
        /// </summary>
        protected override WebResponse GetWebResponse(WebRequest request, IAsyncResult result)
        {
            WebResponse response = base.GetWebResponse(request, result);
            ReadCookies(response);
            return response;
        }

        protected override WebResponse GetWebResponse(WebRequest request)
        {
            WebResponse response = base.GetWebResponse(request);
            ReadCookies(response);
            return response;
        }

        /// <summary>
        /// Only HTTP responses carry a Cookies collection; others are ignored.
        /// </summary>
        private void ReadCookies(WebResponse r)
        {
            var response = r as HttpWebResponse;
            if (response != null)
            {
                CookieCollection cookies = response.Cookies;
                container.Add(cookies);
            }
        }
    }
}
