/*
 * Edits one talent profile: a name, a memo and exactly three keywords chosen from twelve
 * checkboxes, stored in eliteValues as "keyword:weight" pairs joined by '/'. The window loads all
 * of the current company's profiles from the elite table into cbCategory. Picking a profile, or
 * typing an existing name, fills the memo and checks that profile's keywords. The checkbox events
 * keep _eliteKeywordList in step with the boxes and cap it at three. Next builds an EliteData that
 * keeps the saved weight of any keyword still chosen and hands it to WeightAdd. Deleting a profile
 * also unlinks the interviews that used it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using DevExpress.Xpf.Core;
using MySql.Data.MySqlClient;

namespace ValreVio.Elite.Form
{
    /// <summary>
    /// AddElite.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class AddElite : ThemedWindow
    {

        /// <summary>
        /// The profile being worked on. It is replaced by a combo pick or by a blank profile, and
        /// GenerateEliteData reads its saved weights.
        /// </summary>
        private EliteData _eData;

        /// <summary>
        /// Keywords currently checked, in the order they were checked. GenerateEliteData requires
        /// exactly three.
        /// </summary>
        private List<string> _eliteKeywordList = null;

        /// <summary>
        /// Passed on to WeightAdd. When it is set and data is given, it also locks the category
        /// controls.
        /// </summary>
        private bool _isEdit;

        public AddElite(EliteData data, bool isEdit)
        {
            _isEdit = isEdit;
            InitializeComponent();
            // Must exist before GetData checks any boxes, because each check adds to this list
            // through cbElite_Checked.
            this._eliteKeywordList = new List<string>();

            if (data == null)
            {
                this._eData = new EliteData();
                this.GetAllData();
            }
            else
            {
                this._eData = data;
                this.GetData();
                // GetAllData runs after GetData and, given a category, leaves SelectedIndex at -1.
                // SelectionChanged returns on a null selection, so the fields GetData filled stay.
                this.GetAllData(_eData.category);
                
                
                if (isEdit)
                {
                    this.txtCategory.IsEnabled = false;
                    this.cbCategory.IsEnabled = false;
                }
            }
        }

        private void GetData()
        {
            if (_eData == null) return;
            txtCategory.Text = _eData.category;
            txtMemo.Text = _eData.comment;
            // For example, "A:0.5/B:0.3/C:0.2" checks A, B and C. Any other number of '/' parts
            // checks nothing.
            var keywords = _eData.eliteValues.Split('/');

            if (keywords.Length == 3)
            {
                foreach (var keyword in keywords)
                {
                    var kwords = keyword.Split(':');
                    if (kwords.Length == 2)
                    {
                        // Checking a box raises cbElite_Checked, which adds the keyword to
                        // _eliteKeywordList.
                        EliteKeywordCheck(kwords[0]);
                    }
                }
            }
            
        }

        /// <summary>
        /// With an empty keyword, unchecks all twelve boxes. Otherwise checks each box whose
        /// Content equals the keyword and leaves the rest as they are. Each box is looked up by the
        /// name cbKeyword1 to cbKeyword12 and cast to CheckBox.
        /// </summary>
        private void EliteKeywordCheck(string keyword)
        {
            for (int i = 1; i <= 12; i++)
            {
                var key = "cbKeyword" + i.ToString();
                CheckBox item = (CheckBox)FindName(key);
                if (keyword == "")
                {
                    item.IsChecked = false;
                }
                if (item.Content.ToString() == keyword)
                {
                    item.IsChecked = true;
                }
            }
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        private void btnNext_Click(object sender, RoutedEventArgs e)
        {
            // For a new profile, idx is the default value of a fresh EliteData.
            var eData = this.GenerateEliteData(this._eData.idx);
            if (eData == null) return;

            // The built data moves on to WeightAdd, and this window closes once that window is
            // shown.
            WeightAdd weightAdd = new WeightAdd(eData, _isEdit);
            weightAdd.Show();
            this.Close();
        }

        private void txtCategory_Validate(object sender, DevExpress.Xpf.Editors.ValidationEventArgs e)
        {
            // Only a null value is rejected here; a blank name is caught later by
            // GenerateEliteData.
            if(e.Value == null)
            {
                e.IsValid = false;
                e.ErrorType = DevExpress.XtraEditors.DXErrorProvider.ErrorType.Information;
                e.ErrorContent = "인재상명을 입력해주세요";
                return;
            }

            e.IsValid = true;
            e.ErrorType = DevExpress.XtraEditors.DXErrorProvider.ErrorType.None;
            e.ErrorContent = "";
        }

        private void cbElite_Checked(object sender, RoutedEventArgs e)
        {
            var sCheck = sender as CheckBox;
            // A fourth check is undone at once. If that raises CheckBox_Unchecked, Remove finds
            // nothing, because the keyword was never added.
            if(this._eliteKeywordList.Count >= 3)
            {
                sCheck.IsChecked = false;
                return;
            }

            this._eliteKeywordList.Add(sCheck.Content.ToString());
        }

        private void CheckBox_Unchecked(object sender, RoutedEventArgs e)
        {
            var sCheck = sender as CheckBox;
            // List.Remove drops the first match and does nothing when the keyword is absent.
            this._eliteKeywordList.Remove(sCheck.Content.ToString());
        }

        private void cbCategory_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if(cbCategory.SelectedItem == null)
            {
                return;
            }

            EliteData eData = (EliteData)cbCategory.SelectedItem;
            txtCategory.Text = eData.category;
            txtMemo.Text = eData.comment;
            // The same three-pair rule as GetData applies to the picked profile. The previous
            // checks are cleared first, then its keywords are checked before it becomes _eData.
            EliteKeywordCheck("");
            var keywords = eData.eliteValues.Split('/');

            if (keywords.Length == 3)
            {
                foreach (var keyword in keywords)
                {
                    var kwords = keyword.Split(':');
                    if (kwords.Length == 2)
                    {
                        EliteKeywordCheck(kwords[0]);
                    }
                }
            }

            // Storing the pick here makes GenerateEliteData reuse this profile's saved weights.
            this._eData = eData;
        }

        private void btnCategoryDel_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // The clicked image's Tag holds the profile's e_idx. Nothing is deleted unless the
            // user answers Yes.
            var tag = ((Image)e.OriginalSource).Tag;
            var eIdx = tag.ToString();
            if (ThemedMessageBox.Show("cylerio 인터뷰", "선택한 인재상의 정보를 정말 삭제하시겠습니까?", MessageBoxButton.YesNo) == MessageBoxResult.Yes)
            {
                this.DeleteCategory(eIdx);
            }
        }

        /// <summary>
        /// Shows a message and returns null when the trimmed name is blank or the count of checked
        /// keywords is not three. Otherwise it builds the eliteValues string and an EliteData.
        /// </summary>
        private EliteData GenerateEliteData(int eidx)
        {
            EliteData eData = null;

            if (this.txtCategory.Text.Trim() == "")
            {
                ThemedMessageBox.Show("cylerio 인터뷰", "인재상명칭을 입력해주세요.");
                return null;
            }

            if (_eliteKeywordList.Count != 3)
            {
                ThemedMessageBox.Show("cylerio 인터뷰", "인재상 키워드 3개를 선택해주세요.");
                return null;
            }

            // 코멘트
            var memo = txtMemo.Text.Trim(); ;

            // 인재상명
            var category = this.txtCategory.Text.Trim();

            // 키워드
            var keyWordList = "";
            foreach (var each in _eliteKeywordList)
            {
                // Each chosen keyword keeps the weight it had in _eData, or gets "0.0" if it had
                // none. For example, _eData "A:0.5/B:0.3/C:0.2" with A, B and D checked gives
                // "A:0.5/B:0.3/D:0.0".
                var keyWordData = "0.0";
                if (_eData != null && _eData.eliteValues != "")
                {
                    var keyWords = _eData.eliteValues.Split('/');
                    if (keyWords.Length == 3)
                    {
                        foreach (var keyword in keyWords)
                        {
                            var kwords = keyword.Split(':');
                            if (kwords.Length == 2)
                            {
                                if (each == kwords[0]) {
                                    keyWordData = kwords[1];
                                }
                            }
                        }
                    }
                }

                keyWordList += string.Format("{0}:{1}/", each, keyWordData);
            }
            // Drops the trailing '/' left by the loop. With three keywords there is always one to
            // remove.
            keyWordList = keyWordList.Remove(keyWordList.LastIndexOf('/'), 1);

            // With a combo item selected, that same object is changed in place: only its memo and
            // keywords are updated, and its category and idx stay as loaded. Otherwise a new
            // profile takes eidx, the current user, the typed name and the company.
            if (cbCategory.SelectedItem != null)
            {
                eData = (EliteData)cbCategory.SelectedItem;
                eData.comment = memo;
                eData.eliteValues = keyWordList;
            }
            else
            {
                eData = new EliteData();
                eData.idx = eidx;
                eData.writer = Data.UserID;
                eData.category = category;
                eData.comment = memo;
                eData.companyID = Data.CompanyID;
                eData.eliteValues = keyWordList;
            }

            return eData;
        }

        /// <summary>
        /// Loads every profile of the current company into cbCategory, with the company id escaped
        /// into the query.
        /// </summary>
        private void GetAllData(string selectCategory = "")
        {
            int selectedIndex = 0;
            DataTable dt = SqlHelper.GetInstance().ExecuteDataTable("select e_values, e_category as category, c_idx, e_idx, e_writer, e_comment" +
                                                                    "  from elite where c_idx = '" + MySqlHelper.EscapeString(Data.CompanyID + "") + "'");
            List<EliteData> eliteData = new List<EliteData>();
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                EliteData iData = new EliteData();
                DataRow row = dt.Rows[i];

                // Records the last row whose trimmed category equals selectCategory.
                if(selectCategory == row["category"].ToString().Trim())
                {
                    selectedIndex = i;
                }
                
                iData.idx = Convert.ToInt32(row["e_idx"]);
                iData.category = row["category"].ToString();
                iData.writer = row["e_writer"].ToString();
                iData.comment = row["e_comment"].ToString();
                iData.eliteValues = row["e_values"].ToString();
                eliteData.Add(iData);
            }

            // With no rows, the empty list replaces the previous one.
            this.cbCategory.ItemsSource = eliteData;

            // The index is applied only when selectCategory is empty and a row after the first has
            // a blank trimmed category. In every other case, including any named category, nothing
            // is selected.
            if(selectCategory == "" && selectedIndex > 0)
            {
                this.cbCategory.SelectedIndex = selectedIndex;
            } 
            else
            {
                this.cbCategory.SelectedIndex = -1;
            }
        }

        private void DeleteCategory(string eIdx)
        {
            SqlHelper sql = SqlHelper.GetInstance();
            var safeIdx = MySqlHelper.EscapeString(eIdx + "");
            if (sql.ExecuteNonQuery("delete from elite where e_idx ='" + safeIdx + "';") > 0)
            {
                // Runs only when the delete removed a row. It clears the link from this company's
                // interviews that pointed at the deleted profile.
                sql.ExecuteNonQuery("update interview set e_idx = NULL where  c_idx ='" + MySqlHelper.EscapeString(Data.CompanyID + "") + "' and e_idx ='" + safeIdx + "' ;");
                // Reloading with no category also leaves the combo with nothing selected.
                this.GetAllData();
                ThemedMessageBox.Show("cylerio 인터뷰", "삭제되었습니다.");
            }
        }

        private void txtCategory_LostFocus(object sender, RoutedEventArgs e)
        {
            bool existField = false;
            var index = 0;
            // Uses an exact, case-sensitive match against the trimmed text, and index stops at the
            // first matching item.
            foreach (var item in cbCategory.Items)
            {
                if(((EliteData)item).category.ToString() == this.txtCategory.Text.Trim())
                {
                    existField = true;
                    break;
                }

                index++;
            }

            if (existField) {
                // Selecting raises cbCategory_SelectionChanged, which fills the memo and keywords
                // from that profile.
                this.cbCategory.SelectedIndex = index;
            }
            else
            {
                // A new name starts a blank profile. Memo, saved weights and all keyword boxes are
                // cleared, so GenerateEliteData gives every keyword "0.0". The picked profile
                // itself is left as loaded.
                this.cbCategory.SelectedIndex = -1;
                this.txtMemo.Text = "";
                this._eData = new EliteData();
                EliteKeywordCheck("");
            }
        }
    }
}
