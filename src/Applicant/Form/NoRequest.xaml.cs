using System.Windows;
using System.Windows.Controls;

namespace ValreVio.Applicant.Form
{
    /// <summary>
    /// NoRequest.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class NoRequest : UserControl
    {
        /// <summary>
        /// Static message shown when a request is opened with no applicant selected.
        /// </summary>
        public NoRequest()
        {
            InitializeComponent();
        }
    }
}
