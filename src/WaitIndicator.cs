/*
 * Holds bindable state for a loading indicator: whether it shows and what text it shows, with a
 * fixed Korean label as the starting text. Each setter stores the value and raises PropertyChanged
 * with the property's name, even when the value has not changed, so bound views refresh on every
 * assignment.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace ValreVio
{
    public class WaitIndicator : INotifyPropertyChanged
    {
        private bool _isWaitIndicatorVisible;
        private string _waitIndicatorText;

        public WaitIndicator()
        {
            WaitIndicatorText = "로딩중";
        }

        public bool IsWaitIndicatorVisible
        {
            get { return _isWaitIndicatorVisible; }
            set
            {
                _isWaitIndicatorVisible = value;
                RaisePropertyChanged("IsWaitIndicatorVisible");
            }
        }

        public string WaitIndicatorText
        {
            get { return _waitIndicatorText; }
            set
            {
                _waitIndicatorText = value;
                RaisePropertyChanged("WaitIndicatorText");
            }
        }

        /// <summary>
        /// Raises a change notification indicating that a property value has changed.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        private void RaisePropertyChanged(string propertyName)
        {
            // With no subscribers the event is null, and nothing is raised.
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
