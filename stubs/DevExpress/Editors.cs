// Stand-in for the DevExpress v21.2 WPF editors (DevExpress.Xpf.Editors) and the ErrorType enum of
// DevExpress.XtraEditors.DXErrorProvider, which no registry serves: plain WPF text box, password
// box, combo box, date picker, image, check box and star rating that hold their values and raise
// Validate the way the program's handlers expect.
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using System.Windows.Media;

namespace DevExpress.XtraEditors.DXErrorProvider
{
    public enum ErrorType { None, Default, Information, Warning, Critical }
}

namespace DevExpress.Xpf.Editors
{
    using DevExpress.XtraEditors.DXErrorProvider;

    public class ValidationEventArgs : EventArgs
    {
        public ValidationEventArgs(object value) { Value = value; }
        /// The edited value; null while the editor is empty.
        public object Value { get; }
        public bool IsValid { get; set; } = true;
        public object ErrorContent { get; set; }
        public ErrorType ErrorType { get; set; }
    }

    public delegate void ValidationEventHandler(object sender, ValidationEventArgs e);

    internal static class EditorValidation
    {
        /// Raises Validate for sender; an invalid result paints the frame red and shows ErrorContent as tooltip.
        internal static bool Run(Control sender, Control frame, string text, ValidationEventHandler handler)
        {
            var e = new ValidationEventArgs(string.IsNullOrEmpty(text) ? null : text);
            handler?.Invoke(sender, e);
            if (e.IsValid)
            {
                frame.ClearValue(Control.BorderBrushProperty);
                sender.ClearValue(FrameworkElement.ToolTipProperty);
            }
            else
            {
                frame.BorderBrush = Brushes.Red;
                sender.ToolTip = e.ErrorContent;
            }
            return e.IsValid;
        }

        /// Shows nullText in grey inside an empty box.
        internal static void ShowNullText(Control box, string nullText, bool empty)
        {
            if (string.IsNullOrEmpty(nullText)) return;
            if (!empty) { box.ClearValue(Control.BackgroundProperty); return; }
            var hint = new TextBlock { Text = nullText, Foreground = Brushes.Gray, Margin = new Thickness(3, 0, 0, 0) };
            box.Background = new VisualBrush(hint) { Stretch = Stretch.None, AlignmentX = AlignmentX.Left, AlignmentY = AlignmentY.Center };
        }
    }

    public class TextEdit : TextBox
    {
        public event ValidationEventHandler Validate;
        public string NullText { get; set; }
        public string EditText => Text;

        /// Raises Validate for the current text and returns whether it is valid.
        public bool DoValidate() => EditorValidation.Run(this, this, Text, Validate);

        protected override void OnInitialized(EventArgs e)
        {
            base.OnInitialized(e);
            EditorValidation.ShowNullText(this, NullText, Text.Length == 0);
        }

        protected override void OnTextChanged(TextChangedEventArgs e)
        {
            base.OnTextChanged(e);
            if (!IsInitialized) return;
            EditorValidation.ShowNullText(this, NullText, Text.Length == 0);
            DoValidate();
        }
    }

    public class PasswordBoxEdit : ContentControl
    {
        readonly PasswordBox box = new PasswordBox { VerticalContentAlignment = VerticalAlignment.Center };

        public PasswordBoxEdit()
        {
            Content = box;
            Focusable = false;
            box.PasswordChanged += (s, e) =>
            {
                EditorValidation.ShowNullText(box, NullText, box.Password.Length == 0);
                EditorValidation.Run(this, box, box.Password, Validate);
            };
        }

        public event ValidationEventHandler Validate;
        public string NullText { get; set; }
        public string Password { get => box.Password; set => box.Password = value; }
        public string Text { get => box.Password; set => box.Password = value; }
        public string EditText => box.Password;

        protected override void OnInitialized(EventArgs e)
        {
            base.OnInitialized(e);
            EditorValidation.ShowNullText(box, NullText, box.Password.Length == 0);
        }
    }

    public enum GlyphKind { Regular }

    /// A button shown at the right of a ButtonEdit; "…" unless Content is set.
    public class ButtonInfo : Button
    {
        public ButtonInfo() { Content = "…"; }
        public GlyphKind GlyphKind { get; set; }
    }

    public class ButtonInfoCollection : Collection<ButtonInfo>
    {
        readonly DockPanel panel;
        internal ButtonInfoCollection(DockPanel panel) { this.panel = panel; }

        protected override void InsertItem(int index, ButtonInfo item)
        {
            base.InsertItem(index, item);
            DockPanel.SetDock(item, Dock.Right);
            panel.Children.Insert(panel.Children.Count - 1, item);
        }
    }

    /// A text box with buttons at its right.
    [ContentProperty("Buttons")]
    public class ButtonEdit : ContentControl
    {
        readonly TextBox box = new TextBox();

        public ButtonEdit()
        {
            var panel = new DockPanel();
            panel.Children.Add(box);
            Buttons = new ButtonInfoCollection(panel);
            Content = panel;
        }

        public ButtonInfoCollection Buttons { get; }
        public string Text { get => box.Text; set => box.Text = value; }
        public bool IsTextEditable { get => !box.IsReadOnly; set => box.IsReadOnly = !value; }
        /// The stand-in never adds a default button; kept for the XAML that turns it off.
        public bool AllowDefaultButton { get; set; }
    }

    public class ComboBoxEditItem : ComboBoxItem { }

    /// Editable by default, like the DevExpress editor; SelectedIndexChanged follows SelectionChanged.
    public class ComboBoxEdit : ComboBox
    {
        public ComboBoxEdit() { IsEditable = true; }

        public event RoutedEventHandler SelectedIndexChanged;
        public bool IsTextEditable { get => IsEditable; set => IsEditable = value; }
        public string DisplayMember { get => DisplayMemberPath; set => DisplayMemberPath = value; }
        public bool IsPopupOpen { get => IsDropDownOpen; set => IsDropDownOpen = value; }
        public string EditText => Text;

        /// The selected item (a ComboBoxEditItem's Content), else the typed text, null when empty.
        public object EditValue
        {
            get => SelectedItem is ComboBoxItem item ? item.Content : SelectedItem ?? (string.IsNullOrEmpty(Text) ? null : Text);
            set
            {
                SelectedItem = Items.Cast<object>().FirstOrDefault(i => Equals(i is ComboBoxItem c ? c.Content : i, value));
                if (SelectedItem == null) Text = value?.ToString() ?? "";
            }
        }

        protected override void OnSelectionChanged(SelectionChangedEventArgs e)
        {
            base.OnSelectionChanged(e);
            SelectedIndexChanged?.Invoke(this, new RoutedEventArgs());
        }
    }

    /// EditValue keeps the time of day it was given; picking another day keeps that time.
    public class DateEdit : DatePicker
    {
        DateTime? value;

        /// A boxed DateTime, or null.
        public object EditValue
        {
            get => value;
            set
            {
                this.value = value == null ? (DateTime?)null : Convert.ToDateTime(value);
                SelectedDate = this.value;
            }
        }

        public string EditText => Text;

        protected override void OnSelectedDateChanged(SelectionChangedEventArgs e)
        {
            base.OnSelectedDateChanged(e);
            if (SelectedDate == null) value = null;
            else if (value?.Date != SelectedDate.Value.Date) value = SelectedDate.Value.Date + (value?.TimeOfDay ?? TimeSpan.Zero);
        }
    }

    /// Shows Source; the stand-in has neither editing nor a context menu.
    public class ImageEdit : Image
    {
        public bool IsReadOnly { get; set; }
        public bool ShowMenu { get; set; }
    }

    public class CheckEdit : CheckBox { }

    /// Five star buttons; a click sets Value to the star's number (the click captures and then
    /// releases the mouse, so LostMouseCapture follows with the new Value).
    public class RatingEdit : ContentControl
    {
        readonly StackPanel stars = new StackPanel { Orientation = Orientation.Horizontal };
        double value;

        public RatingEdit()
        {
            for (int i = 1; i <= 5; i++)
            {
                int number = i;
                var star = new Button { ClickMode = ClickMode.Press, Background = Brushes.Transparent, BorderThickness = new Thickness(0), FontSize = 16 };
                star.Click += (s, e) => { if (!IsReadOnly) Value = number; };
                stars.Children.Add(star);
            }
            Content = stars;
            Value = 0;
        }

        public bool IsReadOnly { get; set; }

        public double Value
        {
            get => value;
            set
            {
                this.value = value;
                for (int i = 0; i < stars.Children.Count; i++)
                    ((Button)stars.Children[i]).Content = i < value ? "★" : "☆";
            }
        }
    }
}
