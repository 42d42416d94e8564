/*
 * Copies the Conn, ConnNewApp and ServiceUrl configuration values into the static Data class when
 * the application starts, and calls Util.SetLogout when the application exits.
 */
using System.Windows;

namespace ValreVio
{
    /// <summary>
    /// App.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class App : Application
    {
        private void Application_Startup(object sender, StartupEventArgs e)
        {
            Applicant.Common common = new Applicant.Common();
            Data.Conn = common.GetAppConfigValue("Conn");
            Data.ConnNewApp = common.GetAppConfigValue("ConnNewApp");
            Data.ServiceUrl = common.GetAppConfigValue("ServiceUrl");
        }

        private void Application_Exit(object sender, ExitEventArgs e)
        {
            Util util = new Util();
            util.SetLogout();
        }
    }
}
