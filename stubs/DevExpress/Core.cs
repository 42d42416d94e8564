// Stand-in for DevExpress v21.2 WPF core parts (DevExpress.Xpf.Core, Xpf.WindowsUI, Data, Mvvm,
// Mvvm.UI), which no registry serves: themed window, button, tab control, wait indicator,
// message boxes, dialog window, navigation frame, notifications and two helpers, all built on
// plain WPF.
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Media3D;
using System.Windows.Threading;

namespace DevExpress.Xpf.Core
{
    /// <summary>
    /// This stub is an empty subclass of Window, so no theme and no DevExpress title bar are
    /// applied, unlike DevExpress ThemedWindow, which draws its own themed window chrome.
    /// </summary>
    public class ThemedWindow : Window { }

    public class SimpleButton : Button { }

    public enum WindowTitleAlignment { Left }

    public class TabControlSelectionChangingEventArgs : EventArgs { }

    public delegate void TabControlSelectionChangingEventHandler(object sender, TabControlSelectionChangingEventArgs e);

    /// TabControl that raises SelectionChanging when its selection changes.
    public class DXTabControl : TabControl
    {
        public event TabControlSelectionChangingEventHandler SelectionChanging;

        protected override void OnSelectionChanged(SelectionChangedEventArgs e)
        {
            // This stub raises SelectionChanging only after the selection has already changed, and
            // its arguments carry no indexes and no Cancel; DevExpress DXTabControl raises it
            // before the change and lets a handler cancel it.
            if (e.OriginalSource == this) SelectionChanging?.Invoke(this, new TabControlSelectionChangingEventArgs());
            base.OnSelectionChanged(e);
        }
    }

    /// A boxed label shown while DeferedVisibility is true.
    public class WaitIndicator : Label
    {
        public static readonly DependencyProperty DeferedVisibilityProperty = DependencyProperty.Register(
            nameof(DeferedVisibility), typeof(bool), typeof(WaitIndicator),
            new PropertyMetadata(false, (d, e) => ((UIElement)d).Visibility = (bool)e.NewValue ? Visibility.Visible : Visibility.Collapsed));

        public WaitIndicator()
        {
            Visibility = Visibility.Collapsed;
            HorizontalAlignment = HorizontalAlignment.Center;
            VerticalAlignment = VerticalAlignment.Center;
            Background = Brushes.White;
            BorderBrush = Brushes.Gray;
            BorderThickness = new Thickness(1);
            Padding = new Thickness(20);
        }

        public bool DeferedVisibility
        {
            get => (bool)GetValue(DeferedVisibilityProperty);
            set => SetValue(DeferedVisibilityProperty, value);
        }
    }

    /// Shows System.Windows.MessageBox and returns the user's answer.
    public static class ThemedMessageBox
    {
        public static MessageBoxResult Show(string text) => MessageBox.Show(text);

        public static MessageBoxResult Show(string title, string text) => MessageBox.Show(text, title);

        public static MessageBoxResult Show(string title, string text, MessageBoxButton messageBoxButtons) =>
            MessageBox.Show(text, title, messageBoxButtons);

        public static MessageBoxResult Show(string title, string text, MessageBoxButton messageBoxButtons, MessageBoxImage image) =>
            MessageBox.Show(text, title, messageBoxButtons, image);

        public static MessageBoxResult Show(string title, string text, MessageBoxButton messageBoxButtons,
            MessageBoxResult? defaultButton = null, MessageBoxImage icon = MessageBoxImage.None) =>
            MessageBox.Show(text, title, messageBoxButtons, icon, defaultButton ?? MessageBoxResult.None);

        // showActivated, messageBoxStartupLocation, titleAlignment and windowStyle style the DevExpress
        // dialog; the system message box has no such settings.
        public static MessageBoxResult Show(Window owner, string title, string text,
            MessageBoxButton messageBoxButtons = MessageBoxButton.OK, MessageBoxResult? defaultButton = null,
            MessageBoxImage icon = MessageBoxImage.None, bool showActivated = true, MessageBoxOptions options = MessageBoxOptions.None,
            WindowStartupLocation messageBoxStartupLocation = WindowStartupLocation.CenterOwner,
            WindowTitleAlignment titleAlignment = WindowTitleAlignment.Left, Style windowStyle = null)
        {
            MessageBoxResult def = defaultButton ?? MessageBoxResult.None;
            return owner == null
                ? MessageBox.Show(text, title, messageBoxButtons, icon, def, options)
                : MessageBox.Show(owner, text, title, messageBoxButtons, icon, def, options);
        }
    }
}

namespace DevExpress.Xpf.WindowsUI
{
    public class NavigationFrame : ContentControl
    {
        /// <summary>
        /// This stub only swaps Content, so it keeps no navigation journal and plays no transition,
        /// whereas DevExpress NavigationFrame records a journal for going back and animates between
        /// views.
        /// </summary>
        public void Navigate(object source) => Content = source;
    }

    public class WinUIDialogWindow : Window
    {
        /// Shows the window modally, sized to its content, and returns the dialog result.
        public bool? ShowDialogWindow()
        {
            SizeToContent = SizeToContent.WidthAndHeight;
            Window main = Application.Current?.MainWindow;
            if (main != null && main != this && main.IsVisible) Owner = main;
            WindowStartupLocation = Owner != null ? WindowStartupLocation.CenterOwner : WindowStartupLocation.CenterScreen;
            return ShowDialog();
        }
    }

    public static class WinUIMessageBox
    {
        /// <summary>
        /// In this stub these show the plain system message box rather than the DevExpress Windows
        /// UI-style message, and they return its result unchanged.
        /// </summary>
        public static MessageBoxResult Show(string messageBoxText) => MessageBox.Show(messageBoxText);

        public static MessageBoxResult Show(string messageBoxText, string caption) => MessageBox.Show(messageBoxText, caption);

        public static MessageBoxResult Show(string messageBoxText, string caption, MessageBoxButton button) =>
            MessageBox.Show(messageBoxText, caption, button);
    }
}

namespace DevExpress.Data
{
    public static class ShellHelper
    {
        /// The stand-in's notifications are plain windows and need no shortcut: no shortcut is made.
        public static bool TryCreateShortcut(string applicationId, string name, string iconPath = null) => false;
    }
}

namespace DevExpress.Mvvm
{
    /// Base of the program's view models; the program uses none of its members.
    public abstract class ViewModelBase { }
}

namespace DevExpress.Mvvm.UI
{
    public static class LayoutTreeHelper
    {
        /// The element itself, then its visual (or, for content elements, logical) parents up to stopNode.
        public static IEnumerable<DependencyObject> GetVisualParents(DependencyObject child, DependencyObject stopNode = null)
        {
            for (DependencyObject node = child; node != null && node != stopNode;
                 node = node is Visual || node is Visual3D ? VisualTreeHelper.GetParent(node) : LogicalTreeHelper.GetParent(node))
                yield return node;
        }
    }

    public enum NotificationPosition { TopRight, BottomRight }

    public enum NotificationResult { Activated, TimedOut }

    public interface INotification
    {
        Task<NotificationResult> ShowAsync();
    }

    /// Custom notifications as small topmost windows in a screen corner. Windows toasts are not
    /// used, so UseWin8NotificationsIfAvailable, CreateApplicationShortcut, ApplicationId and
    /// ApplicationName are only kept.
    public class NotificationService
    {
        static readonly List<Window> open = new List<Window>();

        public string ApplicationId { get; set; }
        public string ApplicationName { get; set; }
        public bool UseWin8NotificationsIfAvailable { get; set; }
        public bool CreateApplicationShortcut { get; set; }
        public DataTemplate CustomNotificationTemplate { get; set; }
        public TimeSpan CustomNotificationDuration { get; set; } = TimeSpan.FromSeconds(6);
        public NotificationPosition CustomNotificationPosition { get; set; } = NotificationPosition.TopRight;
        public int CustomNotificationVisibleMaxCount { get; set; } = 3;

        public INotification CreateCustomNotification(object viewModel) => new CustomNotification(this, viewModel);

        sealed class CustomNotification : INotification
        {
            readonly NotificationService service;
            readonly object viewModel;

            public CustomNotification(NotificationService service, object viewModel)
            {
                this.service = service;
                this.viewModel = viewModel;
            }

            /// Shows the view model through the template; completes with Activated when clicked,
            /// TimedOut when the duration has passed or the window was closed.
            public Task<NotificationResult> ShowAsync()
            {
                var done = new TaskCompletionSource<NotificationResult>();
                var window = new Window
                {
                    WindowStyle = WindowStyle.None, ResizeMode = ResizeMode.NoResize, ShowInTaskbar = false,
                    Topmost = true, ShowActivated = false, SizeToContent = SizeToContent.WidthAndHeight,
                    Content = viewModel, ContentTemplate = service.CustomNotificationTemplate,
                };
                var timer = new DispatcherTimer { Interval = service.CustomNotificationDuration };
                timer.Tick += (s, e) => window.Close();
                window.MouseLeftButtonUp += (s, e) => { done.TrySetResult(NotificationResult.Activated); window.Close(); };
                window.Closed += (s, e) => { timer.Stop(); open.Remove(window); done.TrySetResult(NotificationResult.TimedOut); };
                window.Loaded += (s, e) =>
                {
                    Rect area = SystemParameters.WorkArea;
                    double offset = 8;
                    foreach (Window other in open)
                        if (other != window) offset += other.ActualHeight + 4;
                    window.Left = area.Right - window.ActualWidth - 8;
                    window.Top = service.CustomNotificationPosition == NotificationPosition.BottomRight
                        ? area.Bottom - window.ActualHeight - offset : area.Top + offset;
                };
                while (open.Count > 0 && open.Count >= service.CustomNotificationVisibleMaxCount) open[0].Close();
                open.Add(window);
                window.Show();
                timer.Start();
                return done.Task;
            }
        }
    }
}
