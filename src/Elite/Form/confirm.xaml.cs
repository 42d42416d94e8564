/*
 * Shows a confirmation window for saving one elite record for the current company, filled from the
 * passed EliteData and from the database. GetData loads the name, memo, three labelled ratings and
 * the company's current representative. Confirm either inserts a new row or updates the existing
 * one, then clears the representative flag on the company's other rows when Yes is chosen. Cancel
 * reopens WeightAdd with the same data. The methods share _eData, Data.CompanyID and Data.UserID.
 */
using DevExpress.Xpf.Core;
using MySql.Data.MySqlClient;
using System;
using System.Linq;
using System.Security.Cryptography;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Shapes;
using Path = System.IO.Path;

namespace ValreVio.Elite.Form
{
    /// <summary>
    /// confirm.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class Confirm : ThemedWindow
    {
        /// <summary>
        /// 대표여부 및 등록, 수정자 정보 조회 관련(e_rep, e_writer)
        /// DB 테이블 : elite
        /// </summary>
        private EliteData _eData = null;
        /// <summary>
        /// InitializeComponent has to run before GetData, because GetData writes into the XAML
        /// controls.
        /// </summary>
        public Confirm(EliteData eliteData)
        {
            InitializeComponent();
            _eData = eliteData;
            GetData();
        }

        private void GetData()
        {
            // With no data the form stays at its XAML defaults, and nothing is queried.
            if (_eData == null)
            {
                return;
            }
            txtName.Text = _eData.category;
            txtMemo.Text = _eData.comment;

            SqlHelper sHelper = SqlHelper.GetInstance();
            string companyId = EscapeSql(Data.CompanyID);
            string totalCountSql = @" select count(*) from elite where e_rep = 1 and c_idx='" + companyId + @"' ";
            // If the company has no representative row yet, Yes is preselected, so the first saved
            // record becomes the representative by default.
            int count = sHelper.ExecuteScalar(totalCountSql);
            if (count == 0)
            {
                radioYes.IsChecked = true;
                radioNo.IsChecked = false;
            }
            else
            {
                radioYes.IsChecked = false;
                radioNo.IsChecked= true;
            }


            string getInfoNowRepresentativeSql = @" select e_category from elite where e_rep = 1 and c_idx='" + companyId + @"' ";

            // The query result feeds both the header text and the name comparison below.
            string eliteCategory = sHelper.ExecuteReader(getInfoNowRepresentativeSql);
            if (string.IsNullOrEmpty(eliteCategory))
            {
                nowEliteCategory.Text = "[대표인재상 설정되지 않음]";
            }
            else
            {
                nowEliteCategory.Text = $"[{eliteCategory}]";
            }

            if (eliteCategory.Trim() == _eData.category.Trim())
            {
                // When this profile is already the representative (matched by trimmed name), the
                // change notice and the Yes/No choice are hidden, and it stays the representative.
                radioYes.IsChecked = true;
                radioNo.IsChecked = false;
                eliteChange.Visibility = Visibility.Collapsed;
                eliteChange2.Visibility = Visibility.Collapsed;
            }
            else
            {
                eliteChange.Visibility = Visibility.Visible;
                eliteChange2.Visibility = Visibility.Visible;
                newEliteCategory.Text = _eData.category;
            }



            // The values string is expected to look like "A:3/B:4.5/C:2", which puts "A" and 3
            // into slot 1, "B" and 4.5 into slot 2, and so on. Any other segment count leaves all
            // three slots untouched.
            var items = _eData.eliteValues.Split('/');
            if (items.Length == 3)
            {
                int cnt = 1;
                foreach (var it in items)
                {
                    var item = it.Split(':');
                    if (item.Length == 2)
                    {
                        if (cnt == 1)
                        {
                            lblItem1.Label = item[0].ToString();
                            ratingItem1.Value = Convert.ToDouble(item[1]);
                        }
                        else if (cnt == 2)
                        {
                            lblItem2.Label = item[0].ToString();
                            ratingItem2.Value = Convert.ToDouble(item[1]);
                        }
                        else if (cnt == 3)
                        {
                            lblItem3.Label = item[0].ToString();
                            ratingItem3.Value = Convert.ToDouble(item[1]);
                        }
                        // cnt only advances for well-formed name:score pairs, so a malformed
                        // segment moves the following pairs up one slot.
                        cnt++;
                    }
                }
            }
        }


        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            // Cancel returns to the WeightAdd window with the unsaved data, passing false as its
            // second argument.
            WeightAdd weightAdd = new WeightAdd(_eData, false);
            weightAdd.Show();
            this.Close();
        }

        private void btnConfirm_Click(object sender, RoutedEventArgs e)
        {
            // The window closes only on success. The message depends on idx: 0 means a new row was
            // created, and anything else means an existing row was updated.
            if (InsertCategoryData())
            {
                if (_eData.idx == 0)
                {

                    DevExpress.Xpf.Core.ThemedMessageBox.Show("노바 인터뷰", "인재상을 생성하였습니다.", MessageBoxButton.OK);
                }
                else
                {
                    DevExpress.Xpf.Core.ThemedMessageBox.Show("노바 인터뷰", "인재상이 업데이트 되었습니다.", MessageBoxButton.OK);
                }
                this.Close();

            }
            else
            {
                DevExpress.Xpf.Core.ThemedMessageBox.Show("노바 인터뷰", "인재생을 저장하지 못했습니다. 고객센터로 문의 부탁드립니다.");
            }
        }

        private static string EscapeSql(string value)
        {
            // A null input returns null. In the string concatenations below, null becomes an empty
            // string.
            return value == null ? null : MySqlHelper.EscapeString(value);
        }

        private bool InsertCategoryData()
        {
            int eliteRep = 0;
            // IsChecked is a nullable bool, so an unset radio button is stored as 0.
            if (radioYes.IsChecked == true)
            {
                eliteRep = 1;
            }
            else
            {
                eliteRep = 0;
            }

            string eliteComment = "";

            eliteComment = EscapeSql(_eData.comment);

            string eliteCategory = EscapeSql(_eData.category);
            string eliteValues = EscapeSql(_eData.eliteValues);
            string userId = EscapeSql(Data.UserID);
            string companyId = EscapeSql(Data.CompanyID);

            SqlHelper sHelper = SqlHelper.GetInstance();

            int id = 0;

            // One timestamp is used for the created date, the updated date and the representative
            // cleanup, so all rows touched in this save share the same time.
            string now = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            if (_eData.idx == 0)
            {
                // LAST_INSERT_ID runs in the same batch, so ExecuteScalar returns the new row's
                // key. That key is needed to exclude the new row from the cleanup below.
                string companySql = @"insert into elite (e_values, e_category, e_writer,e_comment, e_rep, c_idx, e_date, e_update_date) 
                                            values ('" + eliteValues + "','" + eliteCategory + "','" + userId + "', '" + eliteComment + "', '" + eliteRep.ToString()
                                                    + "','" + companyId + "','" + now + "','" + now + @"'); SELECT LAST_INSERT_ID();";
                id = sHelper.ExecuteScalar(companySql);


                if (eliteRep == 1)
                {
                    // Clearing e_rep on every other row of the company keeps at most one
                    // representative per company. This has to run after the insert, because it
                    // depends on the new id.
                    string checkIfChangeRep = $"update elite  set  e_rep = 0 , e_update_date ='{now}' where e_idx !=" + id.ToString() + " and  c_idx ='" + companyId + "'";
                    sHelper.ExecuteNonQuery(checkIfChangeRep);
                }

            }
            else
            {
                string elitePKsql = "update elite  set  e_values = '" + eliteValues + "', e_category ='" + eliteCategory + "', e_writer ='" + userId
                                                                        + "', e_rep ='" + eliteRep.ToString() + "',e_comment='" + eliteComment + "',e_update_date ='" + now + "' where e_idx = '" + _eData.idx.ToString() + "' and c_idx ='" + companyId + "' ";
                // In this branch id holds the result of ExecuteNonQuery rather than a key, and it
                // only feeds the success check.
                id = sHelper.ExecuteNonQuery(elitePKsql);


                if (eliteRep == 1)
                {
                    // The cleanup excludes the edited row by its existing idx, because this branch
                    // produces no new key.
                    string checkIfChangeRep = "update elite  set  e_rep = 0 , e_update_date ='" + now + "' where e_idx !=" + _eData.idx.ToString() + " and  c_idx ='" + companyId + "'";
                    sHelper.ExecuteNonQuery(checkIfChangeRep);
                }

            }


            // Success is judged only from the insert or update result. The outcome of the
            // representative cleanup is not checked.
            if (id > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
    }
}
