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
            Data.Conn = common.GetAppConigValue("Conn");
            Data.ConnNewApp = common.GetAppConigValue("ConnNewApp");
            Data.ServiceUrl = common.GetAppConigValue("ServiceUrl");
        }

        private void Application_Exit(object sender, ExitEventArgs e)
        {
            Util util = new Util();
            util.SetLogout();
        }
    }
}
