/*
 * Holds the three strings of a desktop notification, Caption, Content and Time, as WPF dependency
 * properties so a notification template can bind to them; Main.ShowMessage fills one instance per
 * message.
 */
using System.Windows;

namespace ValreVio
{
    public class MessageModel : DependencyObject
    {
        /// <summary>
        /// Each property is registered with a default of string.Empty, so an unset value reads as
        /// empty text rather than null.
        /// </summary>
        public static readonly DependencyProperty CaptionProperty =
            DependencyProperty.Register("Caption", typeof(string), typeof(MessageModel), new PropertyMetadata(string.Empty));
        public string Caption
        {
            get { return (string)GetValue(CaptionProperty); }
            set { SetValue(CaptionProperty, value); }
        }

        public static readonly DependencyProperty ContentProperty =
            DependencyProperty.Register("Content", typeof(string), typeof(MessageModel), new PropertyMetadata(string.Empty));
        public string Content
        {
            get { return (string)GetValue(ContentProperty); }
            set { SetValue(ContentProperty, value); }
        }

        public static readonly DependencyProperty TimeProperty =
        DependencyProperty.Register("Time", typeof(string), typeof(MessageModel), new PropertyMetadata(string.Empty));
        public string Time
        {
            get { return (string)GetValue(TimeProperty); }
            set { SetValue(TimeProperty, value); }
        }
    }

}
