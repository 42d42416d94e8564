/*
 * Holds one recruitment posting's display values as plain get/set properties with no validation,
 * so each returns exactly what was last assigned.
 */
namespace ValreVio.Applicant
{
    public class Recruit
    {
        /// <summary>
        /// Until a caller assigns them, the string fields and the brush stay null and the ints stay
        /// zero.
        /// </summary>
        string _site;
        string _title;
        /// <summary>
        /// Dates are plain strings, so nothing here parses or orders them.
        /// </summary>
        string _startDate;
        string _endDate;
        string _status;
        int _applyCnt;
        int _recIdx;
        bool _isIn90days;
        System.Windows.Media.SolidColorBrush _color;
        
        public string site
        {
            set { _site = value; }
            get { return _site; }
        }

        public string title
        {
            set { _title = value; }
            get { return _title; }
        }

        public string startDate
        {
            set { _startDate = value; }
            get { return _startDate; }
        }

        public string endDate
        {
            set { _endDate = value; }
            get { return _endDate; }
        }

        public string status
        {
            set { _status = value; }
            get { return _status; }
        }

        public int applyCnt
        {
            set { _applyCnt = value; }
            get { return _applyCnt; }
        }

        public int recIdx
        {
            set { _recIdx = value; }
            get { return _recIdx; }
        }

        public System.Windows.Media.SolidColorBrush color
        {
            set { _color = value; }
            get { return _color; }
        }

        /// <summary>
        /// This flag is only stored, not derived from startDate or endDate, so the caller must keep
        /// it consistent with them.
        /// </summary>
        public bool isIn90days
        {
            set { _isIn90days = value; }
            get { return _isIn90days; }
        }
    }
}
