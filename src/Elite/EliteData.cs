/*
 * Holds one record: a category, comment and writer, three item labels each paired with an integer
 * rating, plus idx, rep, companyID and eliteValues; every property reads and writes its own
 * backing field with no checks.
 */
namespace ValreVio.Elite
{
    public class EliteData
    {
        /// <summary>
        /// Every field starts at 0 or an empty string, so a fresh instance never returns null until
        /// a caller assigns null.
        /// </summary>
        private int _idx = 0;
        private int _rep = 0;
        private string _comment = "";
        private string _writer = "";
        private string _category = "";
        private string _lblItem1 = "";
        private string _lblItem2 = "";
        private string _lblItem3 = "";

        /// <summary>
        /// The setters accept any integer and enforce no rating range, so negative or large values
        /// pass through as given.
        /// </summary>
        private int _ratingItem1 = 0;
        private int _ratingItem2 = 0;
        private int _ratingItem3 = 0;

        private string _companyID = "";
        private string _eliteValues = "";

        public string category { get { return _category; } set { _category = value; } }
        public string comment { get { return _comment; } set { _comment = value; } }
        public string writer { get { return _writer; } set { _writer = value; } }
        public string eliteValues { get { return _eliteValues; } set { _eliteValues = value; } }
        public string companyID { get { return _companyID; } set { _companyID = value; } }
        public string lblItem1 { get { return _lblItem1; } set { _lblItem1 = value; } }
        public string lblItem2 { get { return _lblItem2; } set { _lblItem2 = value; } }
        public string lblItem3 { get { return _lblItem3; } set { _lblItem3 = value; } }
        public int idx { get { return _idx; } set { _idx = value; } }
        public int rep { get { return _rep; } set { _rep = value; } }
        public int ratingItem1 { get { return _ratingItem1; } set { _ratingItem1 = value; } }
        public int ratingItem2 { get { return _ratingItem2; } set { _ratingItem2 = value; } }
        public int ratingItem3 { get { return _ratingItem3; } set { _ratingItem3 = value; } }
        public EliteData() { }
    }
}
