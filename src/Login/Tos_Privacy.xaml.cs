/*
 * A window that shows a PDF document loaded from a fixed URL in its viewer control, with rendering
 * switched to software before the XAML components are built.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace ValreVio.Login
{
    /// <summary>
    /// Tos_Privacy.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class Tos_Privacy :Window
    {
        public Tos_Privacy()
        {
            // ProcessRenderMode is static, so this switches WPF to software rendering for every
            // window in the process, not only this one.
            RenderOptions.ProcessRenderMode = System.Windows.Interop.RenderMode.SoftwareOnly;
            InitializeComponent();

            // The "#toolbar=0" fragment is a PDF open parameter that PDF viewers commonly read as
            // a request to hide their toolbar.
            string url = "https://terms.example/data/admin/Terms_of_service.pdf#toolbar=0";

            this.pdfViewer.DocumentSource = new System.Uri(url);
        }

        private void MenuItem_Click(object sender, RoutedEventArgs e)
        {
        }

        private void mnuOpen_Click(object sender, RoutedEventArgs e)
        {
        }


    }
}
