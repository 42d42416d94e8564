using System.Windows;
using System.Windows.Controls;

namespace ValreVio
{
    /// <summary>
    /// MainWindow.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// This is a plain empty window with no behaviour of its own.
        /// </summary>
        public MainWindow()
        {
            InitializeComponent();
        }
    }
}
