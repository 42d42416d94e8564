// Stand-in for the DevExpress v21.2 WPF viewers (DevExpress.Xpf.PdfViewer, Xpf.Printing,
// Xpf.Charts), which no registry serves. They are renderers, so the stand-ins only take the
// document or data: the PDF viewer names its file, the report preview lists the report's texts, and the pie chart lists argument: value pairs.
using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using System.Windows.Media;
using DevExpress.XtraReports.UI;

namespace DevExpress.Xpf.PdfViewer
{
    public class PdfViewerControl : ContentControl
    {
        object source;

        /// A file path or Uri; null clears the viewer.
        public object DocumentSource
        {
            get => source;
            set
            {
                source = value;
                // Only the file name is shown, with the full path or URI as tooltip, and the file
                // is never opened or read, whereas the DevExpress viewer loads the document and
                // renders its pages.
                Content = Location == null ? null : new TextBlock
                {
                    Text = Path.GetFileName(Location.TrimEnd('/')), TextWrapping = TextWrapping.Wrap,
                    HorizontalAlignment = HorizontalAlignment.Center, VerticalAlignment = VerticalAlignment.Center, ToolTip = Location,
                };
            }
        }

        string Location => source is Uri uri ? (uri.IsFile ? uri.LocalPath : uri.AbsoluteUri) : source?.ToString();

        public void OpenDocument(string filePath) => DocumentSource = filePath;
    }
}

namespace DevExpress.Xpf.Printing
{
    /// Lists the texts of an XtraReport line by line, the cells of a table row side by side.
    public class DocumentPreviewControl : ContentControl
    {
        readonly StackPanel page = new StackPanel { Margin = new Thickness(20) };
        object document;
        double zoom = 1;

        public DocumentPreviewControl()
        {
            Content = new ScrollViewer { Content = new Border { Background = Brushes.White, Child = page }, Background = Brushes.LightGray };
        }

        public object DocumentSource
        {
            get => document;
            set
            {
                document = value;
                page.Children.Clear();
                if (!(value is XtraReport report)) return;
                // BuildLines is read once, when the source is set, and laid out as plain text
                // rows, whereas DevExpress builds the report's printed pages and shows those.
                foreach (ReportLine line in report.BuildLines())
                {
                    if (line.Texts == null) { page.Children.Add(new Separator()); continue; }
                    var row = new System.Windows.Controls.Grid { Margin = new Thickness(0, 1, 0, 1) };
                    for (int i = 0; i < line.Texts.Length; i++)
                    {
                        row.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(line.Weights[i], GridUnitType.Star) });
                        var text = new TextBlock { Text = line.Texts[i], TextWrapping = TextWrapping.Wrap, Margin = new Thickness(2, 0, 2, 0) };
                        System.Windows.Controls.Grid.SetColumn(text, i);
                        row.Children.Add(text);
                    }
                    page.Children.Add(row);
                }
            }
        }

        public double ZoomFactor
        {
            get => zoom;
            set { zoom = value; page.LayoutTransform = new ScaleTransform(value, value); }
        }
    }
}

namespace DevExpress.Xpf.Charts
{
    [ContentProperty("Diagram")]
    public class ChartControl : ContentControl
    {
        public SimpleDiagram2D Diagram { get => Content as SimpleDiagram2D; set => Content = value; }
    }

    [ContentProperty("Series")]
    public class SimpleDiagram2D : StackPanel
    {
        public UIElementCollection Series => Children;
    }

    public class PieSeries2D : ItemsControl
    {
        public static readonly DependencyProperty DataSourceProperty = DependencyProperty.Register(
            nameof(DataSource), typeof(object), typeof(PieSeries2D), new PropertyMetadata(null, (d, e) => ((PieSeries2D)d).Refresh()));

        public object DataSource { get => GetValue(DataSourceProperty); set => SetValue(DataSourceProperty, value); }
        public string ArgumentDataMember { get; set; }
        public string ValueDataMember { get; set; }

        protected override void OnInitialized(EventArgs e)
        {
            base.OnInitialized(e);
            Refresh();
        }

        void Refresh() => ItemsSource = (DataSource as IEnumerable)?.Cast<object>()
            .Select(p => Fields.Get(p, ArgumentDataMember) + ": " + Fields.Get(p, ValueDataMember)).ToList();
    }
}
