/*
 * Serializable record of an applicant's qualifications: flags for whether licenses, language
 * results and awards exist, counters and scores, and separate lists for license names, all License
 * entries, language entries, general entries and awards. Each list is backed by a field
 * initialised to an empty list, so the getters return non-null until a caller assigns null. No
 * code here keeps the flags, counts and lists consistent with each other; whoever fills the object
 * must do that.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace ValreVio.Applicant
{
	[Serializable]
    public class LicenseInfo
    {
        public int order { get; set; }
        public int score { get; set; }
        public bool hasLicenseInfo { get; set; }    //자격증이 있는지
        public bool hasLanguageInfo { get; set; }   //어학능력이 있는지
        public bool hasAwardInfo { get; set; }      //수상경력이 있는지
        public int licenseCount { get; set; }       //현직무 관련 자격증 카운터

        public  int lanScore { get; set; }
        /// <summary>
        /// Holds bare names as strings, while licenseList and the two split lists hold full License
        /// objects.
        /// </summary>
        public List<string> plicenseList { get { return _plicenseList; } set { _plicenseList = value; } }
        public List<License> licenseList { get { return _licenseList; } set { _licenseList = value; } }
                                                             //어학
        public List<License> languageLicenseList { get { return _languageLicenseList; } set { _languageLicenseList = value; } }
                                                             //자격증
        public List<License> generalLicenseList { get { return _generalLicenseList; } set { _generalLicenseList = value; } }

                                                             //수상경력
        public List<Award> awardList { get { return _awardList; } set { _awardList= value; } }
        /// <summary>
        /// Each backing field below starts as a distinct empty list, so adding to one property
        /// never shows up in another.
        /// </summary>
        private List<string> _plicenseList = new List<string>();
        private List<License> _licenseList = new List<License>();
        private List<License> _languageLicenseList = new List<License>();
        private List<License> _generalLicenseList = new List<License>();
        private List<Award> _awardList = new List<Award>();
    }

    /// <summary>
    /// One qualification entry. The date string and getDate are separate values and nothing here
    /// derives one from the other; an unset getDate is DateTime.MinValue.
    /// </summary>
    [Serializable]
    public class License
    {
        public string name { get; set; }
        public string result { get; set; }
        public string date { get; set; }
        public string kind { get; set; }
        public string host { get; set; }
        public int score { get; set; }
        public string level { get; set; }
        public DateTime getDate { get; set; }
    }

    /// <summary>
    /// Award entry with a single text field and a DateTime that defaults to DateTime.MinValue when
    /// unset.
    /// </summary>
    [Serializable]
    public class Award
    {
        public string nameInstitution { get; set; }
        public DateTime getDate { get; set; }
    }
}
