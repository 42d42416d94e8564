/*
 * Code-behind for a user control that only loads its XAML layout and holds no state or logic of
 * its own.
 */
using DevExpress.Xpf.Charts;
using DevExpress.Xpf.Core;
using DevExpress.Xpf.Grid;
using System.Windows;
using System.Windows.Controls;

namespace ValreVio.Applicant.Form
{
    /// <summary>
    /// BestApplicant.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class BestApplicant : UserControl
    {
        public BestApplicant()
        {
            InitializeComponent();
        }
       
    }
}
