using System;

namespace ValreVio.Applicant
{
	/// <summary>
	/// Cover letter text and its word count.
	/// </summary>
	[Serializable]
    public class CoverLetterInfo
    {
        public bool hasLetterInfo { get; set; }     //자기소개서가 있는지
        public string contents { get; set; }        //자기소개서 본문 정보
        public int wrongCnt { get; set; }        //금융단어 가지고 있는 정보
    }
}
