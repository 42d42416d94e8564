// Stand-in for the MaterialDesignThemes PackIcon control (the MaterialDesignThemes package is not
// served by any registry): shows a symbol-font glyph for its Kind and, being a plain WPF element,
// raises the mouse events the program handles.
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Markup;
using System.Windows.Media;

[assembly: XmlnsDefinition("http://materialdesigninxaml.net/winfx/xaml/themes", "MaterialDesignThemes.Wpf")]

namespace MaterialDesignThemes.Wpf
{
    public enum PackIconKind { Refresh, Magnify, Plus }

    public class PackIcon : TextBlock
    {
        PackIconKind kind;

        public PackIcon()
        {
            FontFamily = new FontFamily("Segoe UI Symbol");
            FontSize = 16;
            Margin = new Thickness(4, 0, 4, 0);
            VerticalAlignment = VerticalAlignment.Center;
            Background = Brushes.Transparent;
            Cursor = Cursors.Hand;
            Kind = PackIconKind.Refresh;
        }

        public PackIconKind Kind
        {
            get => kind;
            set
            {
                kind = value;
                Text = value == PackIconKind.Refresh ? "\u21BB" : value == PackIconKind.Magnify ? "\U0001F50D" : "+";
            }
        }
    }
}
