// The program's WPF-free files, compiled here by link, still name a few WPF and DevExpress
// types on paths no test takes (error dialogs, the login window opened after a logout).
// WPF does not exist for net10.0 on Linux, so this file declares only those names so that
// the files compile; every member throws. No test passes through it.
using System;

namespace System.Windows
{
    public class Window { }

    public enum MessageBoxButton { OK, OKCancel, YesNoCancel, YesNo }

    public enum MessageBoxResult { None, OK, Cancel, Yes, No }

    public static class MessageBox
    {
        public static MessageBoxResult Show(string text, string caption, MessageBoxButton button) => throw new NotSupportedException("WPF");
    }
}

namespace DevExpress.Xpf.Core
{
    public static class ThemedMessageBox
    {
        public static System.Windows.MessageBoxResult Show(System.Windows.Window owner, string title, string text) => throw new NotSupportedException("WPF");

        public static System.Windows.MessageBoxResult Show(string text) => throw new NotSupportedException("WPF");
    }
}

namespace ValreVio
{
    public class Account
    {
        public Account(bool isAutoLogin) => throw new NotSupportedException("WPF");

        public void Show() => throw new NotSupportedException("WPF");
    }
}

// Names the job-site scrapers, Job_Elite and the Recruit model (Applicant/*.cs) mention; their
// usings name the namespaces, Recruit keeps a row colour, ThemedMessageBox.Show(text) is Job_JobKorea's notice
// when the site asks for verification again, and IniFile builds its path from StartupPath.
namespace System.Windows.Controls { }
namespace System.Windows.Documents { }
namespace System.Windows.Media
{
    public class SolidColorBrush { }
}
namespace System.Windows.Forms
{
    public static class Application
    {
        public static string StartupPath => throw new NotSupportedException("WinForms");
    }
}
namespace DevExpress.Xpf.Grid { }
namespace DevExpress.Pdf.Native.BouncyCastle.Asn1.Ocsp { }
namespace DevExpress.Office.Utils { }
namespace Microsoft.Web.WebView2.Wpf { }
