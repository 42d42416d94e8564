// Stand-in for the DevExpress v21.2 WPF suite (not served by any registry): maps the DevExpress
// XAML namespaces the program's XAML uses to the stand-in's CLR namespaces, declares the few
// DevExpress namespaces the program imports without using anything from them, and holds the
// reflection helper the grid, tree, chart and report stand-ins share.
using System.Reflection;
using System.Windows.Markup;

[assembly: XmlnsDefinition("http://schemas.devexpress.com/winfx/2008/xaml/core", "DevExpress.Xpf.Core")]
[assembly: XmlnsDefinition("http://schemas.devexpress.com/winfx/2008/xaml/accordion", "DevExpress.Xpf.Accordion")]
[assembly: XmlnsDefinition("http://schemas.devexpress.com/winfx/2008/xaml/bars", "DevExpress.Xpf.Bars")]
[assembly: XmlnsDefinition("http://schemas.devexpress.com/winfx/2008/xaml/charts", "DevExpress.Xpf.Charts")]
[assembly: XmlnsDefinition("http://schemas.devexpress.com/winfx/2008/xaml/docking", "DevExpress.Xpf.Docking")]
[assembly: XmlnsDefinition("http://schemas.devexpress.com/winfx/2008/xaml/editors", "DevExpress.Xpf.Editors")]
[assembly: XmlnsDefinition("http://schemas.devexpress.com/winfx/2008/xaml/grid", "DevExpress.Xpf.Grid")]
[assembly: XmlnsDefinition("http://schemas.devexpress.com/winfx/2008/xaml/layoutcontrol", "DevExpress.Xpf.LayoutControl")]
[assembly: XmlnsDefinition("http://schemas.devexpress.com/winfx/2008/xaml/printing", "DevExpress.Xpf.Printing")]
[assembly: XmlnsDefinition("http://schemas.devexpress.com/winfx/2008/xaml/pdf", "DevExpress.Xpf.PdfViewer")]
[assembly: XmlnsDefinition("http://schemas.devexpress.com/winfx/2008/xaml/ribbon", "DevExpress.Xpf.Ribbon")]
[assembly: XmlnsDefinition("http://schemas.devexpress.com/winfx/2008/xaml/windowsui", "DevExpress.Xpf.WindowsUI")]

// Namespaces that files import (`using`) but take nothing from; each needs one type to exist.
namespace DevExpress.Mvvm.Native { internal static class NamespaceMarker { } }
namespace DevExpress.Office.Utils { internal static class NamespaceMarker { } }
namespace DevExpress.Pdf { internal static class NamespaceMarker { } }
namespace DevExpress.Pdf.Native.BouncyCastle.Asn1.Ocsp { internal static class NamespaceMarker { } }
namespace DevExpress.Xpf.Core.Native { internal static class NamespaceMarker { } }
namespace DevExpress.Xpf.DocumentViewer { internal static class NamespaceMarker { } }
namespace DevExpress.Xpf.Editors.Validation { internal static class NamespaceMarker { } }
namespace DevExpress.Xpf.Printing.PreviewControl { internal static class NamespaceMarker { } }
namespace DevExpress.XtraPrinting.Native { internal static class NamespaceMarker { } }

namespace DevExpress
{
    /// Reads a public property or field, or a dotted path of them ("schoolInfo.schoolList").
    internal static class Fields
    {
        internal static object Get(object obj, string path)
        {
            if (string.IsNullOrEmpty(path)) return obj;
            foreach (string name in path.Split('.'))
            {
                if (obj == null) return null;
                PropertyInfo p = obj.GetType().GetProperty(name, BindingFlags.Public | BindingFlags.Instance);
                FieldInfo f = p == null ? obj.GetType().GetField(name, BindingFlags.Public | BindingFlags.Instance) : null;
                obj = p != null ? p.GetValue(obj) : f?.GetValue(obj);
            }
            return obj;
        }
    }
}
