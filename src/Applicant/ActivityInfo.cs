/*
 * Serializable holder for an applicant's activity record: an order and a score, plus a list of
 * Activity entries whose fields, date included, are plain strings.
 */
using System;
using System.Collections.Generic;

namespace ValreVio.Applicant
{
	[Serializable]
    public class ActivityInfo
    {
        public int order { get; set; }
        public int score { get; set; }
        public List<Activity> activityList { get { return _activityList; } set { _activityList= value; } }

        /// <summary>
        /// Initialised empty, so activityList on a new instance is non-null until a caller assigns
        /// null.
        /// </summary>
        private List<Activity> _activityList = new List<Activity>();

    }

    [Serializable]
    public class Activity
    {
        public string content { get; set; }
        public string kind { get; set; }
        public string institution { get; set; }
        public string date { get; set; }
    }
}
