/*
 * Signs in to the job site's employer pages in a Selenium browser with the ID and password stored
 * in the INI file, lists the account's postings, then reads each applicant's résumé into Applicant
 * objects. GetRecruit logs in, copies the browser cookies into a CookieContainer and fetches the
 * posting list over HttpWebRequest, filling each Recruit's number, title and status, and its dates
 * and applicant count when the page allows. ReadApplicant then works through every posting that
 * has applicants, and GetApplicantByPage opens each résumé in the shared browser held in
 * Data.JobKoreaDriver and parses it with HtmlAgilityPack. The Get...Info helpers each fill one
 * section of an Applicant and return at once when that section is already set or the document is
 * null. ReadApplicant quits the shared browser once every posting has been read.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Controls;
using DevExpress.Xpf.Grid;
using HtmlAgilityPack;
using DevExpress.Xpf.Core;
using System.IO;
using System.Net;
using DevExpress.Pdf.Native.BouncyCastle.Asn1.Ocsp;
using System.Diagnostics;

using OpenQA.Selenium;
using System.Windows.Documents;
using System.Web;
using DevExpress.Pdf;
using DevExpress.Office.Utils;
using OpenQA.Selenium.Interactions;
using Keys = OpenQA.Selenium.Keys;
using OpenQA.Selenium.DevTools;

namespace ValreVio.Applicant
{
    /// <summary>
    /// Derives from Crawling, so WaitToLoad and WaitToLoadPageSource called without a receiver come
    /// from the base type, while GetRecruit also makes its own Crawling instance for SetDriver and
    /// its page-source waits.
    /// </summary>
    class Job_JobKorea : Crawling
    {
        /// <summary>
        /// Login credentials, null until SetSiteInfo copies them from the 잡코리아 section of the INI
        /// file; GetRecruit types them into the login form.
        /// </summary>
        public string id = null;
        public string pwd = null;
        /// <summary>
        /// siteUrl is the page GetRecruit opens to find the login form; site and siteK hold the
        /// site's name in two spellings and are set together with it.
        /// </summary>
        public string siteUrl = null;
        public string site = null;
        public string siteK = null;

        /// <summary>
        /// Used inside GetRecruit to fetch the posting list with the cookies copied from the
        /// browser.
        /// </summary>
        HttpWebRequest request;

		/// <summary>
		/// Returns the account's postings, or null with errorNumber naming the step that stopped
		/// it: 1 when no ID or password is stored, 2 when 진행중 (in progress) never appears after
		/// submitting the login, 3 when the login form's ID box never appears, 4 when the applicant
		/// list shows the two-step verification notice. errorNumber is 0 on success, including an
		/// empty list.
		/// </summary>
		public List<Recruit> GetRecruit(ref int errorNumber)
		{
			errorNumber = 0;
			// The driver SetDriver returns is stored back in the shared Data.JobKoreaDriver, so
			// every later method here works in the same signed-in browser.
			Crawling crawling = new Crawling();

            Data.JobKoreaDriver = crawling.SetDriver(Data.JobKoreaDriver,false);
			// Credentials are loaded before any page is opened, so a missing ID or password
			// returns error 1 without navigating.
			if (!SetSiteInfo())
			{
				errorNumber =1;
				return null;
			}
			Data.JobKoreaDriver.Navigate().GoToUrl(siteUrl);
			// The form is filled only when its ID field appears within 10 seconds; otherwise the
			// method stops with error 3.
			if (WaitToLoad(Data.JobKoreaDriver, "//*[@id='M_ID']", 10))
			{
				Data.JobKoreaDriver.FindElement(By.XPath("//*[@id='M_ID']")).SendKeys(id);
				Data.JobKoreaDriver.FindElement(By.XPath("//*[@id='M_PWD']")).SendKeys(pwd);
				// The submit button has no id and is found by its position inside the form's
				// fieldset.
				Data.JobKoreaDriver.FindElement(By.XPath("//*[@id='form']/fieldset/div[3]/button")).Click();
				// 진행중 appears on the posting list once the sign-in succeeds; not finding it within
				// 10 seconds is treated as a failed login.
				if (!crawling.WaitToLoadPageSource(Data.JobKoreaDriver, "진행중", 10))
				{
					errorNumber = 2;
					return null; 
				}
			}
			else
			{
				errorNumber = 3;
				return null;
			}
            // The applicant list is opened before cookies are copied because the site shows its
            // two-step verification notice there; when that notice is found, nothing is copied and
            // error 4 is returned.
            Data.JobKoreaDriver.Navigate().GoToUrl("https://www.jobkorea.co.kr/Corp/Applicant/list");

            if (crawling.WaitToLoadPageSource(Data.JobKoreaDriver, "인증번호 입력 시 2단계 인증이 완료되며 6개월간 유효합니다", 10))
            {
                errorNumber = 4;
                return null;
            }

            // Every browser cookie is copied into a fresh CookieContainer in
            // Cookie.JobKoreaCookie, so plain HttpWebRequest calls carry the same signed-in
            // session as the browser; each run of GetRecruit replaces the container.
            Cookie.JobKoreaCookie = new CookieContainer();
            foreach (var cookie in Data.JobKoreaDriver.Manage().Cookies.AllCookies)
			{
				System.Net.Cookie cookieObject = new System.Net.Cookie
				{
					Domain = cookie.Domain,
					HttpOnly = cookie.IsHttpOnly,
					Name = cookie.Name,
					Path = cookie.Path,
					Secure = cookie.Secure,
					Value = cookie.Value
				};
				// A cookie without an expiry is added without Expires, so it stays a session
				// cookie in the container.
				if (cookie.Expiry != null)
					cookieObject.Expires = cookie.Expiry.Value;
				Cookie.JobKoreaCookie.Add(cookieObject);
			}

			// The posting list is fetched over HTTP with the copied cookies rather than through
			// the browser, and parsed with HtmlAgilityPack.
			request = WebRequest.Create("https://www.jobkorea.co.kr/Corp/GIMng/List?PubType=3&SrchStat=1") as HttpWebRequest;
			request.CookieContainer = Cookie.JobKoreaCookie;
			List<Recruit> recList = new List<Recruit>();
			using (var response = (HttpWebResponse)request.GetResponse())
			using (var sr = new StreamReader(response.GetResponseStream()))
			{
				string res = sr.ReadToEnd();
				HtmlDocument doc = new HtmlDocument();
				doc.LoadHtml(res);
				var aNodes = doc.DocumentNode.SelectNodes("//a[@class='tit devLinkExpire']");
				// Each jobTitWrap div holds one posting, and their order is the index the later
				// loops in this method use to pair dates and applicant counts with recList.
				var divNodes2 = doc.DocumentNode.SelectNodes("//div[@class='jobTitWrap']");
				// An account with no postings has no jobTitWrap block: the list is empty.
				if (divNodes2 == null)
					return recList;
				foreach (HtmlNode divNode in divNodes2)
				{
                    Recruit recruit = new Recruit();
					// The title link's href carries the posting number as GI_No: the regex takes
					// the digits after ?GI_No= or &GI_No= up to the next &, # or end, so
					// '?GI_No=12345&x=1' yields 12345. Every title link needs a numeric GI_No,
					// since an empty match makes Convert.ToInt32 throw FormatException.
					var tmpnode = divNode.SelectSingleNode(".//a[@class='tit devLinkExpire']");
                    HtmlAttribute att = tmpnode.Attributes["href"];
                    string str = att.Value;
                    string pattern = @"(?<=[\?&]GI_No=)\d+(?=\&|\#|$)";
                    Regex regex = new Regex(pattern);
                    Match match = regex.Match(str);

                    recruit.site = "잡코리아";
                    recruit.recIdx = Convert.ToInt32(match.Value);
					// results first holds the whole block's text and is used to test for a status
					// word; when one is found it is replaced by the link text with that word
					// removed. If neither 접수마감 (closed) nor 진행중 is found, the block's full text
					// becomes the title and status stays unset.
					string results = divNode.InnerText;
					string title = tmpnode.InnerText;
                    if (results.Contains("접수마감"))
                    {
                        recruit.status = "마감 공고";
                        results = title.Replace("접수마감", "").Trim();
                    }
					if (results.Contains("진행중"))
					{
						recruit.status = "진행중";
						results = title.Replace("진행중", "").Trim();
					}

					// InnerText leaves entities encoded, so &amp; is turned back into &; other
					// entities are kept as they are.
					recruit.title = results.Replace("&amp;", "&");
					recList.Add(recruit);
				}

				int i = 0;
				HtmlNodeCollection ddNodes = null;
				// The mday spans are paired with postings by position, so dates are filled only
				// when the two counts match; otherwise no posting gets dates. Each span is split
				// on '~': Substring(2) drops the first two characters of the start part, and the
				// end part keeps ten characters after its first two, so a part shorter than that
				// makes Substring throw.
				ddNodes = doc.DocumentNode.SelectNodes("//span[2]/span[@class='mday']");
				if (ddNodes.Count == recList.Count)
				{
					foreach (HtmlNode ddNode in ddNodes)
					{
						string str = ddNode.InnerText;
						recList[i].startDate = str.Split('~')[0].Trim().Substring(2);
						recList[i].endDate = str.Split('~')[1].Trim().Substring(2,10).Trim();
						i++;
					}
				}
				// The counter is reset so applicant counts are also paired with postings by
				// position.
				i = 0;

				// Only links whose href contains YA are counted, YA being the page code of the
				// applicant list; the i-th such link gives the i-th posting's applyCnt once the 전체
				// 지원자 (all applicants) label is removed, so '전체 지원자 12' gives 12.
				ddNodes = doc.DocumentNode.SelectNodes($".//ul[@class='boardItem']//li//a");
				foreach (HtmlNode ddNode in ddNodes)
				{
					var tmp = ddNode.Attributes["href"].Value;
					if (tmp.Contains("YA"))
					{
						recList[i].applyCnt = Convert.ToInt32(ddNode.InnerText.Trim().Replace("전체 지원자", ""));
						i++;
					}
				}
			}
            return recList;
		}

		/// <summary>
		/// True only when both ID and Password under the given INI section are non-empty;
		/// SetSiteInfo checks this before reading the values again.
		/// </summary>
		public bool IsResumeInfo(string key_name)
        {
            IniFile iniFile = new IniFile();
            if(string.IsNullOrEmpty(iniFile.IniReadValue(key_name, "ID"))||string.IsNullOrEmpty(iniFile.IniReadValue(key_name, "Password")))
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Fills the credential and site fields from the 잡코리아 section and returns true, or returns
        /// false and leaves them unchanged when either value is missing.
        /// </summary>
        public bool SetSiteInfo()
        {
            if (IsResumeInfo("잡코리아"))
            {
                var iniFile = new IniFile();
                id = iniFile.IniReadValue("잡코리아", "ID");
                pwd = iniFile.IniReadValue("잡코리아", "Password");
                siteUrl = "https://www.jobkorea.co.kr/Corp/GiMng/List";
                site = "Jobkorea";
                siteK = "잡코리아";
                return true;
            }
            return false;
        }
        /// <summary>
        /// Collects every parsed résumé of every posting into one list; postings whose applyCnt is
        /// 0 or less are skipped without opening any page.
        /// </summary>
        public List<Applicant> ReadApplicant(List<Recruit> recList)
        {
            List<Applicant> applyList = new List<Applicant>();
            var page = 0;
            foreach (Recruit n in recList)
            {
                if (n.applyCnt > 0)
                {
                    // Applicants are counted in pages of 100, rounded up: 250 applicants give
                    // ceil(250 / 100) = 3 pages, 100 give 1, 101 give 2.
                    page = Convert.ToInt32(Math.Ceiling(Convert.ToDouble(n.applyCnt) / 100));

                    for (int i = 1; i <= page; i++)
                    {
                        // Each call appends to the list it is given and returns that same list.
                        applyList = GetApplicantByPage(applyList,n, i);
                    }
                }
            }
            // Every posting and page is read in the one logged-in browser, so it is shut down only
            // once all of them have been read.
            Data.JobKoreaDriver.Quit();
            return applyList;
        }

        /// <summary>
        /// Opens the applicant list for the applicant's posting, then follows the photo link whose
        /// href contains the applicant's recApplyIdx. It returns null when the site shows a
        /// new-device or expired-verification notice or the list does not load. If no link matches,
        /// the list page document is returned instead.
        /// </summary>
        public HtmlDocument GetResumeHtmlDoc(Applicant applicant)
        {
            HtmlDocument doc = new HtmlDocument();

            // The list URL needs the posting number recIdx and PageCode=YA; the résumé link is
            // then looked up on that list.
            string url = "https://www.jobkorea.co.kr/Corp/Applicant/list?GI_No=" + applicant.personalInfo.recIdx.ToString() + "&PageCode=YA";
            string html = null;
            if (Data.JobKoreaDriver != null)
            {
                Data.JobKoreaDriver.Url = url;
                // The photo link's class is the sign that the applicant list has rendered; the
                // page source is kept only once it appears.
                if(WaitToLoadPageSource(Data.JobKoreaDriver, "photoItem devTypeAplctHref maskElState",10))
                {
                    html= Data.JobKoreaDriver.PageSource;
                }
                else
                {
                    // The two messages ask the user to check the job site, or to finish the site's
                    // second verification step there and try again.
                    if (WaitToLoadPageSource(Data.JobKoreaDriver, "새 기기 또는 브라우저로 접속하셨습니다.", 10))
                    {
                        ThemedMessageBox.Show("채용공고 홈페이지를 확인해주세요.");
                        return null;
                    }
                    else if(WaitToLoadPageSource(Data.JobKoreaDriver, "인증기간이 만료되어 재인증이", 10))
                    {
                        ThemedMessageBox.Show("잡코리아에서 개인정보보호를 위해 2차 인증 요청중입니다.\n잡코리아 사이트에서 2차 인증 후 다시 이용해 주세요.");
                        return null;
                    }
                }
            }
            // html is still null when the driver is null or when the list never loaded without
            // either notice; there is then no résumé to read.
            if (html == null)
                return null;
            doc.LoadHtml(html);
            // The match is a substring test on recApplyIdx, so the first link whose href contains
            // those digits anywhere is the one followed.
            foreach (HtmlNode node in doc.DocumentNode.SelectNodes(".//a[@class='photoItem devTypeAplctHref maskElState']"))
            {
                doc.LoadHtml(html);
                HtmlAttribute att = node.Attributes["href"];

                if (att.Value.Contains(applicant.personalInfo.recApplyIdx.ToString()))
                {
                    // The href comes HTML-encoded, so "amp;" is stripped to turn "&amp;" back into
                    // "&" before GI_No is appended.
                    string url2 = "https://www.jobkorea.co.kr" + att.Value.Replace("amp;","")+"&GI_No="+applicant.personalInfo.recIdx.ToString();
                    // The site's origin is put in front of the relative href to form the résumé
                    // address.
                    if (Data.JobKoreaDriver != null)
                    {
                        Data.JobKoreaDriver.Navigate().GoToUrl(url2);
                    }
                    string html2 = null;

                    // The résumé source is read straight after navigation, without waiting for a
                    // marker text as GetApplicantByPage does.
                    html2 = Data.JobKoreaDriver.PageSource;
                    doc.LoadHtml(html2);
                    // The matched résumé is returned; a later pass would load the list over it.
                    break;
                }
            }
            return doc;
        }


        /// <summary>
        /// Opens a posting's applicant list, then visits each applicant link on it in turn, waits
        /// for the résumé to render and parses it into an Applicant appended to aplist. The list
        /// HTML is kept in html because doc is reloaded with each résumé.
        /// </summary>
        private List<Applicant> GetApplicantByPage(List<Applicant> aplist,Recruit rec, int page)
        {
            HtmlDocument doc = new HtmlDocument();
            Applicant applicant = null;

            string url = "https://www.jobkorea.co.kr/Corp/Applicant/list?GI_No=" + rec.recIdx.ToString() + "&PageCode=YA";
            string html = null;
            if (Data.JobKoreaDriver != null)
            {
                Data.JobKoreaDriver.Navigate().GoToUrl(url);
                Data.JobKoreaDriver.Url = url;
                // The page source is read whether or not devTypeAplctHref appeared within 10
                // seconds, so a slow list is parsed as it stands.
                if (WaitToLoadPageSource(Data.JobKoreaDriver, "devTypeAplctHref", 10))
                {
                    html = Data.JobKoreaDriver.PageSource;
                }
                html = Data.JobKoreaDriver.PageSource;
            }
            doc.LoadHtml(html);
            // Each applicant-box link leads to one résumé; node and att belong to the list parsed
            // before the loop, and doc is reloaded from html at the top of each pass because the
            // pass before loaded a résumé into it.
            foreach (HtmlNode node in doc.DocumentNode.SelectNodes(".//a[@class='applicant-box devTypeAplctHref']"))
            {
                doc.LoadHtml(html);
                HtmlAttribute att = node.Attributes["href"];
                // 'amp;' is removed to undo the HTML encoding of & in the href before the origin
                // is put in front and GI_No is appended.
                string url2 = "https://www.jobkorea.co.kr"+att.Value.Replace("amp;", "")+"&GI_No=" + rec.recIdx.ToString();
                if (Data.JobKoreaDriver != null)
                {
                    Data.JobKoreaDriver.Navigate().GoToUrl(url2);
                }
                string html2 = null;
                // The declaration sentence at the bottom of a résumé marks the page as fully
                // rendered. The second wait gives a slow page another 10 seconds; a résumé still
                // not rendered then is skipped and the next applicant is read.
                if (WaitToLoadPageSource(Data.JobKoreaDriver, "위의 모든 기재사항은 사실과 다름없음을 확인합니다.", 10))
                {
                    html2 = Data.JobKoreaDriver.PageSource;
                }
                if(html2==null)
                {
                    if (WaitToLoadPageSource(Data.JobKoreaDriver, "위의 모든 기재사항은 사실과 다름없음을 확인합니다.", 10))
                    {
                        html2 = Data.JobKoreaDriver.PageSource;
                    }
                }

                if (html2 == null)
                    continue;
                doc.LoadHtml(html2);
                // A new Applicant and PersonalInfo are built for each résumé; personal fields are
                // read first because GetSummaryInfo, GetSchoolInfo and GetCareerInfo read them
                // afterwards.
                applicant = new Applicant();
                PersonalInfo personalInfo = new PersonalInfo();
                HtmlNode basenode = null, tmpNode = null;
                HtmlNodeCollection baseNodes = null;
                personalInfo.recIdx = rec.recIdx;
                // Pass_R_No in the href is the applicant's number: for '?a=1&Pass_R_No=4821&b=2'
                // the regex yields 4821, stored as recApplyIdx, which GetResumeHtmlDoc later looks
                // for in the list's links.
                string pattern = @"(?<=[\?&]Pass_R_No=)\d+(?=\&|\#|$)";
                Regex regex = new Regex(pattern);
                Match match = regex.Match(att.Value.Replace("amp;",""));
                string strIdx = match.Value;
                personalInfo.recApplyIdx = Convert.ToInt32(strIdx);
                // Among the meta items only the one labelled 모집분야 (recruiting field) is used; its
                // value, without the label, goes to both applyDept and jobTitle.
                baseNodes = doc.DocumentNode.SelectNodes("//div[contains(@class, 'resume-meta-item')]");
                foreach (HtmlNode n in baseNodes)
                {                   
                    if (n.InnerText.Contains("모집분야"))
                    {
                        personalInfo.applyDept = n.InnerText.Replace("모집분야 : ", "").Trim();
                        personalInfo.jobTitle = n.InnerText.Replace("모집분야 : ", "").Trim();
                    }
                }
                personalInfo.site = "JobKorea";
                personalInfo.gubun = 1;
                basenode = doc.DocumentNode.SelectSingleNode(".//div[contains(@class, 'base profile')]");
                // The profile photo is optional; without an img, photo stays unset.
                tmpNode = basenode.SelectSingleNode(".//img");

                if (tmpNode != null)
                {
                    HtmlAttribute atttmp = tmpNode.Attributes["src"];
                    personalInfo.photo = atttmp.Value;
                }
                // findNode returns null for a missing item, so name may end up null, while the
                // sex, year and age items must be present because their text is used directly.
                personalInfo.name = findNode(basenode, ".//div[@class='item name']");
                var gender = findNode(basenode, ".//div[@class='item sex']");
               
                personalInfo.gender = gender;
                // intGender is 0 unless the text contains 남 (male, 1) or 여 (female, 2); 남 is
                // tested first.
                personalInfo.intGender = 0;
                if (gender.Contains("남"))
                {
                    personalInfo.intGender = 1;
                }else if (gender.Contains("여"))
                {
                    personalInfo.intGender = 2;
                }
                // The 년 suffix is removed before conversion, so the item must hold only digits and
                // that suffix.
                personalInfo.birthYear = Convert.ToInt32(findNode(basenode, ".//div[@class='item year']").Replace("년",""));
                // Age text is split on '/' after 세 is removed, and the first part without '(' is
                // the age: '(29세/x)' becomes '(29/x)', then '(29', then 29. strAge is rebuilt from
                // that number as '29세'.
                var age = findNode(basenode, ".//div[@class='item age']").Replace("세", "").Split("/");
                personalInfo.age = Convert.ToInt32(age[0].Replace("(", ""));
                personalInfo.strAge = personalInfo.age.ToString()+"세";
                // Contact items are matched by label: 휴대폰 (mobile), Email, 전화번호 (phone) and 주소
                // (address); because of the else-if order an item goes to the first label its text
                // contains.
                tmpNode = doc.DocumentNode.SelectSingleNode(".//div[contains(@class, 'info-detail')]");
                baseNodes = tmpNode.SelectNodes(".//div[contains(@class, 'item')]");

                foreach (HtmlNode n in baseNodes)
                {
                    string infoStr = n.InnerText;
                    if (infoStr.Contains("휴대폰"))
                    {
                        personalInfo.phone = findNode(n, ".//div[@class='value']");                       
                    }
                    else if (infoStr.Contains("Email"))
                    {
                        // The email comes from the link's href with the mailto: scheme removed,
                        // not from the text shown.
                        HtmlAttribute refAtt = n.SelectSingleNode(".//a").Attributes["href"];
                        personalInfo.email = refAtt.Value.Replace("mailto:", "");
                    }
                    else if (infoStr.Contains("전화번호"))
                    {
                        personalInfo.tell = findNode(n, ".//div[@class='value']");
                    }
                    else if (infoStr.Contains("주소"))
                    {
                        personalInfo.address = findNode(n, ".//div[@class='value']");
                    }
                }
                // The summary box is optional; the school and career fields it feeds stay unset
                // when it or its items are missing.
                tmpNode = basenode.SelectSingleNode(".//div[contains(@class, 'summary col-4')]");
                if(tmpNode != null)
                {
                    baseNodes = tmpNode.SelectNodes(".//div[contains(@class, 'item')]");
                    if (baseNodes != null)
                    {
                        foreach (HtmlNode n in baseNodes)
                        {
                            string infoStr = n.InnerText;
                            // An item whose text contains '-' anywhere is skipped, so neither
                            // school nor career is read from it.
                            if (!infoStr.Contains("-"))
                            {
                                if (infoStr.Contains("학력"))
                                {
                                    // A 학력 item without a description leaves schoolName null.
                                    personalInfo.schoolName = findNode(n, ".//div[@class='description ellipsis']")?.Trim();
                                    if (findNode(n, ".//div[@class='description ellipsis']") != null)
                                    {
                                        foreach (HtmlNode n2 in n.SelectNodes(".//div[@class='option']"))
                                        {
                                            var optionStr = n2.InnerText;
                                            // Options are sorted by keyword: school-type words
                                            // (대학, 학교, 은행제, 사) go to schoolGb, completion words
                                            // (졸업, 퇴, 재학) to graduation. An option matching both
                                            // lists goes to schoolGb, and a later option of the
                                            // same kind overwrites an earlier one.
                                            if (optionStr.Contains("대학") || optionStr.Contains("학교") || optionStr.Contains("은행제") || optionStr.Contains("사"))
                                            {
                                                personalInfo.schoolGb = n2.InnerText;
                                            }
                                            else if (optionStr.Contains("졸업") || optionStr.Contains("퇴") || optionStr.Contains("재학"))
                                            {
                                                personalInfo.graduation = n2.InnerText;
                                            }
                                        }                                       
                                    }
                                }
                                else if (infoStr.Contains("경력"))
                                {
                                    // For a career item with a description, the company is the
                                    // description and the total career comes from the option
                                    // containing 총 (total) but neither 재직 (employed) nor 퇴사
                                    // (left).
                                    if(findNode(n, ".//div[@class='description ellipsis']") != null)
                                    {
                                        personalInfo.recentCompany = findNode(n, ".//div[@class='description ellipsis']").Trim();
                                        foreach (HtmlNode n2 in n.SelectNodes(".//div[@class='option']"))
                                        {
                                            var optionStr = n2.InnerText;
                                            if (!optionStr.Contains("재직") && !optionStr.Contains("퇴사") && optionStr.Contains("총"))
                                            {
                                                var tmpCareer = n2.InnerText.Replace("총", "").Trim();
                                                personalInfo.career = tmpCareer;
                                                string[] strCareer = null;

                                                // The total is turned into months: '3년 5개월' loses
                                                // 개월, splits on 년 into 3 and 5 and gives 3*12+5 =
                                                // 41; '2년' splits into '2' and '', so months stays 0
                                                // and the result is 24; '7개월' has no 년 and gives 7.
                                                // Text TryParse rejects counts as 0.
                                                if (tmpCareer.Contains("년") || tmpCareer.Contains("개월"))
                                                {
                                                    int years = 0;
                                                    int months = 0;
                                                    tmpCareer = tmpCareer.Replace("개월", "").Trim();
                                                    if (tmpCareer.Contains("년"))
                                                    {
                                                        strCareer = tmpCareer.Split("년");

                                                        int.TryParse(strCareer[0].Trim(), out years);
                                                        if (strCareer.Length == 2)
                                                        {
                                                            int.TryParse(strCareer[1].Trim(), out months);
                                                        }
                                                        personalInfo.intCareer = years * 12 + months;
                                                    }
                                                    else
                                                    {
                                                        int.TryParse(tmpCareer, out years);
                                                        personalInfo.intCareer = years;
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    else if (infoStr.Contains("신입"))
                                    {
                                        // A career item without a description that says 신입 (new
                                        // entrant) gets zero months, and its text minus 경력 becomes
                                        // career only when a plain description div exists.
                                        if(findNode(n, ".//div[@class='description']") != null)
                                        {
                                            personalInfo.career = n.InnerText.Replace("경력", "").Trim();
                                            personalInfo.intCareer = 0;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                
                // The XPaths inside this block start with '//', so they search the whole résumé,
                // not just the content div: the first content-header line is taken as the major
                // and the first content-body as the grade text.
                basenode = doc.DocumentNode.SelectSingleNode(".//div[@class='content']");
                if (basenode != null)
                {
                    if (findNode(basenode, "//div[@class='content-header']/div[@class='line']") != null)
                    {
                        tmpNode = basenode.SelectSingleNode("//div[@class='content-header']/div[@class='line']");
                        personalInfo.schoolMajor = tmpNode.InnerText.Trim();
                        tmpNode = basenode.SelectSingleNode("//div[@class='content-body'][1]");
                        string tmpStr = tmpNode.InnerText.Trim();
                        if (tmpStr.Contains("학점"))
                        {
                            string[] tmpSplit = tmpStr.Replace("학점", "").Trim().Split("/");
                            personalInfo.score = Convert.ToDouble(tmpSplit[0]);
                            personalInfo.totalScore = Convert.ToDouble(tmpSplit[1]);
                        }
                    }
                    else
                    {
                        // Without a major line the school fields are reset to empty and zero;
                        // without any content div they stay unset.
                        personalInfo.schoolMajor = "";
                        personalInfo.score = 0;
                        personalInfo.totalScore = 0;
                    }
                }
                
                // Last salary is read from the first info item of the career list and only when
                // that item mentions 연봉 (salary); when it does not, lastSalary stays null, which
                // GetSummaryInfo scores as 0.
                basenode = doc.DocumentNode.SelectSingleNode(".//div[@class='list list-career']");
                if (basenode != null)
                {
                    if (findNode(basenode, ".//div[@class='content-body']/div[@class='info']/div[@class='item']") != null)
                    {
                        tmpNode = basenode.SelectSingleNode(".//div[@class='content-body']/div[@class='info']/div[@class='item']");
                        if (tmpNode.InnerText.Contains("연봉"))
                        {
                            string tmpStr = tmpNode.InnerText.Replace("연봉", "").Trim();
                            personalInfo.lastSalary = tmpStr;
                        }
                    }
                    else
                    {
                        personalInfo.lastSalary = "";
                    }
                }
                
                // Rows labelled 희망근무지 (desired location) and 희망연봉 (desired salary) fill area and
                // hopeSalary with the label removed; other rows are ignored.
                basenode = doc.DocumentNode.SelectSingleNode(".//table[@class='table table-hopework']");
                if(basenode!=null)
                {
                    baseNodes = basenode.SelectNodes(".//tr");
                    foreach (HtmlNode n in baseNodes)
                    {
                        string tmpStr = n.InnerText;
                        if (tmpStr.Contains("희망근무지"))
                        {
                            personalInfo.area = tmpStr.Replace("희망근무지", "").Trim();
                        }
                        else if (tmpStr.Contains("희망연봉"))
                        {
                            personalInfo.hopeSalary = tmpStr.Replace("희망연봉", "").Trim();
                        }
                    }
                }
                
                basenode = doc.DocumentNode.SelectSingleNode(".//div[@class='warning']");
                if (basenode != null)
                {
                    string applyDate = basenode.InnerText.Trim();
                    
                    // The application date is cut from a fixed position in the warning text,
                    // twelve characters from index 7, with 년 and 월 turned into dots; a shorter
                    // warning makes Substring throw.
                    applyDate = applyDate.Substring(7, 12).Replace("년", ".").Replace("월", ".");
                    personalInfo.applyDate = applyDate;
                }
                // licenseList is always created, even when empty, because GetSummaryInfo reads its
                // Count.
                personalInfo.licenseList = new List<string>();
                basenode = doc.DocumentNode.SelectSingleNode(".//div[@class='list list-certificate']");
                if (basenode != null)
                {
                    // Each certificate name is added as trimmed text; GetSummaryInfo scores the
                    // length of this list.
                    baseNodes = basenode.SelectNodes(".//div[@class='name']");
                    foreach (HtmlNode n in baseNodes)
                    {
                        string licenseStr = n.InnerText.Trim();              
                        personalInfo.licenseList.Add(licenseStr);
                    }
                }
               
                applicant.personalInfo = personalInfo;

                // GetSummaryInfo must come after all personalInfo fields are set, because it
                // scores them.
                GetSummaryInfo(applicant);
                // These helpers all read the same résumé in doc, and GetSchoolInfo and
                // GetCareerInfo also copy values set in personalInfo above.
                GetSchoolInfo(doc, applicant);
                GetCareerInfo(doc, applicant);
                GetLicenseInfo(doc, applicant);
                GetActivityInfo(doc, applicant);
                GetPreferenceInfo(doc, applicant);
                GetHoldingtechInfo(doc, applicant);
                GetCoverLetterInfo(doc, applicant);              

                aplist.Add(applicant);
            }

            return aplist;
        }

        /// <summary>
        /// Turns personalInfo values into SummaryInfo scores through its Get...Value methods: age,
        /// total career months, gender code, certificate count, and the desired and last salaries
        /// as numbers written in 만원.
        /// </summary>
        private void GetSummaryInfo(Applicant applicant)
        {
            SummaryInfo summary = new SummaryInfo();
            summary.age = summary.GetAgeValue(applicant.personalInfo.age);
            summary.career = summary.GetCareerValue(applicant.personalInfo.intCareer);
            summary.gender = summary.GetGenderValue(applicant.personalInfo.intGender);
            summary.license = summary.GetLicenseValue(applicant.personalInfo.licenseList.Count);
            int salary = 0;

            // A résumé without the hope-work table has no hopeSalary; it counts as not given.
            string hopestr = applicant.personalInfo.hopeSalary ?? "";
            // A desired salary mentioning 면접 (interview) is passed as 1; otherwise the lower bound
            // of a range is read, so '3,000~3,500만원' gives 3000, and text TryParse rejects gives
            // 0.
            if (hopestr.Contains("면접"))
            {
                salary = 1;
            }
            else
            {
                int.TryParse(hopestr.Split('~')[0].Replace("만원", "").Replace(",", "").Trim(), out salary);
            }

            summary.hopeSalary = summary.GetSalaryValue(salary);
            // A last salary of '4,200만원' gives 4200 and text that does not parse gives 0, while a
            // null lastSalary sets the score to 0 without calling GetSalaryValue.
            if (applicant.personalInfo.lastSalary != null)
            {
                int.TryParse(applicant.personalInfo.lastSalary.Replace("만원", "").Replace(",", "").Trim(), out salary);
                summary.lastSalary = summary.GetSalaryValue(salary);
            }
            else
            {
                summary.lastSalary = 0;
            }
            applicant.summaryInfo = summary;
        }

        /// <summary>
        /// Fills an applicant's detail sections by reopening the résumé in the shared browser;
        /// personal fields and the summary are not read again. When GetResumeHtmlDoc returns null,
        /// every helper returns at once and the applicant is returned as it was.
        /// </summary>
        public Applicant GetResume(Applicant applicant)
        {
            HtmlDocument doc = GetResumeHtmlDoc(applicant);
            GetSchoolInfo(doc, applicant);
            GetCareerInfo(doc, applicant);
            GetLicenseInfo(doc, applicant);
            GetActivityInfo(doc, applicant);
            GetPreferenceInfo(doc, applicant);
            GetHoldingtechInfo(doc, applicant);
            GetCoverLetterInfo(doc, applicant);
            return applicant;
        }

        /// <summary>
        /// A résumé without the 'base introduction' block leaves coverLetterInfo unset, so a later
        /// call can still fill it.
        /// </summary>
        private void GetCoverLetterInfo(HtmlDocument doc, Applicant applicant)
        {
            if (applicant.coverLetterInfo != null)
                return;

            if (doc == null)
                return;

            HtmlNode baseNode = null;
            HtmlNodeCollection subNodeCollection = null;
            baseNode = doc.DocumentNode.SelectSingleNode(".//div[@class='base introduction']");
            if (baseNode == null)
                return;

            subNodeCollection = baseNode.SelectNodes(".//li[@class='item']");
            CoverLetterInfo coverLetterInfo = new CoverLetterInfo();
            // Each item is appended, with a blank line between items.
            foreach (HtmlNode subNode in subNodeCollection)
            {
                coverLetterInfo.contents += (coverLetterInfo.contents == null ? "" : "\r\n\r\n") + subNode.InnerText.Trim();
            }
            applicant.coverLetterInfo = coverLetterInfo;
        }

        private void GetHoldingtechInfo(HtmlDocument doc, Applicant applicant)
        {
            if (applicant.hodingtechInfo != null)
                return;

            if (doc == null)
                return;

            HodingtechInfo holdingtechInfo = new HodingtechInfo();
        }

        /// <summary>
        /// Reads the job-preference table into title and content pairs; a résumé without the table
        /// leaves preferenceInfo unset.
        /// </summary>
        private void GetPreferenceInfo(HtmlDocument doc, Applicant applicant)
        {
            if (applicant.preferenceInfo != null)
                return;

            if (doc == null)
                return;

            HtmlNode baseNode = null;
            HtmlNode subNode = null;
            PreferenceInfo preferenceInfo = new PreferenceInfo();
            baseNode = doc.DocumentNode.SelectSingleNode(".//div[@class='base jobpreference']");
            if (baseNode == null)
                return;

            foreach (HtmlNode trNode in baseNode.SelectNodes(".//tbody/tr"))
            {
                HtmlNodeCollection tdNodes = trNode.SelectNodes(".//td");
                // index counts every cell, skipped ones included, so each kept cell is paired
                // with the header of its own column in the first table row.
                int index = 1;
                foreach (HtmlNode tdNode in tdNodes)
                {
                    if (!tdNode.InnerText.Contains("-"))
                    {
                        Preference preferInfo = new Preference();
                        preferInfo.content = tdNode.InnerText.Trim();
                        subNode = baseNode.SelectSingleNode(".//tbody/tr/th[" + index.ToString() + "]");
                        preferInfo.title = subNode.InnerText.Trim();
                        preferenceInfo.preferenceList.Add(preferInfo);
                    }
                    index++;
                }
            }
            applicant.preferenceInfo = preferenceInfo;
        }

        /// <summary>
        /// Each intern or activity item gives its term with spaces removed, the institution name,
        /// the kind from the second content-header div and the body text; all four divs must be
        /// present in each item.
        /// </summary>
        private void GetActivityInfo(HtmlDocument doc, Applicant applicant)
        {
            if (applicant.activityInfo != null)
                return;

            if (doc == null)
                return;

            HtmlNode baseNode = null;
            ActivityInfo activityInfo = new ActivityInfo();
            baseNode = doc.DocumentNode.SelectSingleNode(".//div[@class='base intern']");
            if (baseNode == null)
                return;
            foreach (HtmlNode aNode in baseNode.SelectNodes(".//div[@class='item']"))
            {
                Activity activity = new Activity();
                activity.date = aNode.SelectSingleNode(".//div[@class='term']").InnerText.Trim().Replace(" ", "");
                activity.institution = aNode.SelectSingleNode(".//div[@class='name']").InnerText.Trim();
                activity.kind = aNode.SelectSingleNode(".//div[@class='content-header']/div[2]").InnerText.Trim();
                activity.content = aNode.SelectSingleNode(".//div[@class='content-body']").InnerText.Trim();
                activityInfo.activityList.Add(activity);
            }
            applicant.activityInfo = activityInfo;
        }

        /// <summary>
        /// Collects three sections into one list in this order: certificates, awards, then language
        /// tests, each License tagged with its kind. A missing section sets licenseCount and
        /// lanScore to 0 and assigns the object early, and the last line stores that same object in
        /// every case.
        /// </summary>
        private void GetLicenseInfo(HtmlDocument doc, Applicant applicant)
        {
            if (applicant.licenseInfo != null)
                return;

            if (doc == null)
                return;

            HtmlNode baseNode = null;
            LicenseInfo licenseInfo = new LicenseInfo();
            for (int i = 0; i < 3; i++)
            {
                switch (i)
                {
                    case 0:
                        baseNode = doc.DocumentNode.SelectSingleNode(".//div[@class='base certificate']");
                        if (baseNode == null)
                        {
                            licenseInfo.licenseCount = 0;
                            licenseInfo.lanScore = 0;
                            applicant.licenseInfo = licenseInfo;
                        }
                        else
                        {
                            foreach (HtmlNode aNode in baseNode.SelectNodes(".//div[@class='item pdf-page-break']"))
                            {
                                License license = new License();
                                license.date = aNode.SelectSingleNode(".//div[@class='date']").InnerText.Trim();
                                license.kind = "자격증/면허증";
                                license.host = aNode.SelectSingleNode(".//div[@class='agency']").InnerText.Trim();
                                string str = aNode.SelectSingleNode(".//div[@class='name']").InnerText.Trim();
                                // A name containing 급 (grade) is cut one character before it, so
                                // 'ABC 2급' gives name 'ABC ' (trimmed later only for language
                                // tests) and result '2급'; only the single character before 급 goes
                                // into the result.
                                if (str.Contains("급"))
                                {
                                    var gradeIndex = str.IndexOf("급") - 1;
                                    var grade = str.Substring(gradeIndex);
                                    var name = str.Substring(0, gradeIndex);
                                    license.name = name;
                                    license.result = grade;
                                }
                                else
                                    license.name = aNode.SelectSingleNode(".//div[@class='name']").InnerText.Trim();
                                licenseInfo.licenseList.Add(license);
                            }
                        }
                        break;
                    case 1:
                        baseNode = doc.DocumentNode.SelectSingleNode(".//div[@class='base awards']");
                        if (baseNode == null)
                        {
                            licenseInfo.licenseCount = 0;
                            licenseInfo.lanScore = 0;
                            applicant.licenseInfo = licenseInfo;
                        }
                        else
                        {
                            foreach (HtmlNode aNode in baseNode.SelectNodes(".//div[@class='item']"))
                            {
                                License license = new License();
                                license.date = aNode.SelectSingleNode(".//div[@class='date']").InnerText.Trim();
                                license.kind = "수상내역/공모전";
                                license.name = aNode.SelectSingleNode(".//div[@class='name']").InnerText.Trim();
                                license.host = aNode.SelectSingleNode(".//div[@class='agency']").InnerText.Trim();
                                // Awards have no result, so '-' is stored in its place.
                                license.result = "-";
                                licenseInfo.licenseList.Add(license);
                            }
                        }
                        break;
                    case 2:
                        baseNode = doc.DocumentNode.SelectSingleNode(".//div[@class='base language']");
                        if (baseNode == null)
                        {
                            licenseInfo.licenseCount = 0;
                            licenseInfo.lanScore = 0;
                            applicant.licenseInfo = licenseInfo;
                        }
                        else
                            foreach (HtmlNode aNode in baseNode.SelectNodes(".//div[@class='item pdf-page-break']"))
                            {
                                HtmlNodeCollection tmpNodes = aNode.SelectNodes(".//div[@class='content-header']");

                                if (tmpNodes != null)
                                {
                                    foreach (HtmlNode tNode in tmpNodes)
                                    {
                                        License license = new License();
                                        // The test's language comes from the item itself, while
                                        // the category and pass date come from each content-header
                                        // inside it.
                                        license.host = aNode.SelectSingleNode(".//div[@class='language']").InnerText.Trim();
                                        var str = tNode.SelectSingleNode(".//div[@class='category']").InnerText.Trim();
                                        var gradeIndex = 0;
                                        var grade = "";
                                        var name = "";
                                        // A category with neither 급 nor 점 (points) gives an empty
                                        // name and result.
                                        if (str.Contains("급") || str.Contains("점"))
                                        {
                                            if (str.Contains("급"))
                                            {
                                                // Same cut as for certificates, with line breaks
                                                // also removed from the name.
                                                gradeIndex = str.IndexOf("급") - 1;
                                                grade = str.Substring(gradeIndex);
                                                name = str.Substring(0, gradeIndex).Replace("\r\n", "");                                               
                                            }
                                            else if (str.Contains("점"))
                                            {
                                                // Score-type results are written on two lines: the
                                                // test name on the first and the score on the
                                                // second, split by a line feed (the page source
                                                // holds no carriage return).
                                                var tmp = str.Split("\n");
                                                name = tmp[0];
                                                grade = tmp[1];
                                            }
                                        }
                                        license.name = name.Trim();
                                        license.result = grade.Trim();
                                        // The pass date is read with every space removed.
                                        license.date = tNode.SelectSingleNode(".//div[@class='passdate']/span").InnerText.Replace(" ", "").Trim();
                                        license.kind = "어학시험";
                                        licenseInfo.licenseList.Add(license);
                                    }
                                }
                            }
                        break;
                }
            }
            applicant.licenseInfo = licenseInfo;
        }

        /// <summary>
        /// Builds one Career per item of the career list; totalmonths comes from
        /// personalInfo.intCareer, so personalInfo must be set first. A résumé without the career
        /// block leaves careerInfo unset.
        /// </summary>
        private void GetCareerInfo(HtmlDocument doc, Applicant applicant)
        {
            if (applicant.careerInfo != null) return;
            if (doc == null) return;

            HtmlNode baseNode = null, subNode = null;
            CareerInfo careerInfo = new CareerInfo();
            careerInfo.totalmonths = applicant.personalInfo.intCareer;
            baseNode = doc.DocumentNode.SelectSingleNode(".//div[@class='base career']");
            if (baseNode == null) return;

            HtmlNodeCollection divNodes = baseNode.SelectNodes(".//div[@class='list list-career']/div[@class='item']");

            Career career = null;
            foreach (var divNode in divNodes)
            {
                career = new Career();
                subNode = divNode.SelectSingleNode(".//div[@class='term']");
                // The term is decoded from entities and '. ' is collapsed to '.', making its parts
                // contiguous.
                career.date = HttpUtility.HtmlDecode(subNode.InnerText).Trim().Replace(". ", ".");

                subNode = divNode.SelectSingleNode(".//div[@class='term-calculator']");
                // The computed length of the job is appended in parentheses only when its div has
                // text; that div must exist in every item.
                if (subNode.InnerText != string.Empty)
                    career.date += HttpUtility.HtmlDecode("(" + subNode.InnerText.Trim() + ")");

                career.company = HttpUtility.HtmlDecode(divNode.SelectSingleNode(".//div[@class='name']").InnerText).Trim();

                subNode = divNode.SelectSingleNode(".//div[@class='position']");
                if (subNode != null)
                {
                    // The &amp; replace after HtmlDecode catches text that was encoded twice.
                    career.department = HttpUtility.HtmlDecode(subNode.InnerText).Trim().Replace("&amp;", "&");
                }

                // Detail items labelled 연봉 (salary) and 주요직무 (main duties) fill salary and detail
                // with the label removed; others are ignored.
                if (divNode.SelectNodes(".//div[@class='item']") != null)
                    foreach (var detailNode in divNode.SelectNodes(".//div[@class='item']"))
                    {
                        var tmpStr = detailNode.InnerText;
                        if (tmpStr.Contains("연봉"))
                        {
                            career.salary= HttpUtility.HtmlDecode(tmpStr.Replace("연봉", "")).Trim();
                        }
                        else if (tmpStr.Contains("주요직무"))
                        {
                            career.detail= HttpUtility.HtmlDecode(tmpStr.Replace("주요직무", "")).Trim();
                        }
                    }

                careerInfo.careerList.Add(career);
            }

            applicant.careerInfo = careerInfo;
        }

        /// <summary>
        /// Starts from the summary values in personalInfo (school name, status, major and grades)
        /// when it is set, then adds one School per education item.
        /// </summary>
        public void GetSchoolInfo(HtmlDocument doc, Applicant applicant)
        {
            if (applicant.schoolInfo != null) return;
            if (doc == null) return;

            HtmlNode baseNode = null;
            SchoolInfo schoolInfo = new SchoolInfo();
            if (applicant.personalInfo != null)
            {
                schoolInfo.name = applicant.personalInfo.schoolName;
                schoolInfo.status = applicant.personalInfo.schoolGb;
                schoolInfo.major = applicant.personalInfo.schoolMajor;
                schoolInfo.grade = applicant.personalInfo.score;
                schoolInfo.totalScore = applicant.personalInfo.totalScore;
            }
            // The item XPath starts with '//', so education items are found anywhere in the
            // document; baseNode only decides whether the section exists.
            baseNode = doc.DocumentNode.SelectSingleNode("//div[contains(@class, 'base education')]");
            if (baseNode == null) return;

            foreach (HtmlNode nodes in baseNode.SelectNodes("//div[@class='list list-education']/div[@class='item']"))
            {
                School school = new School();
                var tmpDate = nodes.SelectSingleNode(".//div[@class='term']").InnerText;
                // &nbsp;&nbsp; is shown as two spaces in schooldate, while the split below works
                // on the unconverted text.
                school.schooldate = tmpDate.Replace("&nbsp;&nbsp;", "  ");
                // The term is split on '~': 'start ~ end' fills both dates, and a term without '~'
                // fills only the admission date.
                var tmpArray = tmpDate.Split("~");
                if (tmpArray.Length == 2)
                {
                    school.admissionDate = tmpArray[0].Trim();
                    school.graduationDate = tmpArray[1].Trim();
                }else
                {
                    school.admissionDate = tmpArray[0].Trim();
                }

                school.status = nodes.SelectSingleNode(".//div[@class='state']").InnerText.Trim();
                school.name = nodes.SelectSingleNode(".//div[@class='name']").InnerText.Trim();
                school.major = nodes.SelectSingleNode(".//div[@class='line']").InnerText.Trim();
                // The grade value is optional and stays unset when missing.
                if (nodes.SelectSingleNode(".//div[@class='value']") != null)
                    school.grade = nodes.SelectSingleNode(".//div[@class='value']").InnerText.Trim();

                schoolInfo.schoolList.Add(school);
            }

            applicant.schoolInfo = schoolInfo;
        }

        /// <summary>
        /// Returns the InnerText of the first node the XPath selects from baseNode, or null when
        /// none matches; baseNode must not be null, and an XPath starting with '//' searches the
        /// whole document rather than only under baseNode.
        /// </summary>
        public string findNode(HtmlNode baseNode, string xpath)
        {
            if(baseNode.SelectSingleNode(xpath) != null)
                return baseNode.SelectSingleNode(xpath).InnerText;
            return null;
        }
    }
}
