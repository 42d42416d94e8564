/*
 * Shows this company's stored elite profiles in a grid, filtered through a category combo box, and
 * offers delete, edit and add actions. The constructor fills the combo before loading the
 * unfiltered list. Each row's e_values text, in the form "label:n/label:n/label:n", is split into
 * three label and rating pairs for display. Editing and adding hand off to an AddElite window, and
 * this window closes.
 */
using MySql.Data.MySqlClient;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;

namespace ValreVio.Elite.Form
{
    /// <summary>
    /// ModifyElite.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class ModifyElite : DevExpress.Xpf.Core.ThemedWindow
    {
        public ModifyElite()
        {
            InitializeComponent();
            
            GetCategoryData();

            GetEliteData();
        }

        /// <summary>
        /// 쿼리에 넣을 값 이스케이프
        /// </summary>
        private static string EscapeValue(object value)
        {
            // Convert.ToString turns null into an empty string, and the result is escaped so it
            // can be placed inside the single-quoted SQL literals below.
            return MySqlHelper.EscapeString(Convert.ToString(value));
        }
        
        /// <summary>
        /// 인재상 리스트 가져오기
        /// </summary>
        private void GetEliteData(string category = "")
        {
            SqlHelper sql = SqlHelper.GetInstance();
            string query = "select* from elite where  c_idx = '" + EscapeValue(Data.CompanyID) + "'";
            // An empty category or the first combo entry means no filter. Any other category is a
            // substring LIKE match on e_values, so it matches a row that names it in any of the
            // three slots.
            if (category != "" && category != "전체보기")
            {
                query += " and  e_values like '%" + EscapeValue(category) +"%'";
            }
            DataTable dtResult = sql.ExecuteDataTable(query);
            // With no rows the grid is cleared, so results from an earlier filter don't linger.
            if (dtResult.Rows.Count == 0)
            {
                gridControl.ItemsSource = null;
                return;
            }
            List<EliteData> dataList = new List<EliteData>();
            //mysql 데이터 객체에 넣기
            foreach (DataRow row in dtResult.Rows)
            {
                EliteData data = new EliteData();
                data.idx = Convert.ToInt32(row["e_idx"]);
                data.eliteValues = row["e_values"].ToString();
                data.category = row["e_category"].ToString();
                data.comment = row["e_comment"].ToString();
                data.writer = row["e_writer"].ToString();
                data.companyID = row["c_idx"].ToString();

                string[] tempVal = data.eliteValues.Split('/');

                // Only values with exactly three '/'-separated parts are parsed; other rows keep
                // the default labels and ratings.
                if (tempVal.Length == 3)
                {
                    int i = 1;
                    foreach(string s in tempVal)
                    {
                        string[] itemVal = s.Split(':');
                        // i advances only on a well-formed "label:n" pair. For "A:3/B:4/C:3" this
                        // gives lblItem1=A with rating 3, lblItem2=B with rating 4, and lblItem3=C
                        // with rating 3. A rating that is not an integer makes Convert.ToInt32
                        // throw.
                        if(itemVal.Length == 2)
                        {
                            if(i == 1)
                            {
                                data.lblItem1 = itemVal[0].ToString();
                                data.ratingItem1 = Convert.ToInt32(itemVal[1]);
                            }
                            else if(i == 2)
                            {
                                data.lblItem2 = itemVal[0].ToString();
                                data.ratingItem2 = Convert.ToInt32(itemVal[1]);
                            }
                            else if(i == 3)
                            {
                                data.lblItem3 = itemVal[0].ToString();
                                data.ratingItem3 = Convert.ToInt32(itemVal[1]);
                            }
                            i++;
                        }
                    }
                }

                dataList.Add(data);
            }

            gridControl.ItemsSource = dataList;
        }
        /// <summary>
        /// 인재상 필터 리스트 가져오기
        /// </summary>
        private void GetCategoryData()
        {
            SqlHelper sql = SqlHelper.GetInstance();
            string query = "select e_category as category from elite where  c_idx ='" + EscapeValue(Data.CompanyID) + "'; ";
            sql.ExecuteDataTable(query);
            // The list is fixed. Index 0 is the entry that GetEliteData treats as no filter.
            cbCategory.Items.Add("전체보기");
            cbCategory.Items.Add("적극성");
            cbCategory.Items.Add("대응성");
            cbCategory.Items.Add("고학력");
            cbCategory.Items.Add("안정성");
            cbCategory.Items.Add("의지력");
            cbCategory.Items.Add("경력많음");
            cbCategory.Items.Add("신뢰성");
            cbCategory.Items.Add("능동성");
            cbCategory.Items.Add("고학점");
            cbCategory.Items.Add("긍정성");
            cbCategory.Items.Add("이미지");
            cbCategory.Items.Add("자격증");
            cbCategory.SelectedIndex = 0;
        }
        private void cbCategory_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // The selected entry's text is passed as the category for the LIKE filter.
            GetEliteData(cbCategory.SelectedValue.ToString());
        }
        /// <summary>
        /// 삭제버튼 클릭
        /// </summary>
        private void btnDelete_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // The cast gives null when no row is selected, and the method then returns without
            // asking anything.
            var focusElitedata = (EliteData)gridControl.SelectedItem;
            if (focusElitedata == null)
            {
                return;
            }
            //메세지 출력 예/아니오-DialogResult.No , 예-DialogResult.Yes
            var yesOrNo = DevExpress.Xpf.Core.ThemedMessageBox.Show(Window.GetWindow(this), "스마트 면접", "이 인재상을 정말로 삭제 하시겠습니까?",
                MessageBoxButton.YesNo, null, MessageBoxImage.Question);

            if (yesOrNo == MessageBoxResult.Yes)
            {
                // The delete happens only after the user confirms with Yes.
                DeleteElite(focusElitedata.idx);
            }
        }
        /// <summary>
        /// 인재상DB에서 삭제
        /// </summary>
        private void DeleteElite(int eIdx)
        {
            //데이터 베이스 객체 생성
            SqlHelper sql = SqlHelper.GetInstance();

            string queryDelete = "delete from elite where e_idx ='" + eIdx.ToString() + "';";

            // ExecuteNonQuery returns the number of affected rows, so the cleanup and refresh run
            // only when a row was actually removed.
            int result = sql.ExecuteNonQuery(queryDelete);           
            //데이터 제대로 삭제햇으며
            if (result > 0)
            {
                //해당 인재상을 선택한 인터뷰에서 선택한 인재상을 초기화
                string queryInterview = "update interview set e_idx = 0 where  c_idx ='" + EscapeValue(Data.CompanyID) + "' and e_idx ='" + eIdx.ToString() + "' ;";
                // Interviews in this company that referenced the removed profile get e_idx reset
                // to 0, so they no longer point at a deleted row.
                sql.ExecuteNonQuery(queryInterview);
                // This reloads without a category argument, so the grid shows every profile
                // whatever the combo currently shows.
                GetEliteData();
                DevExpress.Xpf.Core.ThemedMessageBox.Show("스마트 면접", "삭제되었습니다.", MessageBoxButton.OK);
            }           
        }
        /// <summary>
        /// 수정
        /// </summary>
        private void EditElite()
        {
            var eliteData = (EliteData)gridControl.SelectedItem;
            // true opens AddElite in edit mode with the selected profile.
            AddElite addElite = new AddElite(eliteData, true);
            addElite.Show();

            this.Close();
        }
        //MouseDoubleClickEventHandler는 한 번의 클릭으로 두번 실행되서 그래서 MouseUp 이벤트로 변경
        private void gridControl_MouseUp(object sender, MouseButtonEventArgs e)
        {
            // This runs on any mouse-up over the grid and edits whatever row is currently
            // selected.
            EditElite();
        }

        private void btnOpen_Add(object sender, RoutedEventArgs e)
        {
            // This window closes first. AddElite then opens modally with no data and in add mode.
            this.Close();
            AddElite addElite = new AddElite(null, false);
            addElite.ShowDialog();            
        }
    }
}
