/*
 * Shows up to five top-scoring applicants, picked at random from the best thirty found by a query
 * on the app database. Each pick becomes a tile with the age and name, the job category and a
 * thumbnail photo. Its applier idx is added to the public _eliteList. The two buttons end the
 * dialog with opposite results.
 */
using DevExpress.Mvvm;
using DevExpress.Xpf.Core;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Media.Imaging;

namespace ValreVio.Elite.Form
{
    /// <summary>
    /// Alarm.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class Alarm : ThemedWindow
    {
        /// <summary>
        /// Applier idx of each shown applicant, in tile order. It is rebuilt on every GetData.
        /// </summary>
        public List<string> _eliteList;

        public Alarm()
        {
            InitializeComponent();
            GetData();
        }

        private void GetData()
        {
            _eliteList = new List<string>();
            var sql = SqlHelper.GetInstanceNewApp(true);
            string query = "";

            // Selects shared applicants in status 4 that are not type 'B' and not deleted, with a
            // finished 'T' report and an 'A' thumbnail. The score is cut from repo_analysis as the
            // text after the last "sum": up to the next comma, with quotes and spaces removed. For
            // example, "sum": "85.5", gives 85.5, which passes the check that it exceeds 80. Rows
            // are ordered descending on that same text and limited to 30.
            query = "select m.mem_name as name,  a.idx as aidx, a.app_reg_date as date, m.idx as memIdx, " +
                "m.mem_gender as gender, m.mem_tel as phone, m.mem_email as email,  m.mem_pay as salary, " +
                " m.mem_education as education,  m.mem_address as address, m.mem_gender as gender , m.mem_age as age, " +
                " m.mem_major as school,  m.mem_career as career,  r.repo_analysis as result, " +
                "r.repo_process as process, f.file_save_name as photo, a.app_like_count as like_cnt, " +
                "a.rec_idx as recIdx, a.res_idx as resIdx, a.app_count as view_cnt, " +

                "(SELECT job_depth_text FROM iv_job_category WHERE job_depth_2 IS NULL AND job_depth_1 = (SELECT job_depth_1 FROM iv_job_category WHERE idx = a.job_idx)) category1, " +
                "(SELECT job_depth_text FROM iv_job_category WHERE idx = a.job_idx) category2, " +
                
                "(SELECT res_analysis FROM iv_resume WHERE idx = a.res_idx) analysis_resume " +

                " from iv_member as m join iv_applier as a on a.mem_idx = m.idx " +
                " join iv_report_result as r on a.idx = r.applier_idx join(select file_save_name, file_type, idx from iv_file ) as f on a.file_idx_thumb = f.idx" +

                " where (a.app_iv_stat != 5 or a.app_iv_stat != -1) and a.app_iv_stat = 4 " +
                " and a.app_type != 'B'" +
                " and a.delyn = 'N' and r.que_type = 'T' and r.repo_process = 2" +
                " and f.file_type = 'A' and REPLACE(REPLACE(SUBSTRING_INDEX(SUBSTRING_INDEX(r.repo_analysis, '\"sum\":', -1), ',', 1), '\"', ''), ' ', '') > 80 " +
                " and(a.app_share != 0 ) order by REPLACE(REPLACE(SUBSTRING_INDEX(SUBSTRING_INDEX(r.repo_analysis, '\"sum\":'" +
                "                 , -1) , ',' , 1) , '\"' ,''),' ', '') desc " + "  limit 30";

            var dt = sql.ExecuteDataTable(query);
            if (dt == null) return;

            System.Random rand = new System.Random();
            HashSet<int> randomNumbers = new HashSet<int>();
            // Clone copies only the columns, so ImportRow can add the picked rows.
            var selectedDt = dt.Clone();

            // Takes the smaller of 5 and the row count, as distinct random rows. Because the picks
            // never outnumber the rows, the retry loop always finds an unused index. With 3 rows,
            // all three are taken in random order.
            for (int i = 0; i < 5 && i < dt.Rows.Count; i++) 
            {
                int randomIndex = rand.Next(dt.Rows.Count);
                while (!randomNumbers.Add(randomIndex))
                {
                    randomIndex = rand.Next(dt.Rows.Count);
                }
                var row = dt.Rows[randomIndex];
                selectedDt.ImportRow(row);
            }


            var list = new List<BestApplicantPhoto>();
            foreach (System.Data.DataRow iData in selectedDt.Rows)
            {
                BestApplicantPhoto data = new BestApplicantPhoto();
                var age = iData["age"].ToString();
                // An age of "0" shows the name alone. Any other age is put in front of the name
                // with the "세" suffix.
                if(age == "0")
                {
                    data.Name = iData["name"].ToString();
                }
                else
                {
                    data.Name = age + "세 " + iData["name"].ToString();
                }

                // Career shows the second-level job category name.
                data.Career = iData["category2"].ToString();

                // The photo is loaded from the media host by its saved file name.
                string photoPath = "https://media.tallerex.com/" + iData["photo"].ToString();
                data.Photo = new BitmapImage(new Uri(photoPath));
                list.Add(data);

                var aIdx = iData["aidx"].ToString();
                _eliteList.Add(aIdx);
            }
            this.tileApplicant.ContentSource = list;
        }

        private void btnDetail_Click(object sender, RoutedEventArgs e)
        {
            // In WPF, setting DialogResult on a window opened with ShowDialog closes it and
            // returns the value. Detail returns false, and Cancel returns true.
            DialogResult = false;
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = true;
            this.Close();
        }
    }
}
