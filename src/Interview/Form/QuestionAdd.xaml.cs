/*
 * Lets the user build an ordered list of at most five interview questions for the shared
 * InterviewData, then opens the next or previous step window. The left list shows the questions of
 * one job category read from iv_question, optionally narrowed by a text search, and the right list
 * holds the picked questions. Items move between the lists by double-click or drag and drop, and
 * the right list can be reordered by dragging or with the up and down buttons. A search shows a
 * separate filtered list, so every move is mirrored into _questionItemList, the full list for the
 * category. New questions can be inserted and company questions soft-deleted, and either action
 * reloads the category.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using DevExpress.Xpf.Core;
using DevExpress.Xpf.Grid;
using System.Data;
using DevExpress.Xpf.Editors;

namespace ValreVio.Interview.Form
{
    public partial class QuestionAdd : ThemedWindow
    {
        /// <summary>
        /// The list box where the current drag or click started. The drop handlers compare its Name
        /// with the target's to tell a reorder or no-op apart from a move between lists.
        /// </summary>
        private ListBox _originListbox = null;

        /// <summary>
        /// The full question list for the current category, rebuilt from scratch by each
        /// GetQuestionData call. The left list shows either this list or a filtered copy of it from
        /// SearchQuestion.
        /// </summary>
        private List<QuestionItem> _questionItemList { get; set; }
        /// <summary>
        /// Shared wizard state passed between step windows. Its questionList holds the idx strings
        /// of the picked questions in display order.
        /// </summary>
        private InterviewData _iData;

        public QuestionAdd(InterviewData iData)
        {
            InitializeComponent();
            _iData = iData;
        }

        /// <summary>
        /// 윈도우 로드시
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // The order of these calls matters. GetAllData fills the right list from questions
            // picked earlier, and GetQuestionData must set lbQuestion.ItemsSource before
            // GetQuestionDefaultData reads its first element.
            lbJobCategory.ItemsSource = new JobCategoryModel().JobCategories;
            GetAllData();
            // Starts on the fixed category id 468, which is paired with the name "인성". Refresh
            // uses the same pair when no category text block exists.
            GetQuestionData(468, "인성");
            GetQuestionDefaultData();
        }

        /// <summary>
        /// 다음버튼 클릭시
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnNext_Click(object sender, RoutedEventArgs e)
        {
            // Keeps the right list's visual order, so the order set by dragging or the up and down
            // buttons is the order handed to Confirm.
            _iData.questionList = lbQuestionFinal.Items.Cast<QuestionItem>().Select(q => q.idx).ToList();

            if (_iData.questionList.Count == 0)
            {
                ThemedMessageBox.Show("cylerio 인터뷰", "질문을 입력해주세요.");
                return;
            }

            new Confirm(_iData).Show();
            this.Close();
        }

        /// <summary>
        /// 이전버튼 클릭시
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnPrev_Click(object sender, RoutedEventArgs e)
        {
            // Saves the selection before going back, so Add and a later QuestionAdd see the same
            // picks. GetAllData then rebuilds the right list from these ids.
            _iData.questionList = lbQuestionFinal.Items.Cast<QuestionItem>().Select(q => q.idx).ToList();

            new Add(_iData).Show();
            this.Close();
        }

        /// <summary>
        /// 직접 문항 입력하는 텍스트 박스에서 엔터치면 디비에 삽입후 조회
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtQuestion_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key != System.Windows.Input.Key.Enter)
            {
                return;
            }

            // Whitespace-only input is rejected here. InsertDataQuestion performs the same check
            // and would otherwise return without any message.
            if (txtQuestion.Text.Trim() == "")
            {
                ThemedMessageBox.Show("cylerio 인터뷰", "질문을 입력해주세요.");
                return;
            }

            InsertDataQuestion();
        }

        /// <summary>
        /// 검색창에서 엔터시
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtSearchQuestion_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Enter)
            {
                SearchQuestion();
            }
        }

        /// <summary>
        /// 왼쪽 리스트에서 클릭후 오른쪽으로 드래그 했을 시 이벤트
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Question_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            ListBox objSender = (ListBox)sender;
            // The count is taken before any change and checked against the cap of five only when
            // adding from the left list.
            int rowCount = lbQuestionFinal.Items.Count;
            _originListbox = objSender;

            // Hit-tests the click point to find which item was clicked. Null means the click fell
            // on empty space or the scrollbar, so neither a move nor a drag starts.
            object data = GetDataFromListBox(_originListbox, e.GetPosition(objSender));

            if (data == null)
            {
                return;
            }

            QuestionItem question = data as QuestionItem;

            if (objSender.Name == "lbQuestion")
            {
                // 더블클릭한 경우
                if (e.ClickCount == 2)
                {
                    if (question != null)
                    {
                        if (rowCount == 5)
                        {
                            ThemedMessageBox.Show("cylerio 인터뷰", "질문은 최대 5개까지 추가할 수 있습니다.");
                            return;
                        }

                        // Moves the item by adding it to the right list's Items and removing it
                        // from the left list's backing List. Refresh is then needed because a
                        // plain List raises no change notifications.
                        lbQuestionFinal.Items.Add(question);
                        ((List<QuestionItem>)lbQuestion.ItemsSource).Remove(question);
                        // When the left list is showing _questionItemList itself, the previous
                        // line already removed the item, and List.Remove simply returns false
                        // here.
                        _questionItemList.Remove(question); // 검색 결과 목록이면 원본에서도 제거
                        lbQuestion.Items.Refresh();
                    }
                }
                else
                {
                    // Starts a blocking drag with the QuestionItem as payload. The Drop handlers
                    // read it back through GetData(typeof(QuestionItem)).
                    DragDrop.DoDragDrop(objSender, data, DragDropEffects.Move);
                }
            }
            // 오른쪽 리스트인 경우 클릭후 왼쪽으로 드래그 했을 시 이벤트
            else
            {
                // 더블클릭한 경우
                if (e.ClickCount == 2)
                {
                    ((List<QuestionItem>)lbQuestion.ItemsSource).Add(question);
                    // Adds to the master list only when a search result is on display; otherwise
                    // the previous line already added to it and the item would appear twice.
                    if (lbQuestion.ItemsSource != _questionItemList) _questionItemList.Add(question); // 검색 결과 목록이면 원본에도 추가
                    lbQuestion.Items.Refresh();
                    lbQuestionFinal.Items.Remove(question);
                    lbQuestionFinal.Items.Refresh();
                }
                else
                {
                    DragDrop.DoDragDrop(objSender, data, DragDropEffects.Move);
                }
            }
        }

        /// <summary>
        /// 기본 문항 데이터 가져오기
        /// </summary>
        private void GetQuestionDefaultData()
        {
            // A non-empty earlier selection is restored by GetAllData, so a default is added only
            // when nothing has been picked yet (or no InterviewData was given).
            if (_iData != null && _iData.questionList.Count != 0)
            {
                return;
            }

            // Takes the first question of the loaded category as the starting pick and removes it
            // from the left list so it does not appear in both lists.
            var firstItem = lbQuestion.ItemsSource.Cast<object>().ElementAt(0);

            lbQuestionFinal.Items.Add(firstItem);
            ((List<QuestionItem>)lbQuestion.ItemsSource).RemoveAt(0);
            lbQuestion.Items.Refresh();
        }

        /// <summary>
        /// 질문 검색하기
        /// </summary>
        private void SearchQuestion()
        {
            List<QuestionItem> questionItemList = _questionItemList;

            // Empty text restores the full category list. Text is otherwise trimmed, but an
            // all-space query is not treated as empty.
            if (txtSearchQuestion.Text == "")
            {
                lbQuestion.ItemsSource = _questionItemList;
            }
            else
            {
                // FindAll returns a new list, so later adds and removes on the displayed list have
                // to be mirrored into _questionItemList by the move handlers. Contains is ordinal
                // and case-sensitive: "팀" matches "팀워크" but "Team" does not match "team".
                List<QuestionItem> questionItemFind = _questionItemList.FindAll(x => x.question.Contains(txtSearchQuestion.Text.Trim()));

                questionItemList = questionItemFind;
                
                if (questionItemFind.Count != 0)
                {
                    questionItemList = questionItemFind;
                }

                // When nothing matches, questionItemFind is an empty list and the left list shows
                // no items.
                lbQuestion.ItemsSource = questionItemList;
                lbQuestion.DataContext = this;
            }
        }
        
        /// <summary>
        /// 오른쪽에서 왼쪽으로 드래그 앤 드롭 시
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lbQuestion_Drop(object sender, DragEventArgs e)
        {
            ListBox questionList = (ListBox)sender;

            // 같은 곳인 경우
            bool isSameOrigin = questionList.Name == _originListbox.Name;

            if (isSameOrigin)
            {
                return;
            }

            // Drops that carry anything other than a QuestionItem, such as text from another
            // program, are ignored.
            if (e.Data.GetData(typeof(QuestionItem)) == null)
            {
                return;
            }

            QuestionItem draggedQuestion = e.Data.GetData(typeof(QuestionItem)) as QuestionItem;

            // The source is the right list, whose items were added directly to Items, so the item
            // is removed from Items rather than from an ItemsSource.
            _originListbox.Items.Remove(draggedQuestion);
            _originListbox.Items.Refresh();
            ((List<QuestionItem>)questionList.ItemsSource).Add(draggedQuestion);
            // A drop into a filtered view must also reach the master list, or the item would
            // disappear after the search is cleared.
            if (questionList.ItemsSource != _questionItemList) _questionItemList.Add(draggedQuestion); // 검색 결과 목록이면 원본에도 추가
            questionList.Items.Refresh();
        }
        
        /// <summary>
        /// 왼쪽에서 오른쪽으로 드래그 앤 드롭 시
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lbQuestionFinal_Drop(object sender, DragEventArgs e)
        {
            ListBox questionFinalList = (ListBox)sender;

            // 같은 곳인 경우
            bool isSameOrigin = questionFinalList.Name == _originListbox.Name;

            // 같은 곳인 경우
            if (isSameOrigin)
            {
                // Reorder within the right list. The target index is the position of the item
                // under the drop point, or 0 when the drop lands on empty space.
                int insertIndex = 0;
                object data = GetDataFromListBox(lbQuestionFinal, e.GetPosition(questionFinalList));

                if (data != null)
                {
                    // The index is taken before the dragged item is removed. For example, dragging
                    // the item at index 3 onto the item at index 1 removes index 3 and inserts at
                    // 1, so it takes the place of the drop target and pushes the target down.
                    insertIndex = lbQuestionFinal.Items.IndexOf(data);
                }

                var obj = e.Data.GetData(typeof(QuestionItem)) as QuestionItem;
                lbQuestionFinal.Items.RemoveAt(lbQuestionFinal.Items.IndexOf(obj));
                lbQuestionFinal.Items.Insert(insertIndex, obj);
                lbQuestionFinal.SelectedIndex = insertIndex;
            }
            // 다른 곳인 경우
            else
            {
                int rowCount = questionFinalList.Items.Count;

                if (e.Data.GetData(typeof(QuestionItem)) != null)
                {
                    QuestionItem draggedQuestion = e.Data.GetData(typeof(QuestionItem)) as QuestionItem;
                    
                    // Caps the picked list at five. A sixth drop shows a message and leaves both
                    // lists unchanged.
                    if (rowCount == 5)
                    {
                        ThemedMessageBox.Show("cylerio 인터뷰", "질문은 최대 5개까지 추가할 수 있습니다.");
                        return;
                    }

                    ((List<QuestionItem>)_originListbox.ItemsSource).Remove(draggedQuestion);
                    _questionItemList.Remove(draggedQuestion); // 검색 결과 목록이면 원본에서도 제거
                    _originListbox.Items.Refresh();
                    questionFinalList.Items.Add(draggedQuestion);
                    questionFinalList.Items.Refresh();
                }
            }
        }

        /// <summary>
        /// 직무카테고리 변경 이벤트시
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lbJobCategory_SelectedItemChanged(object sender, SelectedItemChangedEventArgs e)
        {
            // NewItem is null when the selection is cleared. In that case the current question
            // list stays loaded.
            if (e.NewItem == null)
            {
                return;
            }

            JobCategory jobCategory = (JobCategory)e.NewItem;

            GetQuestionData(jobCategory.id, jobCategory.name);
        }

        /// <summary>
        /// 선택된 직무의 질문 테이터 가져오기
        /// </summary>
        /// <param name="id"></param>
        private void GetQuestionData(int id, string name)
        {
            // Each call replaces the master list, so any search filter and any local moves into
            // the left list are discarded and the list is reread from the database.
            _questionItemList = new List<QuestionItem>();

            SqlHelper helper = SqlHelper.GetInstanceNewApp(true);

            string strSQL = "";

            // The two queries differ only in the trailing OR. Because AND binds tighter than OR,
            // it adds the row whose idx is 1 whatever its type, category or delete flag.
            if(id == 468) // 인성
            {
                strSQL = "SELECT a.idx as idx ,com_idx as cidx,  que_question as question, job_idx, b.job_depth_1 as depth1, a.que_best_answer as best FROM iv_question as a left join iv_job_category as b on a.job_idx = b.idx  WHERE   (que_type='J' or que_type='C')  and " +
                    " job_idx='" + id.ToString() + "' and  a.delyn='N' and (com_idx is null or com_idx ='" + Data.CompanyID + "') or (a.idx = 1)";
            }
            else
            {
                strSQL = "SELECT a.idx as idx ,com_idx as cidx,  que_question as question, job_idx, b.job_depth_1 as depth1, a.que_best_answer as best FROM iv_question as a left join iv_job_category as b on a.job_idx = b.idx  WHERE   (que_type='J' or que_type='C')  and " +
                    " job_idx='" + id.ToString() + "' and  a.delyn='N' and (com_idx is null or com_idx ='" + Data.CompanyID + "')";
            }

            // Only rows with delyn='N' are returned, which is how a question soft-deleted by
            // btnDelQuestion_Click drops out on the next reload.
            DataTable dt = helper.ExecuteDataTable(strSQL);
            
            // The null checks on controls allow this to run before every named element is
            // available.
            if (dt == null)
            {
                if (lbQuestion != null)
                {
                    // 조회에 실패하면 빈 목록으로 표시
                    lbQuestion.ItemsSource = _questionItemList;
                }

                return;
            }

            foreach (DataRow dr in dt.Rows)
            {
                QuestionItem item = new QuestionItem();

                // JOB_DEPTH_1이 33이거나 문항번호 1번이면 인성문항
                if (dr["depth1"].ToString() == "33" || dr["idx"].ToString() == "1")
                {
                    item.isSoft = true;
                }
                else
                {
                    item.isSoft = false;
                }

                // A best answer stored as empty or as the literal text "null" counts as absent,
                // and bestAnswer stays unset for such rows.
                if (dr["best"].ToString() == "" || dr["best"] == null || dr["best"].ToString() == "null")
                {
                    item.hasBest = false;
                }
                else
                {
                    item.hasBest = true;
                    item.bestAnswer = dr["best"].ToString();
                }

                item.question = dr["question"].ToString();
                item.idx = dr["idx"].ToString();

                // A row with a company id is marked as a company question, and only those rows get
                // isDel set to Visible.
                if (!string.IsNullOrEmpty(dr["cidx"].ToString()))
                {
                    item.companyQuestion = true;
                    item.isDel = Visibility.Visible;
                }
                else
                {
                    item.companyQuestion = false;
                    item.isDel = Visibility.Hidden;
                }

                _questionItemList.Add(item);
            }

            if(txtbCategory != null)
            {
                txtbCategory.Text = name;
                // The Tag holds the category id as a string. InsertDataQuestion and Refresh later
                // convert it back with Convert.ToInt32 to know which category to write into or
                // reload.
                txtbCategory.Tag = id.ToString();
            }

            if(txtSearchQuestion != null)
            {
                // Clears the search box so that its text matches the unfiltered list set below.
                txtSearchQuestion.Text = "";
            }

            lbQuestion.ItemsSource = _questionItemList;
            lbQuestion.DataContext = this;
        }

        /// <summary>
        /// 문항 새로고침 클릭시
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnRefresh_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            Refresh();
        }

        /// <summary>
        /// 문항 검색 클릭시
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSearch_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            SearchQuestion();
        }

        /// <summary>
        /// 문항 추가하기
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAdd_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            InsertDataQuestion();
        }

        /// <summary>
        /// 문항을 사용하는지 확인
        /// </summary>
        /// <param name="selectedKey"></param>
        /// <param name="dt"></param>
        /// <returns></returns>
        private bool IsUseQuestion(string idx, DataTable dt)
        {
            // Returns true when idx appears as one whole entry in any row's comma-separated
            // i_question_list. Only values that contain a comma are split and checked; a value
            // holding a single id is skipped. For example, "3,12" matches "12" but not "1".
            foreach (DataRow dr in dt.Rows)
            {
                string selectedKey = dr["i_question_list"].ToString();

                if (selectedKey.IndexOf(',') != -1)
                {
                    string[] keys = selectedKey.Split(',');
                    bool isUse = keys.Contains(idx);

                    if (isUse)
                    {
                        return true;
                    }
                    
                }
            }

            return false;
        }
        
        /// <summary>
        /// item값 가져오기
        /// </summary>
        /// <param name="source"></param>
        /// <param name="point"></param>
        /// <returns></returns>
        private object GetDataFromListBox(ListBox source, Point point)
        {
            // Hit-tests the point, then climbs the visual tree from the element that was hit until
            // ItemFromContainer recognises an item container, returning that container's data
            // item.
            if (source.InputHitTest(point) is UIElement element)
            {
                object data = DependencyProperty.UnsetValue;

                while (data == DependencyProperty.UnsetValue)
                {
                    if (element == null)
                    {
                        return null;
                    }

                    data = source.ItemContainerGenerator.ItemFromContainer(element);

                    if (data == DependencyProperty.UnsetValue)
                    {
                        element = VisualTreeHelper.GetParent(element) as UIElement;
                    }

                    // Reaching the list box itself means the point was inside the list but not on
                    // any item, as with empty space or padding.
                    if (element == source)
                    {
                        return null;
                    }
                }                

                if (data != DependencyProperty.UnsetValue)
                {
                    return data;
                }
            }

            return null;
        }

        /// <summary>
        /// 리스트박스 목록 순서 올리기
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MoveUpButton_Click(object sender, RoutedEventArgs e)
        {
            int selectedIndex = lbQuestionFinal.SelectedIndex;

            // Fewer than two items means there is nothing to reorder, and the user is prompted to
            // add questions instead.
            if (lbQuestionFinal.Items.Count < 2)
            {
                ThemedMessageBox.Show("cylerio 인터뷰", "질문을 추가해주세요.");
                return;
            }

            if (lbQuestionFinal.SelectedItem != null)
            {
                //선택된 인덱스 변경 위해 선택된 아이템 값 가져오기
                QuestionItem item = lbQuestionFinal.SelectedItem as QuestionItem;

                // The item is taken out and reinserted one slot earlier. For example, with the
                // selection at index 2 it goes back in at index 1, and the selection follows it to
                // index 1.
                lbQuestionFinal.Items.RemoveAt(selectedIndex);

                if(selectedIndex != 0)
                {
                    lbQuestionFinal.Items.Insert(selectedIndex - 1, item);
                }
                else
                {
                    // The first item is put back where it was, so moving it up changes nothing in
                    // the list.
                    lbQuestionFinal.Items.Insert(selectedIndex, item);
                }

                lbQuestionFinal.SelectedIndex = selectedIndex - 1;
            }
        }

        /// <summary>
        /// 리스트박스 목록 순서 내리기
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MoveDownButton_Click(object sender, RoutedEventArgs e)
        {
            int selectedIndex = lbQuestionFinal.SelectedIndex;

            if (lbQuestionFinal.SelectedItem != null)
            {
                QuestionItem item = lbQuestionFinal.SelectedItem as QuestionItem;

                lbQuestionFinal.Items.RemoveAt(selectedIndex);

                // The count is read after removal, so it equals the original index of the last
                // item. For example, with three items and the selection at 0, the count becomes 2
                // and the item is reinserted at 1.
                int count = lbQuestionFinal.Items.Count;

                if(selectedIndex != count)
                {
                    lbQuestionFinal.Items.Insert(selectedIndex + 1, item);
                }
                else
                {
                    // The last item is put back at its original index and stays last.
                    lbQuestionFinal.Items.Insert(selectedIndex, item);
                }    

                lbQuestionFinal.SelectedIndex = selectedIndex + 1;
            }
        }

        /// <summary>
        /// 선택된 문항들 보여주기
        /// </summary>
        private void GetAllData()
        {
            if (_iData == null)
            {
                return;
            }

            // Looks up the question texts first, then matches them to the ids by position in the
            // loop below.
            List<string> selectQuestionList = GetConvertStringSelectQuestionList(_iData.questionList);

            for (int i = 0; i < _iData.questionList.Count; i++)
            {
                SqlHelper helper = SqlHelper.GetInstanceNewApp(true);

                // Runs one lookup per picked question to read the category depth, which sets the
                // isSoft flag the same way as GetQuestionData.
                string strSQL2 = "select b.job_depth_1 FROM iv_question as a left join iv_job_category as b on a.job_idx = b.idx where a.idx  ='" + _iData.questionList[i] + "'";

                string depth1 = helper.ExecuteReader(strSQL2);

                QuestionItem item = new QuestionItem();

                if(depth1 == "33" || _iData.questionList[i] == "1" )
                {
                    item.isSoft = true;
                }
                else
                {
                    item.isSoft = false;
                }

                item.question = selectQuestionList[i];
                item.idx = _iData.questionList[i];
                // Restored items get the current company id and a hidden delete button, unlike
                // items loaded by GetQuestionData, which set companyQuestion and isDel from each
                // row.
                item.cIdx = Convert.ToInt32(Data.CompanyID);
                item.isDel = Visibility.Hidden;

                lbQuestionFinal.Items.Add(item);
            }
        }

        /// <summary>
        /// 문항 인덱스 문항(질문)으로 변경
        /// </summary>
        /// <param name="selectQuestionList"></param>
        /// <returns></returns>
        private List<string> GetConvertStringSelectQuestionList(List<string> selectQuestionList)
        {
            // Sends one query per id and skips empty ids, so the returned texts keep the input
            // order but omit positions that held an empty string.
            SqlHelper helper = SqlHelper.GetInstanceNewApp(true);
            List<string> convertStringSelectQuestionList = new List<string>();

            foreach (string i in selectQuestionList)
            {
                if(i != "")
                {
                    string questionString = helper.ExecuteReader("SELECT que_question from iv_question where idx = " + i);
                    convertStringSelectQuestionList.Add(questionString);
                }
            }

            return convertStringSelectQuestionList;
        }

        #region 공통 함수

        /// <summary>
        /// 문항 추가하기
        /// </summary>
        private void InsertDataQuestion()
        {         
            // A missing Tag means no category has been shown yet, so the new question would have
            // no job_idx to be stored under.
            if (txtbCategory.Tag == null || txtQuestion.Text.Trim() == "" )
            {
                return;
            }

            int jobIndex = Convert.ToInt32(txtbCategory.Tag);

            // Strips line breaks and the escaped sequences \r and \n, then doubles backslashes and
            // single quotes so the text fits inside a quoted SQL literal. For example, "It's a\\b"
            // becomes "It''s a\\\\b".
            string question = txtQuestion.Text.Replace("\n", "").Replace("\r", "").Replace("\\r", "").Replace("\\n", "").Replace("\\", "\\\\").Replace("'", "''").Trim();

            SqlHelper helper = SqlHelper.GetInstanceNewApp(true);

            // The category's depth value decides the stored que_type: 33 gives "C" and any other
            // value gives "J".
            int depth = helper.ExecuteScalar("select job_depth_1 from iv_job_category where idx='" + jobIndex.ToString() + "'");

            string type = "";

            if (depth == 33)
            {
                type = "C"; // 인성
            }
            else
            {
                type = "J"; // 직무
            }

            // New questions are saved with the current company id, which makes them company
            // questions with a visible delete button after the reload. Both wait and answer time
            // are fixed at 30.
            int n = helper.ExecuteNonQuery("insert into iv_question (que_question ,com_idx,job_idx,que_wait_time, que_answer_time,que_type, que_reg_date) values ('" + question + "','" + Data.CompanyID + "','" + jobIndex.ToString() 
                + "',30,30,'"+type+"','" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "' )");

            // A positive affected-row count counts as success. The category is then reloaded so
            // the new row appears, which also clears the search box.
            if ( n > 0)
            {
                GetQuestionData(jobIndex, txtbCategory.Text);
                txtQuestion.Text = "";
            }
            else
            {
                ThemedMessageBox.Show("cylerio 인터뷰", "질문을 저장하지 못했습니다. 고객센터로 문의해주시겠습니까?");
            }
        }

        /// <summary>
        /// 참조 문항 받은 후 Refresh
        /// </summary>
        private void Refresh()
        {
            if(txtbCategory != null)
            {
                // Reloads whichever category was shown last, using the id kept in the Tag and the
                // displayed name.
                GetQuestionData(Convert.ToInt32(txtbCategory.Tag), txtbCategory.Text);
            }
            else
            {
                GetQuestionData(468, "인성");
            }
        }
        #endregion

        #region 질문 삭제

        /// <summary>
        /// 질문 삭제하기 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDelQuestion_Click(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // The button's Tag carries the idx of the question to delete. A missing or empty Tag
            // stops the handler before any prompt is shown.
            Button target = sender as Button;

            if (target == null || target.Tag == null)
            {
                return;
            }

            string sIndex = target.Tag.ToString();

            if (sIndex == "")
            {
                return;
            }

            MessageBoxResult rs = ThemedMessageBox.Show("cylerio 인터뷰", "선택한 질문을 삭제 하시겠습니까?", MessageBoxButton.YesNo);

            if (rs == MessageBoxResult.Yes)
            {
                SqlHelper helper = SqlHelper.GetInstanceNewApp(true);

                // Marks the row as deleted and records the time instead of removing it. The reload
                // then hides it because GetQuestionData reads only rows with delyn='N'.
                helper.ExecuteNonQuery("update iv_question set  delyn='Y', que_del_date='" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "' where idx ='" + sIndex + "'");
                Refresh();
            }
        }

        #endregion

    }

    /// <summary>
    /// One question as shown in both lists. idx is the iv_question key kept as a string, so it can
    /// go straight into InterviewData.questionList; isDel holds a Visibility value, not a bool;
    /// companyQuestion marks rows with a company id; and isSoft, hasBest and bestAnswer are filled
    /// from the category depth and best-answer columns.
    /// </summary>
    public class QuestionItem
    {
        public string question { get; set; }
        public string idx { get; set; }
        public int cIdx { get; set; }
        public bool companyQuestion { get; set; }
        public bool isSoft { get; set; }

        public bool hasBest { get; set; }
        public string bestAnswer { get; set; }
        public Visibility isDel { get; set; }
    }
}
