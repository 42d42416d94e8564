using System;
using System.Collections.Generic;

namespace ValreVio.Applicant
{
	/// <summary>
	/// Career history plus counts used in scoring.
	/// </summary>
	[Serializable]
    public class CareerInfo
    {
        public int order { get; set; }      //순서
        public int score { get; set; }      //종합점수(주석)
        public int overChange { get; set; }       //과도한 이직 일수
        public int overTakeOff { get; set; }      //과도한 공백 일수
        public bool hasInfo { get; set; }       //경력 or 구직상태 정보 제공
        /// <summary>
        /// Total career as a month count.
        /// </summary>
        public int totalmonths { get; set; }       //총 경력(개월수로 표현됨)
        public int overChangeCount { get; set; }    //1년미만 근무 횟수
        public int overChangeYear { get; set; }     //1년미만 근무 개월
        public int emptyWorkMonth { get; set; }    //이력서에 기입된공백기간  ( 1년이상 )

        //--경력사항-- 
        //일자, 회사명, 직위, 부서
        public List<Career> careerList { get { return _careerList; } set { _careerList = value; } }

        //--랭킹회사---
        public List<string> rankedCompanyList { get { return _rankedCompanyList; } set { _rankedCompanyList = value; } }

        private List<Career> _careerList = new List<Career>();
        /// <summary>
        /// Public backing field, so Json.NET sees it as well as rankedCompanyList and may write
        /// both.
        /// </summary>
        public List<string> _rankedCompanyList = new List<string>();
    }



    /// <summary>
    /// One job entry.
    /// </summary>
    [Serializable]
    public class Career
    {
        public string salary { get; set; }
        public string company { get; set; }
        public string department { get; set; }
        public string position { get; set; }
        public string date { get; set; }
        public DateTime joinDate { get; set; }
        public DateTime resignDate { get; set; }
        public string area { get; set; }
        public string detail { get; set; }
    }
}
