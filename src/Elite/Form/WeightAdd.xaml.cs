/*
 * Lets the user weight the three chosen elite items with star ratings that must add up to exactly
 * 10. The constructor reads labels and ratings from _eData.eliteValues ("label:n" three times,
 * separated by '/'), and countScore_Capture keeps the running total. Both buttons rebuild
 * eliteValues from the current ratings, keeping the original label order, and change _eData in
 * place. Cancel returns to AddElite, while Next validates the ratings and moves on to Confirm.
 */
using DevExpress.Office.Utils;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace ValreVio.Elite.Form
{
    /// <summary>
    /// WeightAdd.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class WeightAdd : DevExpress.Xpf.Core.ThemedWindow
    {
        private EliteData _eData;
        /// <summary>
        /// This running sum is shared by the constructor, the capture handler and btnNext_Click.
        /// </summary>
        private double totalScore;
        /// <summary>
        /// The flag is not used here; it is only passed back to AddElite on cancel.
        /// </summary>
        bool _isEdit;
        public WeightAdd(EliteData eData, bool isEdit)
        {
            InitializeComponent();
            
            _eData = eData;
            _isEdit = isEdit;
            if (_eData != null)
            {
                // Each part is "label:n". The label goes to the item caption and n goes to the
                // rating control.
                string[] tempVal = _eData.eliteValues.Split('/');

                if (tempVal.Length == 3)
                {
                    lblItem1.Label = tempVal[0].Split(':')[0];
                    ratingItem1.Value = Convert.ToDouble(tempVal[0].Split(':')[1]);
                    lblItem2.Label = tempVal[1].Split(':')[0];
                    ratingItem2.Value = Convert.ToDouble(tempVal[1].Split(':')[1]);
                    lblItem3.Label = tempVal[2].Split(':')[0];
                    ratingItem3.Value = Convert.ToDouble(tempVal[2].Split(':')[1]);
                }

                // This also runs when the string doesn't have three parts, and then sums whatever
                // values the controls already hold.
                totalScore = ratingItem1.Value + ratingItem2.Value + ratingItem3.Value;
                totalstar.Text = "총 "+ totalScore.ToString() + "개";
            }
        }
        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            double score1 = ratingItem1 == null ? (0) : ratingItem1.Value;
            double score2 = ratingItem2 == null ? (0) : ratingItem2.Value;
            double score3 = ratingItem3 == null ? (0) : ratingItem3.Value;

            // Only the scores are replaced; the labels come from the existing string. With
            // "A:2/B:5/C:3" and ratings 4, 3, 3 the loop builds "A:4/B:3/C:3/", and the trailing
            // slash is then removed.
            string[] tempRatingVal = _eData.eliteValues.Split('/');
            if (tempRatingVal.Length == 3)
            {
                _eData.eliteValues = "";
                for (int i = 0; i < tempRatingVal.Length; i++)
                {
                    string item = tempRatingVal[i].Split(':')[0];
                    double score = 0;
                    if (i == 0)
                    {
                        score = score1;
                    }
                    else if (i == 1)
                    {
                        score = score2;
                    }
                    else if (i == 2)
                    {
                        score = score3;
                    }
                    _eData.eliteValues += string.Format("{0}:{1}/", item, score);
                }
                _eData.eliteValues = _eData.eliteValues.Remove(_eData.eliteValues.LastIndexOf('/'), 1); //마지막 '/'부분 제거
            }
            // The updated _eData goes back, so the weights chosen so far survive the return to
            // AddElite.
            AddElite addElite = new AddElite(_eData, _isEdit);
            addElite.Show();
            this.Close();
        }

        private void btnNext_Click(object sender, RoutedEventArgs e)
        {
            //인재상 비중 
            double score1 = ratingItem1 == null ? (0) : ratingItem1.Value;
            double score2 = ratingItem2 == null ? (0) : ratingItem2.Value;
            double score3 = ratingItem3 == null ? (0) : ratingItem3.Value;

            totalScore =  score1 + score2 + score3;
            // Every item needs at least one star.
            if(score1 == 0 || score2 ==0 || score3 == 0)
            {
                DevExpress.Xpf.Core.ThemedMessageBox.Show("스마트 면접", "별을 선택하지 않는 항목이 있습니다.", MessageBoxButton.OK);
                return;
            }
            // The sum must be exactly 10. For example, 3+3+4 passes, and 3+3+3 is rejected.
            if (totalScore != 10)
            {
                DevExpress.Xpf.Core.ThemedMessageBox.Show("스마트 면접", "선택한 별의 합이 총 10개가 아닙니다.", MessageBoxButton.OK);
                return;
            }

            //인재상 비중의 소제목+값  eliteValues: "적극성:1/대응성:2/고학력:0"
            string[] tempRatingVal = _eData.eliteValues.Split('/');
            if (tempRatingVal.Length == 3)
            {
                _eData.eliteValues = "";
                for (int i = 0; i < tempRatingVal.Length; i++)
                {
                    string item = tempRatingVal[i].Split(':')[0];
                    double score = 0;
                    if (i == 0)
                    {
                        score = score1;
                    }
                    else if (i == 1)
                    {
                        score = score2;
                    }
                    else if (i == 2)
                    {
                        score = score3;
                    }
                    _eData.eliteValues += string.Format("{0}:{1}/", item, score);
                }
                _eData.eliteValues = _eData.eliteValues.Remove(_eData.eliteValues.LastIndexOf('/'), 1); //마지막 '/'부분 제거
            }
            // Confirm receives the object with eliteValues already rewritten to the validated
            // weights.
            Confirm confirm = new Confirm(_eData);
            confirm.Show();
            this.Close();
        }

        private void countScore_Capture(object sender, MouseEventArgs e)
        {
            //랭팅에디트-LostMouseCapture 이벤트

            double score1 = ratingItem1 == null ? (0) : ratingItem1.Value;
            double score2 = ratingItem2 == null ? (0) : ratingItem2.Value;
            double score3 = ratingItem3 == null ? (0) : ratingItem3.Value;
            totalScore = 0;
            totalScore = score1 + score2 + score3;
            // The control that was just changed is reset to 0 rather than capped. With 4, 4 and
            // then 3 the total is 11, so the third control drops to 0, and the total text keeps
            // its previous value because of the early return.
            if(totalScore > 10)
            {
                (sender as DevExpress.Xpf.Editors.RatingEdit).Value = 0;
                return;
            }
            totalstar.Text = "총 " + totalScore.ToString() + "개";
        }
    }
}
