/*
 * Serializable bag of an applicant's personal and application details: identifiers, job
 * categories, contact data, school and salary text, scores, and gender and career in both string
 * and integer form. GetGenderValue and GetCareerValue turn integer codes into Korean display text.
 * They read only their argument, not the object's fields, so callers pass intGender or intCareer
 * explicitly.
 */
using System;
using System.Collections.Generic;

namespace ValreVio.Applicant
{
	[Serializable]
    public class PersonalInfo
    {
        public bool isAllGet { get; set; }
        /// <summary>
        /// MainViewDirect counts applicants with this flag set to choose between the Request and
        /// NoRequest pages.
        /// </summary>
        public bool isSelected { get; set; }
        public string idx { get; set; }
        public int memIdx { get; set; }
        public int recIdx { get; set; }
        public int recApplyIdx { get; set; }
        public int resIdx { get; set; }
        public string site { get; set; }
        public int gubun { get; set; } // 공고구분 지도, 내공고
        public string title { get; set; }
        public bool select { get; set; }
        public string career { get; set; }
        public string education { get; set; }
        public string status { get; set; }
        public string jobcategory1 { get; set; }
        public string jobcategory2 { get; set; }
        public string jobcategory3 { get; set; }

        public string date { get; set; }
        public string view { get; set; }
        public int age { get; set; }
        public string strAge { get; set; }
        public string area { get; set; }
        public string applyDept { get; set; }
        public string address { get; set; }
        public string applyDate { get; set; }       //지원일자
        public string jobTitle { get; set; }        //'2021년 신입사원 모집' 신입사원 등록
        public string resumeTitle { get; set; }
        public int birthYear { get; set; }          //생년월일    -> age계산하는데 사용
        public int intCareer { get; set; }          //경력
        public string phone { get; set; }           //연락처
        public string tell { get; set; }            //전화번호
        public string email { get; set; }           //이메일
        public string graduation { get; set; }      //졸업상태
        public string name { get; set; }                    //이름
        public string photo { get; set; }                   //사진
        public string recentCompany { get; set; }           //최근 거래 업체
        public string hopeSalary { get; set; }              //희망년봉
        public string lastSalary { get; set; }                 //최근 직장 연봉
        public string schoolGb { get; set; }                //학교 구분
        public string schoolName { get; set; }              //학교 이름
        public string schoolMajor { get; set; }            //학교 전공
        public string gender { get; set; }                  //성별
        /// <summary>
        /// Read as 1 and 2 by GetGenderValue and by Applicant.ConvertApplicantData; both treat 0
        /// and any other value as not entered.
        /// </summary>
        public int intGender { get; set; }                  //성별
        public string analysisResume { get; set; }          //AI 분석 이력서
        public string resumeFileName { get; set; }          //AI 분석 이력서 파일명
        public string resumeUrl { get; set; }               //AI 분석 이력서 Url

        public int licenseCnt { get; set; }
        /// <summary>
        /// Unlike the list properties in the other info classes, this has no initialiser and is
        /// null until assigned.
        /// </summary>
        public List<string> licenseList { get; set; } //자격증 이름

        public double score { get; set; }               //지원자 score
        public double totalScore { get; set; }          //NICE Score
        public double rankingScore { get; set; }            //NICE Score
        public string finalresult { get; set; }         //요청결과



        /// <summary>
        /// Starts from "미입력" and changes it only for 1 or 2, so 0, negatives and anything above 2
        /// all return "미입력". For example, 1 gives "남성" and 2 gives "여성".
        /// </summary>
        public string GetGenderValue(int value)
        { 
            string gender = "미입력";
            if (value == 0)
            {
                gender = "미입력";
            }
            else if (value == 1)
            {
                gender = "남성";
            }
            else if (value == 2)
            {
                gender = "여성";
            }

            return gender;
        }

        /// <summary>
        /// Treats the argument as a month count. 0 gives "신입" and -1 gives "미입력". Other values
        /// below 12, negatives included, become months, so -3 gives "-3개월". Larger values become
        /// years plus any remaining months.
        /// </summary>
        public string GetCareerValue(int value)
        {
            string career = "";
            if (value == 0)
            {
                career = "신입";
            }
            else if (value == -1)
            {
                career = "미입력";
            }
            else if (value < 12)
            {
                career = value.ToString() + "개월";
            }
            else
            {
                // Integer division keeps whole years only; for example, 30 gives "2년" here and the
                // next step appends " 6개월", while 24 stays "2년".
                career = (value / 12).ToString() + "년";

                if (value % 12 != 0)
                {
                    career += " " + (value % 12).ToString() + "개월";
                }

            }
            return career;
        }

    }
}
