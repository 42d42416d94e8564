/*
 * Serializable holder for one applicant's AI analysis result. It carries a presence flag, an order
 * value, an overall score and grade, and eight double-valued trait scores. Nothing here computes
 * or checks them; unset numbers stay 0 and grade stays null.
 */
using System;

namespace ValreVio.Applicant
{
	[Serializable]
    public class AIReportInfo
    {
        public bool hasInfo { get; set; }           //AI분석 정보가 있는지
        public int order { get; set; }
        public double score { get; set; }           //점수
        public string grade { get; set; }           //최종등급
        public double activity  { get; set; }       //활동성
        public double alacrity { get; set; }       //민첩성
        public double stability { get; set; }       //안정성
        public double willpower { get; set; }       //인지능력
        public double attraction { get; set; }      //매력도
        public double affirmative { get; set; }     //긍정성
        public double reliability { get; set; }       //성실성
        public double aggressiveness { get; set; }  //적극성
    }
}
