/*
 * Serializable holder for desired working conditions: an order, a score and a list of
 * title/content Preference pairs. The list starts empty, so its getter is non-null until
 * reassigned.
 */
using System;
using System.Collections.Generic;

namespace ValreVio.Applicant
{
	[Serializable]
    public class PreferenceInfo
    {
        public int order { get; set; }
        public int score { get; set; }
        public List<Preference> preferenceList { get { return _preferenceList; } set { _preferenceList = value; } }

        private List<Preference> _preferenceList = new List<Preference>();

    }

    [Serializable]
    public class Preference
    {
        public string title { get; set; }
        public string content { get; set; }
    }
}
