/*
 * Ranks applicants on one AI report trait chosen by keyword. Each non-null AIReportInfo has that
 * trait copied into score, and the reports are sorted by it in descending order. Equal values
 * share a dense rank, and the rank is turned into points: count minus rank plus one, or zero when
 * hasInfo is false. The applicants are returned sorted by those points. Scores are written onto
 * the report objects the applicants hold, so they stay changed after the call.
 */
using System.Collections.Generic;
using System.Linq;

namespace ValreVio.Applicant
{
    class Cal_AIReport
    {
        private List<Applicant> _list = null;
        public Cal_AIReport(List<Applicant> list)
        {
            _list = list;
        }

        public List<Applicant> AnalysisAIGrade(string keyword)
        {            
            // Applicants without an AIReportInfo are left out of both the ranking and the returned
            // list. The list holds the same report objects the applicants point to, so setting
            // score on these items changes the applicants' reports.
            List<AIReportInfo> reportlist = _list.Select(ap => ap.aIReportInfo).Where(ap => ap != null).ToList();

            //활동력
            if (keyword == "activity")
            {
                // Each branch sorts by one trait and copies that trait into score. A keyword that
                // matches no branch leaves the current order and any scores from earlier calls in
                // place, and the ranking below runs on those.
                reportlist = reportlist.OrderByDescending(r => r.activity).ToList();
                reportlist.ToList().ForEach(w => w.score = w.activity);
            }
            //기민성
            else if (keyword == "alacrity")
            {
                reportlist = reportlist.OrderByDescending(r => r.alacrity).ToList();
                reportlist.ToList().ForEach(w => w.score = w.alacrity);
            }
            //안정성
            else if (keyword == "stability")
            {
                reportlist = reportlist.OrderByDescending(r => r.stability).ToList();
                reportlist.ToList().ForEach(w => w.score = w.stability);
            }
            //의지력
            else if (keyword == "willpower")
            {
                reportlist = reportlist.OrderByDescending(r => r.willpower).ToList();
                reportlist.ToList().ForEach(w => w.score = w.willpower);
            }
            //매력도
            else if (keyword == "attraction")
            {
                reportlist = reportlist.OrderByDescending(r => r.attraction).ToList();
                reportlist.ToList().ForEach(w => w.score = w.attraction);
            }
            //긍정지수
            else if (keyword == "affirmative")
            {
                reportlist = reportlist.OrderByDescending(r => r.affirmative).ToList();
                reportlist.ToList().ForEach(w => w.score = w.affirmative);
            }
            //성실성
            else if (keyword == "reliability")
            {
                reportlist = reportlist.OrderByDescending(r => r.reliability).ToList();
                reportlist.ToList().ForEach(w => w.score = w.reliability);
            }
            //적극성
            else if (keyword == "aggressiveness")
            {
                reportlist = reportlist.OrderByDescending(r => r.aggressiveness).ToList();
                reportlist.ToList().ForEach(w => w.score = w.aggressiveness);
            }

            // Dense ranking: order goes up by one only when a score differs from the one before
            // it, so equal scores share a rank. Example: scores 90, 90, 70 get orders 1, 1, 2.
            int index = 1;
            double currentScore = 0, beforeScore = 0;
            for (int i = 0; i < reportlist.Count; i++)
            {
                currentScore = reportlist[i].score;
                if (i != 0)
                {
                    if (beforeScore != currentScore)
                        index++;
                }
                beforeScore = reportlist[i].score;
                reportlist[i].order = index;
            }

            int count = reportlist.Count;

            foreach (AIReportInfo item in reportlist)
            {
                if (item.hasInfo)
                {
                    // Points count down from count for rank 1. With three reports ranked 1, 1, 2,
                    // the points are 3, 3, 2. A report whose hasInfo is false gets 0 whatever its
                    // rank.
                    item.score = count - (item.order - 1);
                }
                else
                {
                    item.score = 0;
                }
            }

            // The applicants themselves are sorted here, highest points first.
            return _list.Where(r => r.aIReportInfo != null).OrderByDescending(r => r.aIReportInfo.score).ToList();
        }
    }
}
