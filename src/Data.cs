/*
 * Static values shared by the whole process: connection settings filled in by App at startup, the
 * user ID, level and company ID set by a successful login, and a shared Chrome driver.
 */
namespace ValreVio
{
    public class Data
    {
        public static string Conn { get; set; }

        public static string ConnNewApp { get; set; }

        public static string ServiceUrl { get; set; }

        public static string UserID { get; set; }

        public static int UserLevel { get; set; }

        public static string CompanyID { get; set; }        

        public static OpenQA.Selenium.Chrome.ChromeDriver JobKoreaDriver { get; set; }
    }
}
