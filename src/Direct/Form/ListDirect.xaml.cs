/*
 * Shows the current company's directly entered applicants in a grid, with a PDF preview of the
 * resume for the clicked row. BindData reloads the rows from the applicant_direct table into the
 * shared _apList. The add, edit, delete and Excel import actions all end by calling BindData
 * again. Grid selection is copied into each applicant's isSelected flag, and the interview button
 * hands the whole list to the Request view, which reads those flags. An Excel import is first
 * checked cell by cell by ReadExcel, then inserted row by row on a BackgroundWorker, with resume
 * PDFs copied next to the program.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using DevExpress.Data;
using DevExpress.Mvvm.UI;
using DevExpress.Spreadsheet;
using DevExpress.Xpf.Charts;
using DevExpress.Xpf.Core;
using DevExpress.Xpf.Docking;
using ValreVio.Applicant;
using ValreVio.Applicant.Form;
using DevExpress.Xpf.Grid;
using DevExpress.Xpf.Printing;
using DevExpress.XtraReports.UI;
using System.Net.Mail;
using System.Net.Mime;
using DevExpress.Xpf.WindowsUI;
using System.Diagnostics;
using System.Windows.Forms;
using MySql.Data.MySqlClient;

namespace ValreVio.Direct.Form
{
    /// <summary>
    /// Interaction logic for ListDirect.xaml
    /// </summary>
    public partial class ListDirect : System.Windows.Controls.UserControl
    {
        /// <summary>
        /// Bound as the DataContext in the constructor; its IsWaitIndicatorVisible is switched on
        /// for the length of an Excel import.
        /// </summary>
        WaitIndicator _wait;
        /// <summary>
        /// Created by SetNotification, which must run before ShowMessage can use it.
        /// </summary>
        NotificationService _notice;

        /// <summary>
        /// A new worker is created for each upload, so the handlers are attached to each worker
        /// only once.
        /// </summary>
        BackgroundWorker _wkJob;



        #region 유저 컨트롤 초기화 - ListDirect()
        /// <summary>
        /// The same list instance the caller passed in: BindData clears and refills it in place, so
        /// the caller sees the reloaded applicants too.
        /// </summary>
        List<ValreVio.Applicant.Applicant> _apList;
		/// <summary>
		/// The wait cursor covers the synchronous database load in BindData, and it is reset at the
		/// end of the constructor.
		/// </summary>
		public ListDirect(List<ValreVio.Applicant.Applicant> apList)
		{			
			System.Windows.Input.Mouse.OverrideCursor = System.Windows.Input.Cursors.Wait;
			InitializeComponent();
			_apList = apList;
            _wait = new WaitIndicator();
            DataContext = _wait;
            // The resume layout panel starts hidden.
            dockManager.DockController.Hide(layoutResume);
            SetNotification();
			BindData();
            if (_apList != null && _apList.Count > 0)
            {
                // Only the first, highest ap_idx applicant is previewed, because BindData orders
                // the rows by ap_idx descending.
                GetResumeReport(_apList[0].personalInfo); //리스트의 첫번째 이력서 지원자 불러옴
            }
            btnUpload.Visibility = Visibility.Visible;
            btnDownload.Visibility = Visibility.Visible;
            System.Windows.Input.Mouse.OverrideCursor = null;
        }
        #endregion

        private void SetNotification()
        {
            _notice = new NotificationService();
            DataTemplate template = FindResource("MessageTemplate") as DataTemplate;
            _notice.ApplicationId = "TallerexInterview";
            _notice.ApplicationName = "TallerexInterview";
            _notice.UseWin8NotificationsIfAvailable = true;
            _notice.CreateApplicationShortcut = true;
            _notice.CustomNotificationTemplate = template;
            _notice.CustomNotificationDuration = TimeSpan.FromSeconds(2);
            _notice.CustomNotificationPosition = NotificationPosition.BottomRight;
            _notice.CustomNotificationVisibleMaxCount = 10;
            ShellHelper.TryCreateShortcut(
                            _notice.ApplicationId, _notice.ApplicationName, null);
        }
        /// <summary>
        /// The stored file name is tried first under the site's folder. If that file is missing, an
        /// ap_idx found through a join with the applicant table is appended before ".pdf", so
        /// "a.pdf" with idx 12 becomes "a_12.pdf". When neither file exists, the message text is
        /// shown instead of the viewer.
        /// </summary>
        private void GetResumeReport(PersonalInfo pInfo)
        {
            string query = "SELECT a.ap_idx from applicant_direct as d JOIN applicant as a on d.ap_name = a.ap_name WHERE a.ap_filename LIKE '%" + Escape(pInfo.name) + "_" + Escape(pInfo.phone) +
                "%'";
            // Both the message and the viewer are hidden first, so that exactly one of them
            // becomes visible, or neither when the path is empty.
            txtMessage.Visibility = System.Windows.Visibility.Collapsed;
            pdfResume.Visibility = System.Windows.Visibility.Collapsed;

            if (pInfo != null)
            {
                Util util = new Util();
                String path = util.GetFilePath(pInfo.site);
                path += pInfo.resumeFileName;

                if (path == null || path == "")
                {
                    return;
                }

                if (new FileInfo(path).Exists)
                {
                    pdfResume.OpenDocument(path);
                    pdfResume.Visibility = System.Windows.Visibility.Visible;
                    return;
                }

                // The lookup matches applicant file names that contain the name and phone joined
                // by an underscore.
                string idx = SqlHelper.GetInstance().ExecuteReader(query);
                // Replace changes every ".pdf" in the path, not only the extension.
                path = path.Replace(".pdf", "_"+idx+".pdf");
                FileInfo f = new FileInfo(path);
                if (!string.IsNullOrEmpty(idx) && f.Exists)
                {
                    pdfResume.OpenDocument(path);
                    pdfResume.Visibility = System.Windows.Visibility.Visible;
                    return;
                }
                txtMessage.Visibility = System.Windows.Visibility.Visible;
            }
        }

        /// <summary>
        /// 지원자 테이블에 값 바인드 - BindData()
        /// </summary>
        private void BindData()
        {
            // The list is emptied before it is refilled, so repeated calls do not pile up entries.
            if (_apList != null)
            {
                _apList.Clear();
            }
            SqlHelper sh = SqlHelper.GetInstance();
            // The SQL aliases here are the DataTable column names read in the loop below.
            string query = "select ap_idx as idx, ap_resume as resume, ap_site as site, ap_title as title, ap_name as name, ap_phone as phone" +
                ",ap_age as age, ap_gender as gender, ap_career as career, ap_address as address, ap_education as education, " +
                " ap_major as major,ap_school as school, ap_hope_salary as salary, date, ap_status as status, date as registerdate  from applicant_direct where c_idx = " + Data.CompanyID;
            query += " order by ap_idx desc";

			DataTable dtResume = sh.ExecuteDataTable(query);
			// These extra columns are added so that photo and view values can be written back into
			// each row.
			dtResume.Columns.Add("select");
			dtResume.Columns.Add("photo");
			dtResume.Columns.Add("filename");
			dtResume.Columns.Add("view");
			dtResume.Columns.Add("personalQuestion1");
			dtResume.Columns.Add("personalQuestion2");
			dtResume.Columns.Add("personalQuestion3");
			if (dtResume.Rows.Count > 0) // 검색 출력
			{
				Util util = new Util();
				util.GetFilePath("직접입력");
				ValreVio.Applicant.Applicant a = null;
				foreach (DataRow dr in dtResume.Rows)
				{
					a = new ValreVio.Applicant.Applicant();
					PersonalInfo pInfo = new PersonalInfo();
					// DateTime.Parse throws if the date column is empty or not a date, which
					// aborts the whole reload.
					pInfo.applyDate = DateTime.Parse(dr["date"].ToString()).ToString("yyyy/MM/dd HH:mm");
					pInfo.idx = dr["idx"].ToString();
					pInfo.site = dr["site"].ToString();
					pInfo.name = dr["name"].ToString();
					pInfo.gender = dr["gender"].ToString();
					pInfo.phone = dr["phone"].ToString();
					// A blank or non-numeric age (an Excel cell such as "30세") is shown as no age.
					pInfo.age = int.TryParse(dr["age"].ToString(), out int age)?age:0;
					pInfo.jobTitle = dr["title"].ToString();
					pInfo.hopeSalary = dr["salary"].ToString();
					pInfo.education = dr["education"].ToString();
					pInfo.schoolName = dr["school"].ToString();
					// A numeric career gets the "년" suffix, so "3" becomes "3년". An empty value or
					// "신입" is shown unchanged. The import strips "년" again before storing.
					// intCareer holds the years in months, as the other sites do.
					if (dr["career"].ToString() != "" && dr["career"].ToString() != "신입")
					{
						pInfo.career = dr["career"].ToString() + "년";
						int.TryParse(dr["career"].ToString(), out int careerYears);
						pInfo.intCareer = careerYears * 12;
					}
					else
						pInfo.career = dr["career"].ToString();
					pInfo.address = dr["address"].ToString();
					pInfo.schoolMajor = dr["major"].ToString();
					pInfo.status = dr["status"].ToString();

					// Gender picks a fixed icon. Any value other than the two matched ones leaves
					// the photo empty.
					if (pInfo.gender == "남")
					{
						pInfo.photo = "/Images/Icon/man-large.png";
					}
					else if (pInfo.gender == "여")
					{
						pInfo.photo = "/Images/Icon/woman-large.png";
					}
					else
					{
						pInfo.photo = null;
					}
					dr["photo"] = pInfo.photo;

					// The view column holds the label shown in the grid, and it stays empty when
					// there is no resume file name.
					pInfo.view = string.IsNullOrEmpty(dr["resume"].ToString())? "" :"보기";
                    dr["view"] = pInfo.view;
					pInfo.resumeFileName = dr["resume"].ToString();

					DateTime lastDate = DateTime.Parse(dr["date"].ToString());
					string modifiedApplyDate = lastDate.ToString("yyyy/MM/dd HH:mm");
					pInfo.applyDate = modifiedApplyDate;
					pInfo.status = dr["status"].ToString();

					if ((string)dr["gender"] == "남")
					{
						pInfo.photo = "/Images/Icon/man-large.png";
						dr["photo"] = "/Images/Icon/man-large.png";
					}
					else if ((string)dr["gender"] == "여")
					{
						pInfo.photo = "/Images/Icon/woman-large.png";
						dr["photo"] = "/Images/Icon/woman-large.png";
					}
					else
					{
						dr["photo"] = null;
					}

					if (dr["resume"] == null || dr["resume"].ToString() == "")
					{
						dr["view"] = "";
					}
					else
					{
						dr["view"] = "보기";
					}

					pInfo.view = dr["view"].ToString();
					pInfo.resumeFileName = dr["resume"].ToString();
				

					a.personalInfo = pInfo;

					_apList.Add(a);
				}
				// The grid gets the same PersonalInfo objects that _apList holds, so flags set on
				// grid items are seen through _apList.
				gridList.ItemsSource = _apList.Select((ValreVio.Applicant.Applicant ap) => ap.personalInfo).ToList();

			}
			else //검색 없음
			{
				// With no rows, the grid source is cleared, so deleted applicants do not linger on
				// screen.
				gridList.ItemsSource = null;
			}
		
        }
        /// <summary>
        /// Double-clicking a row toggles its selection, which fires the selection handler and
        /// updates the interview button.
        /// </summary>
        private void OnRowDoubleClick(object sender, RowDoubleClickEventArgs e)
        {
            int rowHandle = e.HitInfo.RowHandle;
            if (gridList.GetSelectedRowHandles().Contains(rowHandle))
                gridList.UnselectItem(rowHandle);
            else
                gridList.SelectItem(rowHandle);
        }

        /// <summary>
        /// 지원자 수정 팝업창 띄움, 하단 적용 버튼 클릭시 수정 및 재조회 - btnModify_Click(object sender, RoutedEventArgs e)
        /// </summary>
        private void btnModify_Click(object sender, RoutedEventArgs e)
        {
            // Editing acts on the focused row, not on the selected set.
            PersonalInfo pInfo = (PersonalInfo)gridList.CurrentItem;
            if (pInfo != null)
            {
                var dialog = new AddDirect(pInfo);
                if (dialog.ShowDialog() == true)
                {
                    // After the reload, the grid holds new objects that BindData never flags, so
                    // the interview button is greyed until the selection changes again.
                    BindData();
                    ShowMessage("cylerio 인터뷰", pInfo.name+"님의 정보가 수정되었습니다. ");
                    btnInterview.IsEnabled = false;
                    btnInterview.Background = new SolidColorBrush(Color.FromRgb(194, 194, 194));
                }

            }
        }

        /// <summary>
        /// 선택한 지원자 삭제 - btnDelete_Click(object sender, RoutedEventArgs e)
        /// </summary>
        private void btnDelete_Click(object sender, RoutedEventArgs e)
        {

            // Without any selected rows, the code skips to the prompt at the end.
            if (gridList.SelectedItems.Count > 0)
            {
                MessageBoxResult result = ThemedMessageBox.Show(title: "cylerio 인터뷰", text: "선택하신 지원자를 삭제 하시겠습니까?", messageBoxButtons: MessageBoxButton.YesNo, icon: MessageBoxImage.Question);
                if (result == MessageBoxResult.Yes)
                {
                    // The selection is copied to a list first, because BindData later replaces the
                    // grid source.
                    List<PersonalInfo> selectedItems = gridList.SelectedItems.Cast<PersonalInfo>().ToList();
                    foreach (var item in selectedItems)
                    {
                        SqlHelper sh = SqlHelper.GetInstance();
                        string idx = item.idx.ToString();
                        // The database row is removed before the resume file is touched, and a
                        // file error afterwards is only logged.
                        sh.ExecuteNonQuery("delete from  applicant_direct where ap_idx ='" + idx +"' and c_idx = '"+Data.CompanyID+"'");
                        string resumeDirect = System.AppDomain.CurrentDomain.BaseDirectory + @"Resume\Direct";
                        if (!string.IsNullOrEmpty(item.resumeFileName))
                        {
                            Util u = new Util();
                            u.GetFilePath(item.site);
                            string resumeFilePath = u.GetFilePath(item.site) + item.resumeFileName;
                            try
                            {
                                // The viewer releases the current document first, so a previewed
                                // PDF is not held open during the delete.
                                pdfResume.DocumentSource = null;
                                string tempName = Path.GetTempFileName(); //임시 파일
                                FileInfo pFile = new FileInfo(Path.Combine(resumeDirect, resumeFilePath));
                                // Opening the file with FileShare.None throws if another process
                                // still has it open, and the catch then logs the error and skips
                                // the delete.
                                using (FileStream stream = pFile.Open(FileMode.Open, FileAccess.Read, FileShare.None))
                                {
                                    stream.Close();
                                }
                                // Path.Combine returns the second path unchanged when it is
                                // rooted, so the check and the delete refer to the same file in
                                // that case.
                                if (new FileInfo(resumeFilePath).Exists)
                                {
                                    File.Delete(Path.Combine(resumeDirect, resumeFilePath));
                                }
                                else
                                {
                                    ThemedMessageBox.Show("cylerio 인터뷰", "이력서를 찾을 수 없습니다.", MessageBoxButton.OK);
                                }
                            }
                            catch (Exception ex)
                            {
                                u.LogWrite(ex.ToString());
                            }
                        }
                    }
					// One reload after all deletes refreshes the grid and _apList together.
					BindData();
                    ShowMessage("cylerio 인터뷰", selectedItems.Count.ToString() + "명의 지원자 정보가 삭제되었습니다.");
                    btnInterview.IsEnabled = false;
                    btnInterview.Background = new SolidColorBrush(Color.FromRgb(194, 194, 194));
                }
                else
                    e.Handled = true;

                return;
            }
            // Reached only when nothing was selected.
            WinUIMessageBox.Show("삭제할 지원자를 선택해주세요");
        }

        /// <summary>
        /// 지원자 추가 팝업 - btnInsert_Click(object sender, RoutedEventArgs e)
        /// </summary>
        private void btnInsert_Click(object sender, RoutedEventArgs e)
        {
            // AddDirect without an applicant opens in add mode, and the list is reloaded only when
            // the dialog returns true.
            var dialog = new AddDirect();
            if (dialog.ShowDialog() == true)
            {
                BindData();
                ShowMessage("cylerio 인터뷰", "1명의 지원자 정보가 추가되었습니다.");
            }
        }

        /// <summary>
        /// 리스트에서 선택한 지원자 이력서 조회 - OnRowMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        /// </summary>
        private void OnRowMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // A click outside any row can leave no current item.
            if (gridList.CurrentItem == null)
            {

                return;
            }

            PersonalInfo pInfo = (PersonalInfo)gridList.CurrentItem;
			
            string fileName = pInfo.resumeFileName;
            Util u = new Util();
            fileName = u.CheckFileName(fileName);
            // The preview follows the focused row, independently of the multi-selection.
            GetResumeReport(pInfo);
           
        }

        private void gridControl_SelectionChanged(object sender, GridSelectionChangedEventArgs e)
        {
            // The flags are cleared on the shared list first and then only the currently selected
            // grid items are flagged. This keeps isSelected in step with the grid, and Request
            // counts these flags.
			_apList.ForEach(c => c.personalInfo.isSelected = false);

			var selectedCount = gridList.SelectedItems.Cast<PersonalInfo>().ToList().Select(c => {
				c.isSelected = true;
				return c;
			}).ToList().Count;

			if (selectedCount == 0)
            {
                btnInterview.IsEnabled = false;
                // Grey marks the button as disabled, and blue marks it as enabled when at least
                // one applicant is selected.
                btnInterview.Background = new SolidColorBrush(Color.FromRgb(194, 194, 194));
            }
            else
            {
                btnInterview.IsEnabled = true;
                btnInterview.Background = new SolidColorBrush(Color.FromRgb(65, 150, 245));
            }

        }
        #region 이력서 업로드
        /// <summary>
        /// Only .xlsx files are offered. The import runs on a worker thread so the wait indicator
        /// can stay animated while it runs.
        /// </summary>
        private void btnUpload_Click(object sender, RoutedEventArgs e)
        {
            OpenFileDialog openFileDlg = new OpenFileDialog();
		
			openFileDlg.Filter = "Excel 통합 문서|*.xlsx";
            if (openFileDlg.ShowDialog() == DialogResult.OK)
            {
                _wait.IsWaitIndicatorVisible = true;
                string path = openFileDlg.FileName;
                _wkJob = new BackgroundWorker();
                _wkJob.WorkerReportsProgress = true;
                _wkJob.WorkerSupportsCancellation = true;
                _wkJob.DoWork += _wkJob_DoWork;
                _wkJob.RunWorkerCompleted += _wkJob_RunWorkerCompleted;
                _wkJob.RunWorkerAsync(path);
            }
        }
        private void _wkJob_DoWork(object sender, DoWorkEventArgs e)
        {
		
			// The file path arrives as the worker argument.
			ImportExcelFile(e.Argument.ToString());
		}
        private void _wkJob_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // The completed handler runs on the thread that started the worker, so the grid can be
            // rebound here. A failed import is reported, and the rows it inserted are still shown.
            if (e.Error != null)
                ThemedMessageBox.Show("cylerio 인터뷰", "엑셀 파일을 업로드하지 못했습니다.\n" + e.Error.Message, MessageBoxButton.OK);
            // The grid is reloaded even after a failed import, so any rows inserted before the
            // failure become visible.
            BindData();
            _wait.IsWaitIndicatorVisible = false;
        }
        /// <summary>
        /// The import stops without inserting anything when ReadExcel rejects the file or when any
        /// row already exists in the database. Otherwise each row is inserted with the status "발송전"
        /// and the current time.
        /// </summary>
        private void ImportExcelFile(string path)
        {

            string adTitle = "", name = "", phone = "", age = "", gender = "", education = "", school = "", major = "", experienceYear = "", salary = "", address = "", resume = "";

            DataTable dt = ReadExcel(path);
            if (dt == null)
            {
                return;
            }
            // All duplicates are checked before the first insert, so one existing title, name and
            // phone combination blocks the whole file.
            foreach (DataRow r in dt.Rows)
            {
                bool isNew = duplicateCheck(r["공고이름"].ToString().Trim(), r["이름"].ToString().Trim(), r["연락처"].ToString().Trim());
                if (!isNew)
                {
                    System.Windows.MessageBox.Show(r["이름"].ToString().Trim() + "님이 해당 공고에 이미 등록되어 있습니다.", "cylerio 인터뷰", MessageBoxButton.OK);
                    return;
                }
                   
            }

				foreach (DataRow row in dt.Rows)
			{
				adTitle = row["공고이름"].ToString().Trim();
				name = row["이름"].ToString().Trim();
				phone = row["연락처"].ToString().Trim();
				age = row["나이"].ToString().Trim();
				gender = row["성별"].ToString().Trim();
				salary = row["희망연봉"].ToString().Trim();
				address = row["주소"].ToString().Trim();
				education = row["최종학력"].ToString().Trim();
				school = row["학교"].ToString().Trim();
				major = row["전공"].ToString().Trim();
				// The career is stored as a bare number, so "3년" is saved as "3", and BindData
				// appends the suffix again.
				experienceYear = row["경력"].ToString().Trim().Replace("년","");
				if (row["이력서"].ToString() != "")
					resume = row["이력서"].ToString();

				SqlHelper sh = SqlHelper.GetInstance();

				string query = "";
                string resumeFileName = "";
				// The stored resume name is built from the site, the title, the name and the
				// phone, for example "직접입력_title_name_phone.pdf", and then passed through
				// CheckFileName.
				if (row["이력서"].ToString() != "")
					resumeFileName = new Util().CheckFileName("직접입력" + "_" + adTitle + "_" + name + "_" + phone + ".pdf");
				else
					resumeFileName = "";
				query = "insert into applicant_direct(ap_site, ap_title,ap_name,ap_phone,ap_age, ap_gender,ap_career, ap_major, " +
                    "ap_education,ap_address, ap_hope_salary, ap_school, ap_status, ap_resume, " +
                    "date,  c_idx, ap_writer ) " +
                    " values ('직접입력', '" + Escape(adTitle) + "', '" + Escape(name) + "','" + Escape(phone) + "','" + Escape(age) + "','" + Escape(gender) + "','" + Escape(experienceYear) + "'," +
					"'" + Escape(major) + "', '" + Escape(education) + "', '" + Escape(address) + "', '" + Escape(salary) + "','" + Escape(school) + "'," +
					"'발송전','" + Escape(resumeFileName) + "','"+DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")+"'," +
					"'" + Data.CompanyID + "','" + Data.UserID + "')";

				// The PDF is copied only when the insert reported an affected row.
				if (sh.ExecuteNonQuery(query) > 0)
				{
					if (row["이력서"].ToString() != "")
						SaveResume(resume, resumeFileName);
				}
			}

		}
		/// <summary>
		/// Reads the first worksheet and treats rows from index 2 onward as data, since the first
		/// two rows are the template header. Invalid cells are outlined in red, the workbook is
		/// saved over the picked file and opened for the user, and null is returned. Otherwise the
		/// file becomes a 12-column table, or null when two rows share title, name and phone.
		/// </summary>
		public DataTable ReadExcel(string filePath)
		{
            Workbook workbook = new Workbook();
			workbook.LoadDocument(filePath, DocumentFormat.Xlsx);
			Worksheet worksheet = workbook.Worksheets[0];
			// The row count comes from the used range, so trailing empty rows are not read.
			int m_dataRows = worksheet.GetDataRange().RowCount;
            // Fourteen columns have their borders reset, while only the first twelve are validated
            // and copied into the table.
            int m_dataColumns = 14;

            int errCount = 0;
            for (int row_index = 2; row_index < m_dataRows; row_index++)
			{			
				for (int columnIndex = 0; columnIndex < m_dataColumns; columnIndex++)
				{
                    // Old borders are removed first, so red marks from an earlier failed run
                    // disappear once a cell has been corrected.
                    worksheet.Cells[row_index, columnIndex].Borders.RemoveBorders();
                    // The title, the name and the phone are required, so an empty cell in these
                    // columns counts as an error.
                    if (columnIndex==0 || columnIndex==1 || columnIndex==2)
                    {
                        if (worksheet.Cells[row_index, columnIndex].Value.ToString() == "")
                        {
                            worksheet.Cells[row_index, columnIndex].Borders.SetOutsideBorders(System.Drawing.Color.Red, BorderLineStyle.Thin);
                            errCount++;
                        }
                    }

                    if (worksheet.Cells[row_index, columnIndex].Value.ToString()!="") //다른값이 있으면
                    {                        
                        string value = worksheet.Cells[row_index, columnIndex].Value.ToString();
                        if (columnIndex == 0)
                        {                                                       
                            // The title may have at most 50 characters.
                            if (value.Length < 0 || value.Length > 50)
                            {
                                worksheet.Cells[row_index, columnIndex].Borders.SetOutsideBorders(System.Drawing.Color.Red, BorderLineStyle.Thin);
                                errCount++;
                            }
                        }else if (columnIndex == 1 ) { //이름 10자
                            if (value.Length > 10)
                            {
                                worksheet.Cells[row_index, columnIndex].Borders.SetOutsideBorders(System.Drawing.Color.Red, BorderLineStyle.Thin);
                                errCount++;
                            }
                        } else if (columnIndex == 2 )
                        { //폰                                
                            // For example "01012345678" passes, while "010-1234-5678" fails on its
                            // 13 characters.
                            if (!IsValidPhone(value))
                            {
                                worksheet.Cells[row_index, columnIndex].Borders.SetOutsideBorders(System.Drawing.Color.Red, BorderLineStyle.Thin);
                                errCount++;
                            }
                        }
                        else if (columnIndex == 3 ) //나이 문자 3
                        {
                            if (value.Length > 3)
                            {
                                worksheet.Cells[row_index, columnIndex].Borders.SetOutsideBorders(System.Drawing.Color.Red, BorderLineStyle.Thin);
                                errCount++;
                            }
                        }
                        else if (columnIndex== 4) //성별 문자 2자
                        {
                            if (value.Length > 2)
                            {
                                worksheet.Cells[row_index, columnIndex].Borders.SetOutsideBorders(System.Drawing.Color.Red, BorderLineStyle.Thin);
                                errCount++;
                            }
                        }else if(columnIndex == 5) //희망연봉은 50자 
                        {
                            if (value.Length > 50)
                            {
                                worksheet.Cells[row_index, columnIndex].Borders.SetOutsideBorders(System.Drawing.Color.Red, BorderLineStyle.Thin);
                                errCount++;
                            }
                        }
                        else if(columnIndex == 6)
                        {
                            if (value.Length > 50)
                            {
                                worksheet.Cells[row_index, columnIndex].Borders.SetOutsideBorders(System.Drawing.Color.Red, BorderLineStyle.Thin);
                                errCount++;
                            }
                        }
                        else if(columnIndex == 7 || columnIndex == 8 || columnIndex == 9)
                        {                            
                            if (value.Length > 20)
                            {
                                worksheet.Cells[row_index, columnIndex].Borders.SetOutsideBorders(System.Drawing.Color.Red, BorderLineStyle.Thin);
                                errCount++;
                            }
                        }else if (columnIndex == 10)
                        {
                            if (value.Length > 10)
                            {
                                worksheet.Cells[row_index, columnIndex].Borders.SetOutsideBorders(System.Drawing.Color.Red, BorderLineStyle.Thin);
                                errCount++;
                            }
                        } else if (columnIndex == 11) {//이력서 
                            // The resume cell must hold a path shorter than 1000 characters that
                            // points to an existing .pdf file.
                            if (value.Length < 1000)
                            {
                                bool fileValidate = IsValidResume(value);
                                if (!fileValidate)
                                {
                                    worksheet.Cells[row_index, columnIndex].Borders.SetOutsideBorders(System.Drawing.Color.Red, BorderLineStyle.Thin);
                                    errCount++;
                                }
                            }
                            else
                            {
                                worksheet.Cells[row_index, columnIndex].Borders.SetOutsideBorders(System.Drawing.Color.Red, BorderLineStyle.Thin);
                                errCount++;
                            }
                        }
                    }
				}
			}

            if (errCount > 0)
            {
                // The marked workbook replaces the picked file, and the shell opens it in the
                // default program for .xlsx files.
                workbook.SaveDocument(filePath);
                Process.Start(new ProcessStartInfo(filePath) { UseShellExecute = true });		
				return null;
            }

            DataTable dt = new DataTable();		


			
			// The column order matches the sheet: title, name, phone, age, gender, salary,
			// address, education, school, major, career and resume.
			dt.Columns.Add("공고이름");
			dt.Columns.Add("이름");
			dt.Columns.Add("연락처");			
			dt.Columns.Add("나이");
            dt.Columns.Add("성별");
            dt.Columns.Add("희망연봉");
            dt.Columns.Add("주소");
			dt.Columns.Add("최종학력");
			dt.Columns.Add("학교");
			dt.Columns.Add("전공");
			dt.Columns.Add("경력");
			dt.Columns.Add("이력서");

			for (int row_index = 2; row_index < m_dataRows; row_index++)
			{
	
				DataRow row = dt.NewRow();
				row[0] = worksheet.Cells[row_index, 0].Value.ToString(); //공고이름
				row[1] = worksheet.Cells[row_index, 1].Value.ToString();
				row[2] = worksheet.Cells[row_index, 2].Value.ToString();
                row[3] = worksheet.Cells[row_index, 3].Value.ToString();
                row[4] = worksheet.Cells[row_index, 4].Value.ToString();
                row[5] = worksheet.Cells[row_index, 5].Value.ToString();
                row[6] = worksheet.Cells[row_index, 6].Value.ToString();
                row[7] = worksheet.Cells[row_index, 7].Value.ToString();
                row[8] = worksheet.Cells[row_index, 8].Value.ToString();
                row[9] = worksheet.Cells[row_index, 9].Value.ToString();
                row[10] = worksheet.Cells[row_index, 10].Value.ToString();
                row[11] = worksheet.Cells[row_index, 11].Value.ToString();

                dt.Rows.Add(row);
			}

            // Counts the groups of rows that share title, name and phone, so two identical rows
            // give one group and reject the file.
            var duplicateCount = dt.AsEnumerable().GroupBy(r => new { Col1 = r["공고이름"], Col2 = r["이름"], Col3 = r["연락처"] }).Where(gr => gr.Count() > 1).ToList().Count();
            if (duplicateCount > 0)
            {
                // ReadExcel runs on the import worker, so the themed box is shown on the UI thread.
                Dispatcher.Invoke(() => DevExpress.Xpf.Core.ThemedMessageBox.Show("cylerio 인터뷰", "공고이름, 이름, 연락처가 동일한 지원자가 존재합니다.\n다시 엑셀 파일을 확인해  주세요.", MessageBoxButton.OK));
                return null;
            }
            return dt;
		}
		/// <summary>
		///     메시지 박스 알림창 - ShowMessage(string caption, string content)
		/// </summary>
		private void ShowMessage(string caption, string content)
        {
            var msg = new MessageModel();
            msg.Caption = caption;
            msg.Content = content;
            msg.Time = string.Format("시각 : {0}", DateTime.Now);
            _notice.CreateCustomNotification(msg).ShowAsync();
        }

        #region 유효성 검증
        /// <summary>
        /// Finds the category whose jc_step1 matches that of value and whose jc_step2 is 0, and
        /// compares value1 with the string ExecuteReader returns for it.
        /// </summary>
        private bool IsValidCategory2(string value, string value1)
        {
            SqlHelper sh = SqlHelper.GetInstance();

            string query = "select jc_category from job_category where jc_step1 in (select jc_step1 from job_category where jc_category =  '" + Escape(value) + "' ) and jc_step2 = 0";
            string category = sh.ExecuteReader(query);
            if (value1.Equals(category))
            {
                return true;
            }

            return false;
        }
		/// <summary>
		/// The length check comes first because the pattern is not anchored. With 10 or 11
		/// characters, a match requires "01", one of 0, 1, 6, 7, 8 or 9, and then 7 or 8 digits.
		/// </summary>
		private bool IsValidPhone(string phone) {
			bool result = false;
			if (phone.Length == 10 || phone.Length == 11)
			{
				result = Regex.IsMatch(phone, @"01{1}[016789]{1}[0-9]{7,8}");
			}
			return result;
		}
        /// <summary>
        /// The file must exist and end in ".pdf" in any letter case, so "a.PDF" passes while
        /// "a.docx" fails.
        /// </summary>
        private bool IsValidResume(string path)
        {
			if (File.Exists(path))
			{
				if (!Path.GetExtension(path).Equals(".pdf", StringComparison.OrdinalIgnoreCase))
				{
					return false;
				}
				return true;
			}
			return false;
        }

		/// <summary>
		/// 이력서 저장
		/// </summary>
		private void SaveResume(string path, string fileName)
		{

			// Resumes are stored in Resume\Direct under the program's base folder.
			string resumeDirect = AppDomain.CurrentDomain.BaseDirectory + @"Resume\Direct";
			CheckDirectory(resumeDirect);

			try
			{
				if (File.Exists(Path.Combine(resumeDirect, fileName)))
				{
					File.Delete(Path.Combine(resumeDirect, fileName));
				}
				if (File.Exists(Path.Combine(path)))
				{
					File.Copy(Path.Combine(path), Path.Combine(resumeDirect, fileName));
                }

			}
			catch (Exception ex)
			{
                Util u = new Util();
                u.LogWrite(ex.ToString());
			}

		}
        /// <summary>
        /// 폴더 경로 체크 - CheckDirectory(string originalPath)
        /// </summary>
        private void CheckDirectory(string originalPath)
        {

            DirectoryInfo dirInfo = new DirectoryInfo(originalPath);
            if (!dirInfo.Exists)
            {
                dirInfo.Create();
            }
        }
        #endregion

	    /// <summary>
	    /// Returns true when no row in applicant_direct has the same title, name and phone.
	    /// </summary>
	    private bool duplicateCheck(string title, string name, string phone)
		{
			SqlHelper sh = SqlHelper.GetInstance();
			string query = "select count(*) from applicant_direct where ap_title = '" + Escape(title) + "' and ap_name =  '" + Escape(name) + "' and  ap_phone ='" + Escape(phone) + "' ";

			if (sh.ExecuteScalar(query) > 0)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Null and empty values are returned unchanged. Others go through
		/// MySqlHelper.EscapeString, which escapes characters such as quotes and backslashes for
		/// use inside single-quoted SQL literals.
		/// </summary>
		private static string Escape(string value)
		{
			return string.IsNullOrEmpty(value) ? value : MySqlHelper.EscapeString(value);
		}

		/// <summary>
		/// Saves the sample import workbook to a file the user picks. Util.ServiceUrl turns the
		/// sample address into the URL that is actually downloaded.
		/// </summary>
		private void btnDownload_Click(object sender, RoutedEventArgs e)
		{
			SaveFileDialog saveFileDialog = new SaveFileDialog();

			saveFileDialog.Filter = "Excel Files|*.xlsx;*.xlsm";
            saveFileDialog.Title = "이력서 샘플을 다른 이름으로 저장해 주세요";
			saveFileDialog.FileName = "sample_new";

			if (saveFileDialog.ShowDialog() == DialogResult.OK)
			{
				string sampleUrl = "https://realinterviewr.tallerex.example/data/install/sample_new.xlsx";
				try
				{
					using (WebClient wc = new WebClient())
					{
						wc.DownloadFile(Util.ServiceUrl(sampleUrl), saveFileDialog.FileName);
					}
				}
				catch (Exception ex)
				{
					// Offline, or the chosen file is locked: the user is told instead of the program failing.
					ThemedMessageBox.Show("cylerio 인터뷰", "샘플 파일을 다운로드하지 못했습니다.\n" + ex.Message, MessageBoxButton.OK);
				}
			}

		}
        #endregion

        /// <summary>
        /// Opens the request view for the flagged applicants.
        /// </summary>
        private void btnInterview_Click(object sender, RoutedEventArgs e) //인터뷰요청, Request부르기
        {
            Request();
		}
		//선택된 지원자가 있으면 interview request로 이동
		private void Request()
		{

			int selectCount = 0;
			if (_apList != null)
			{
				selectCount = _apList.AsEnumerable().Where(ap => ap.personalInfo.isSelected == true).Count();
			}
			else
			{
				selectCount = 0;
			}

			if (selectCount > 0)
			{
				Content = new Request(_apList);
			}
			else
			{
				Content = new NoRequest();
			}

		}
	}
	
   

}
