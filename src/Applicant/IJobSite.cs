/*
 * Declares what a job-site adapter provides: site and download-path queries, login methods that
 * return a ChromeDriver, and crawl methods that use that driver to list postings and read resume
 * data into a DataTable.
 */
using System.Collections.Generic;
using System.Data;
using System.Net.Http;
using HtmlAgilityPack;
using Newtonsoft.Json;
using OpenQA.Selenium;
using OpenQA.Selenium.Chrome;
using OpenQA.Selenium.Support.UI;
using OpenQA.Selenium.Interactions;
using System.Net.NetworkInformation;

namespace ValreVio.Applicant
{
    interface IJobSite
    {
        string GetDownloadPath();
        bool SetResumeInfo();
        bool IsSiteLogin();
        string GetSiteName();
        string GetJobKind();

        #region [로그인]
        /// <summary>
        /// A status is returned through the ref int alongside the driver, and this interface gives
        /// its values no meaning.
        /// </summary>
        ChromeDriver Login(ref int result);
        ChromeDriver LoginSite(ChromeDriver driver, ref int result);
        #endregion

        #region [크롤링]
        /// <summary>
        /// Postings come back as string pairs, with a status again set in the ref int.
        /// </summary>
        Dictionary<string, string> GetJobPostingList(ChromeDriver driver, string kind, ref int result);
        DataTable GetResumeData(ChromeDriver driver, string kind, string title, string recruitUrl, string downPath);
        #endregion
    }
}
