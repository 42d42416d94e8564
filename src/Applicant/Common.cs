/*
 * Small app helpers: reading and writing appSettings in the executable's config file, replacing
 * path-unsafe characters in file names, and process-wide cookie containers for site logins.
 */
using System.Configuration;


namespace ValreVio.Applicant
{
    class Common
    {
        /// <summary>
        /// The key must already exist in appSettings; RefreshSection makes later reads see the
        /// saved value instead of the cached one.
        /// </summary>
        public void UpdateConfigKey(string strKey, string newValue) {
            Configuration config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            config.AppSettings.Settings[strKey].Value = newValue;
            config.Save(ConfigurationSaveMode.Modified);
            ConfigurationManager.RefreshSection("appSettings");
        }

        /// <summary>
        /// A missing key returns an empty string rather than null.
        /// </summary>
        public string GetAppConfigValue(string key) {
            if (ConfigurationManager.AppSettings[key] == null)
                return "";

            return ConfigurationManager.AppSettings[key].ToString();
        }

        /// <summary>
        /// Each of \ / : * &lt; &gt; | becomes '-', so "a/b:c" gives "a-b-c".
        /// </summary>
        public string CheckFileName(string fileName) {
            fileName = fileName.Replace(@"\", "-");
            fileName = fileName.Replace("/", "-");
            fileName = fileName.Replace(":", "-");
            fileName = fileName.Replace("*", "-");
            fileName = fileName.Replace("<", "-");
            fileName = fileName.Replace(">", "-");
            fileName = fileName.Replace("|", "-");

            return fileName;
        }




    }



    public static class Cookie
    {
        /// <summary>
        /// Static, so one container per site is shared by the whole process; each is null until
        /// assigned.
        /// </summary>
        public static System.Net.CookieContainer SaraminCookie { get; set; }//사람인 로그인용
        public static System.Net.CookieContainer JobKoreaCookie { get; set; }//잡코리아 로그인용
        public static System.Net.CookieContainer IncruitCookie { get; set; }//인크루트 로그인용
    }



}
