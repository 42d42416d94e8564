/*
 * Top-level serializable record for one applicant, bundling the per-section info objects with an
 * elite flag, a score and a path. ConvertApplicantData works on the list passed in, not on the
 * instance it is called on. It fills in a local default photo URI for each applicant chosen by
 * intGender.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Drawing;

namespace ValreVio.Applicant
{
	[Serializable]
    public class Applicant
    {
        //전문가 추천지원자
        public bool isElite { get; set; }
        public double score { get; set; }
        public string path { get; set; }

        public PersonalInfo personalInfo { get; set; }
        public SchoolInfo schoolInfo { get; set; }
        public CareerInfo careerInfo { get; set; }
        public LicenseInfo licenseInfo { get; set; }
        public ActivityInfo activityInfo { get; set; }
        public PreferenceInfo preferenceInfo { get; set; }  //희망근무조건 추가
        public HodingtechInfo hodingtechInfo { get; set; }  //호당테크 추가
        public CoverLetterInfo coverLetterInfo { get; set; }
        public AIReportInfo aIReportInfo { get; set; }
        public ScoreInfo scoreInfo { get; set; }
        public SummaryInfo summaryInfo { get; set; }

        /// <summary>
        /// Mutates each element in place. A null list, or any applicant whose personalInfo is null,
        /// throws NullReferenceException.
        /// </summary>
        public void ConvertApplicantData(List<Applicant> applicantList)
        {
            //성별에 따른 기본 사진 지정
            foreach (Applicant data in applicantList)
            {
                // Replaces empty photos and any photo containing "no_photo". For example,
                // intGender 1 gives the man icon, 2 the woman icon, and 0 or any other value the
                // neutral Person icon.
                if (string.IsNullOrEmpty(data.personalInfo.photo) || data.personalInfo.photo.Contains("no_photo"))
                {
                    if(data.personalInfo.intGender == 1)
                    {
                        data.personalInfo.photo = "pack://application:,,,/Images/Icon/man-large.png";
                    }
                    else if (data.personalInfo.intGender == 2)
                    {
                        data.personalInfo.photo = "pack://application:,,,/Images/Icon/woman-large.png";
                    }
                    else
                    {
                        data.personalInfo.photo = "pack://application:,,,/Images/Icon/Person-large.png";
                    }
                }
            }

           
        }
    }
}
