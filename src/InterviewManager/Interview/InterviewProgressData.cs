/*
 * Carries one applicant's interview progress for display: dates, interview title, name, photo,
 * age, phone, status, AI result, manager and three personal questions, all as strings. No field
 * has an initializer, so every property reads null until it is set.
 */
namespace InterviewManager.Interview
{
    /// <summary>
    /// Dates and age are kept as text, so no parsing or formatting happens in this class.
    /// </summary>
    public class InterviewProgressData
    {
        private string _date;
        private string _startDate;
        private string _endDate;
        private string _title;
        private string _name;
        private string _photo;
        private string _age;
        private string _phone;
        private string _status;
        private string _ai_result;
        private string _manager;
        /// <summary>
        /// The personal questions sit in three fixed slots rather than in a list, so a fourth
        /// question has nowhere to go.
        /// </summary>
        private string _personalQuestion1;
        private string _personalQuestion2;
        private string _personalQuestion3;
        public string date { get => _date; set => _date = value; }
        public string startDate { get => _startDate; set => _startDate = value; }
        public string endDate { get => _endDate; set => _endDate = value; }
        public string title { get => _title; set => _title = value; }
        public string name { get => _name; set => _name = value; }
        public string photo { get => _photo; set => _photo = value; }
        public string age { get => _age; set => _age = value; }
        public string phone { get => _phone; set => _phone = value; }
        public string status { get => _status; set => _status = value; }
        public string ai_result { get => _ai_result; set => _ai_result = value; }
        public string manager { get => _manager; set => _manager = value; }
        public string personalQuestion1 { get => _personalQuestion1; set => _personalQuestion1 = value; }
        public string personalQuestion2 { get => _personalQuestion2; set => _personalQuestion2 = value; }
        public string personalQuestion3 { get => _personalQuestion3; set => _personalQuestion3 = value; }
    }
}
