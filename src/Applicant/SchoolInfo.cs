/*
 * Serializable education record: a list of School entries plus single-valued name, grade, status,
 * major, scores, order and kind. Nothing here derives those single values from the list or keeps
 * them in step. School stores its grade and dates as strings, while SchoolInfo holds grade as a
 * double.
 */
using System;
using System.Collections.Generic;

namespace ValreVio.Applicant
{
	[Serializable]
    public class SchoolInfo
    {
        public bool hasInfo { get; set; }
        public List<School> schoolList { get { return _schoolList; } set { _schoolList = value; } }

        public string name { get; set; }
        public double grade { get; set; }
        public string status { get; set; }
        public string major { get; set; }
        public double totalScore { get; set; }
        public double score { get; set; }
        public int order { get; set; }
        public int kind { get; set; }

        private List<School> _schoolList = new List<School>();
    }

    [Serializable]
    public class School
    {
        public string name { get; set; }
        public string location { get; set; }
        public string major { get; set; }
        public string kind { get; set; }
        public string grade { get; set; }     //학점
        public string status { get; set; }   //학력사항
        public string schooldate { get; set; }     //학교 입력일
        public string admissionDate { get; set; }   //학교 입학일
        public string graduationDate { get; set; }      //졸업일
    }
}
