/*
 * Adds a directly entered applicant to the applicant_direct table, or edits one. The constructor
 * with a PersonalInfo puts the window in edit mode; the parameterless one leaves _pInfo null for
 * add mode, and every later choice between insert and update keys off that field. On load, the
 * editors are filled from the record and the save button gets its caption. btnResumeDown_Click
 * records a picked PDF in _fullPath. btnUpdate_Click then validates the required editors, collects
 * the values, rejects a duplicate title/name/phone through duplicateCheck, copies the PDF into the
 * Resume\Direct folder, and runs the insert or update SQL.
 */
using DevExpress.Xpf.Core;
using DevExpress.XtraEditors.DXErrorProvider;
using ValreVio.Applicant;
using MySql.Data.MySqlClient;
using System;
using System.IO;
using System.Windows;
using System.Windows.Input;

namespace ValreVio.Direct
{
    /// <summary>
    /// AddDirect.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class AddDirect : ThemedWindow
    {
        /// <summary>
        /// The record being edited. When it is null the window inserts a new row, and
        /// duplicateCheck skips the self-exclusion clause.
        /// </summary>
        private PersonalInfo _pInfo;
        /// <summary>
        /// The record is stored before InitializeComponent and is only read later, in Window_Loaded
        /// and on save.
        /// </summary>
        public AddDirect(PersonalInfo pInfo)
        {
            _pInfo = pInfo;
            InitializeComponent();
        }

        /// <summary>
        /// Résumé file name written to ap_resume. It is set only inside the file branch of
        /// btnUpdate_Click, so when that branch is skipped it keeps its previous value (null on a
        /// first save), and null concatenates as an empty string.
        /// </summary>
        private string _filename;
        /// <summary>
        /// Full source path of the PDF picked in this window. It stays null until a pick succeeds,
        /// and save uses that to decide between copying a new file and keeping the stored name.
        /// </summary>
        private string _fullPath;

        public AddDirect()
        {
            _pInfo = null;
            InitializeComponent();
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // GetAllData returns at once in add mode, so the editors keep their XAML defaults and
            // only the caption is set.
            GetAllData();
            if (_pInfo == null)
            {
                // Add mode gets the "register" caption and edit mode the "edit" caption; the same
                // click handler serves both.
                btnUpdate.Content = "등록하기";
            } else
            {
                btnUpdate.Content = "수정하기";
            }
        }

        private void GetAllData()
        {
            if (_pInfo == null) return;
            txtTitle.Text = _pInfo.jobTitle;
            // A stored title equal to the placeholder "필수 항목" is shown empty, so txtTitle_Validate
            // forces a real title before the next save.
            if (_pInfo.jobTitle == "필수 항목") txtTitle.Text = "";
            txtName.Text = _pInfo.name;
            // Optional values are copied only when present, so an empty string or an age of 0
            // leaves that editor at its default instead of blanking it.
            if (!string.IsNullOrEmpty(_pInfo.phone)) txtPhone.Text = _pInfo.phone;
            if (_pInfo.age != 0)cbAge.Text = _pInfo.age.ToString();
            if (!string.IsNullOrEmpty(_pInfo.gender)) cbGender.Text = _pInfo.gender;
            if(!string.IsNullOrEmpty(_pInfo.hopeSalary)) cbSalary.Text = _pInfo.hopeSalary;
            txtAddress.Text = _pInfo.address;
            if (!string.IsNullOrEmpty(_pInfo.education)) cbEducation.Text = _pInfo.education;
            txtSchool.Text = _pInfo.schoolName;
            txtMajor.Text = _pInfo.schoolMajor;
            cbCareer.Text = _pInfo.career;
            if (!string.IsNullOrEmpty(_pInfo.resumeFileName))
            {
                // This caption marks an existing résumé; btnUpdate_Click copies only a newly
                // picked file.
                checkResume.Text = "이력서.pdf";
            }
            string.IsNullOrEmpty(_pInfo.hopeSalary);
        }

        /// <summary>
        /// Returns null for null, otherwise the string escaped by MySqlHelper.EscapeString. Every
        /// caller places the result between single quotes in a concatenated query.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? null : MySqlHelper.EscapeString(value);
        }

        private void btnUpdate_Click(object sender, RoutedEventArgs e)
        {
            // The || short-circuits, so once one editor fails, the editors after it are not
            // validated on that click.
            if (!txtName.DoValidate() || !txtPhone.DoValidate() || !txtTitle.DoValidate()) return;

            // Written to ap_site on insert only; the update statement leaves ap_site as it was.
            string site = "직접입력";
            //이름
            string name = txtName.Text.Trim();
            //핸드폰 
            string phone = txtPhone.Text.Trim().Replace("-", "");
            //공고제목
            string title = txtTitle.Text.Trim();
            Util util = new Util();
            // From here on the processed title is used everywhere: in the info string, the file
            // name, the duplicate query and the stored ap_title.
            title = util.CheckFileName(title);
            //개인정보 확인 유무 
            string info = "직접입력_" + title + "_" + name + "_" + phone;

            //나이 
            string ageResult = "";
            // Each combo is read only when it has a selection; otherwise an empty string is stored
            // for that column.
            if (cbAge.EditValue != null)
            {
                ageResult = cbAge.EditText.ToString();
            }
            //젠더
            string genderResult = "";
            if (cbGender.EditValue != null)
            {
                genderResult = cbGender.EditText;
            }
            //주소
            string address = txtAddress.Text.Trim();
            //학력유무
            string educationResult = "";
            if (cbEducation.EditValue != null)
            {
                educationResult = cbEducation.EditText;
            }
            //전공
            string majorResult = "";
            if (!string.IsNullOrEmpty(txtMajor.Text))
            {
                majorResult = txtMajor.Text.Trim();
            }
            //경력
            string careerResult = "";
            if (cbCareer.EditValue != null)
            {
                // The "년" suffix is stripped, so a career of "3년" is stored as "3".
                careerResult = cbCareer.EditText.Replace("년", "");
            }
            //희망연봉
            string hopeSalary = "";
            if (cbSalary.EditValue != null)
            {
                hopeSalary = cbSalary.EditText;
            }
            string schoolName = "";
            if (!string.IsNullOrEmpty(txtSchool.Text))
            {
                schoolName = txtSchool.Text.Trim();
            }

            // This runs before any file is touched, so a rejected duplicate leaves the Resume
            // folder unchanged.
            if (!duplicateCheck(title,name,phone))
            {
                MessageBox.Show("해당 공고에 동일한 지원자가 이미 등록되어 있습니다.", "cylerio 인터뷰", MessageBoxButton.OK);
                return;
            }
            // Any caption other than the prompt enters this branch. That covers a file picked just
            // now and the "이력서.pdf" marker set in GetAllData for a stored résumé.
            if (checkResume.Text.Trim() != "pdf 파일을 선택해 주세요")
            {
                // Example: "직접입력_Dev_Kim_01012345678.pdf". The name comes from the current title,
                // name and phone; it is stored only when a new file is picked.
                _filename = "직접입력_" + title + "_" + name + "_" + phone + ".pdf";
                string currentPath = AppDomain.CurrentDomain.BaseDirectory + "Resume\\Direct";
                util = new Util();
                // The generated name goes through the same CheckFileName step as the title before
                // it is used as a path.
                _filename = util.CheckFileName(_filename);
                util.CreateDirectory(currentPath);
                try
                {
                    // With no file picked (the "이력서.pdf" caption of an existing résumé) nothing is
                    // copied and the row keeps its stored file name.
                    if (_fullPath != null)
                    {
                        // An existing file with the target name is deleted first, because
                        // File.Copy without the overwrite flag throws when the destination exists.
                        if (File.Exists(Path.Combine(currentPath, _filename)))
                        {
                            File.Delete(Path.Combine(currentPath, _filename));
                        }
                        if (File.Exists(Path.Combine(_fullPath)))
                        {
                            File.Copy(Path.Combine(_fullPath), Path.Combine(currentPath, _filename));
                        }
                    }
                    else
                    {
                        // In edit mode with no new pick, the stored name is kept rather than the
                        // generated one, so changing the title, name or phone does not change
                        // which file the row points to.
                        _filename = _pInfo.resumeFileName;
                    }
                } catch (Exception ex)
                {
                    // The exception is logged and execution continues to the SQL below with
                    // whatever _filename holds.
                    util.LogWrite(ex.ToString());
                    this.DialogResult = false;
                }

               
            }
            SqlHelper instance = SqlHelper.GetInstance();
            string sql = "";
            // An insert creates the row with ap_status '발송전', the current timestamp and the
            // company and user IDs from Data. An update rewrites the edited columns, the date and
            // ap_writer for the row with _pInfo.idx, leaving ap_site, ap_status and c_idx
            // untouched.
            if (_pInfo == null)
            {
                sql = "insert into applicant_direct(" +
                       "ap_title," + //공고제목
                       "ap_site," +
                       "ap_name," +
                       "ap_phone," +
                       "ap_age," +
                       "ap_gender," +
                       "ap_career," +
                       "ap_hope_salary," +
                       "ap_school," + //학교이름
                       "ap_personal_q_info," + //개인정보내용 
       
                       "ap_major," + //전공
                       "ap_education," + // 학력유뮤
                       "ap_address," +//주소
                       "ap_status," +
                       "ap_resume," + //이력서 파일명
                       "date," + // 등록일
                       "c_idx," +
                       "ap_writer "+
                       ")  " +
                        "values (" +
                        "'" + EscapeSql(title) + "'," +
                        "'" + site + "', " +
                        "'" + EscapeSql(name) + "'," +
                        "'" + EscapeSql(phone) + "'," +
                        "'" + EscapeSql(ageResult) + "'," +
                        "'" + EscapeSql(genderResult) + "'," +
                        "'" + EscapeSql(careerResult) + "'," +
                        "'" + EscapeSql(hopeSalary) + "', " +
                        "'" + EscapeSql(schoolName) + "', " +
                        "'" + EscapeSql(info) + "'," +
                        "'" + EscapeSql(majorResult) + "', " +
                        "'" + EscapeSql(educationResult) + "', " +
                        "'" + EscapeSql(address) + "'," +
                        "'발송전'," +
                        "'" + EscapeSql(_filename) + "'," +
                        "'" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "'," +
                        "'" + Data.CompanyID + "'," +
                        "'" + Data.UserID + "')";

            } else 
            {
                //수정임 
                sql = "update applicant_direct set ap_title='" + EscapeSql(title) + "'," +
                    " ap_name='" + EscapeSql(name) + "'," +
                    "ap_phone ='" + EscapeSql(phone) + "', " +
                    "ap_age ='" + EscapeSql(ageResult) + "'," +
                    "ap_gender  ='" + EscapeSql(genderResult) + "'," +
                    "ap_career ='" + EscapeSql(careerResult) + "'," +
                    "ap_major ='" + EscapeSql(majorResult) + "'," +
                    "ap_education='" + EscapeSql(educationResult) + "' ," +
                    "ap_address = '" + EscapeSql(address) + "', " +
                    "date='" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "', " +
                    "ap_resume='" + EscapeSql(_filename) + "' ," +
                    "ap_hope_salary = '" + EscapeSql(hopeSalary) + "'," +
                    "ap_school ='" + EscapeSql(schoolName) + "'," +//학교이름
                    "ap_personal_q_info ='" + EscapeSql(info) + "', " +//개인정보내용 
                    "ap_writer ='" + Data.UserID + "'" +
                    " where ap_idx ='" + _pInfo.idx + "' ";
            }
            // The affected row count decides the outcome; only a count above zero counts as saved.
            int result = instance.ExecuteNonQuery(sql);

            if (result > 0)
            {
                // DialogResult is set before Close so the code that opened the window can tell
                // that a row was written.
                this.DialogResult = true; this.Close();
            }
            else
            {
                // On failure the window stays open with the entered values, and the Yes/No answer
                // is not read.
                ThemedMessageBox.Show(null, "cylerio 인터뷰", "죄송합니다. 저장에 실패하였습니다. 고객센터로 문의해주시겠습니까?", MessageBoxButton.YesNo, null, MessageBoxImage.Error, false, MessageBoxOptions.None, WindowStartupLocation.CenterOwner, WindowTitleAlignment.Left, null);

            }
        }

        /// <summary>
        /// Returns true when no other row has the same title, name and phone. In edit mode the
        /// record's own ap_idx is excluded, so saving a record with unchanged keys passes. Example:
        /// editing row 7 while row 9 has the same three values returns false.
        /// </summary>
        private bool duplicateCheck(string title,string name, string phone)
        {
            SqlHelper instance = SqlHelper.GetInstance();
            string querySelect = "";
            if (_pInfo == null)
            {
                querySelect = "select count(*) from applicant_direct where ap_title = '" + EscapeSql(title) + "' and ap_name =  '" + EscapeSql(name) + "' and  ap_phone ='" + EscapeSql(phone) + "' ";
            } else
            {
                querySelect = "select count(*) from applicant_direct where ap_title = '" + EscapeSql(title) + "' and ap_name =  '" + EscapeSql(name) + "' and  ap_phone ='" + EscapeSql(phone) + "' and ap_idx !='" + _pInfo.idx + "' ";
            }
            // Reads the count(*) result as an int; any count above zero makes the check fail.
            int result = instance.ExecuteScalar(querySelect);
            if (result > 0)
            {
                return false;
            }
            else
            {
                return true;
            }
        }



        private void CheckDirectory(string originalPath)
        {
            DirectoryInfo saveDir = new DirectoryInfo(originalPath);
            if (saveDir.Exists == false)
                saveDir.Create();
        }

   

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        private void btnResumeDown_Click(object sender, RoutedEventArgs e)
        {
            // Uses the WinForms file dialog from this WPF window, so the result is compared with
            // System.Windows.Forms.DialogResult, not the WPF one.
            System.Windows.Forms.OpenFileDialog ofd = new System.Windows.Forms.OpenFileDialog();
            // set a filter 
            ofd.Filter = "Pdf Files|*.pdf";
            System.Windows.Forms.DialogResult windowsDialogResult = ofd.ShowDialog();
            if (windowsDialogResult == System.Windows.Forms.DialogResult.OK)
            {
                string fileExt = Path.GetExtension(ofd.FileName);
                // The filter only limits which files are listed, so the extension is checked
                // again, ignoring case (".PDF" passes).
                if (!fileExt.Equals(".pdf", StringComparison.OrdinalIgnoreCase))
                {
                    System.Windows.MessageBox.Show("pdf 파일을 선택해 주세요");
                    return;
                }
                // Caption and path are set together only after a valid pick, and the new caption
                // is what sends the next save into the copy branch.
                _fullPath = ofd.FileName;
                checkResume.Text = Path.GetFileName(ofd.FileName);
            } else
            {
                // Cancelling leaves any earlier pick and its caption unchanged.
                return;
            }


        }
        /// <summary>
        /// An empty or blank value is rejected. The same rule applies to the name and title validators.
        /// </summary>
        private void txtPhone_Validate(object sender, DevExpress.Xpf.Editors.ValidationEventArgs e)
        {
            if (string.IsNullOrWhiteSpace(e.Value?.ToString()))
            {
                e.IsValid = false;
                e.ErrorType = ErrorType.Information;
                e.ErrorContent = "번호 입력해주세요";
            } else
            {
                e.IsValid = true;
                e.ErrorType = ErrorType.None;
                e.ErrorContent = "";
            }
        }

        private void txtName_Validate(object sender, DevExpress.Xpf.Editors.ValidationEventArgs e)
        {
            if (string.IsNullOrWhiteSpace(e.Value?.ToString()))
            {
                e.IsValid = false;
                e.ErrorType = ErrorType.Information;
                e.ErrorContent = "이름을 입력해주세요";
            }
            else
            {
                e.IsValid = true;
                e.ErrorType = ErrorType.None;
                e.ErrorContent = "";
            }
        }

        private void txtTitle_Validate(object sender, DevExpress.Xpf.Editors.ValidationEventArgs e)
        {
            if (string.IsNullOrWhiteSpace(e.Value?.ToString()))
            {
                e.IsValid = false;
                e.ErrorType = ErrorType.Information;
                e.ErrorContent = "공고제목을 입력해주세요";
            }
            else
            {
                e.IsValid = true;
                e.ErrorType = ErrorType.None;
                e.ErrorContent = "";
            }
        }

        private void cbCategory2_Validate(object sender, DevExpress.Xpf.Editors.ValidationEventArgs e)
        {
            // Unlike the text validators, these reject only a null value and accept any selected
            // value.
            if (e.Value == null)
            {
                e.IsValid = false;
                e.ErrorType = ErrorType.Information;
                e.ErrorContent = "기본유형을 선택해주세요";
            }
            else
            {
                e.IsValid = true;
                e.ErrorType = ErrorType.None;
                e.ErrorContent = "";
            }
        }

        private void cbCategory1_Validate(object sender, DevExpress.Xpf.Editors.ValidationEventArgs e)
        {
            if (e.Value == null)
            {
                e.IsValid = false;
                e.ErrorType = ErrorType.Information;
                e.ErrorContent = "기본유형을 선택해주세요";
            }
            else
            {
                e.IsValid = true;
                e.ErrorType = ErrorType.None;
                e.ErrorContent = "";
            }
        }

        private void cbAge_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            // The dropdown opens on hover only while the combo is empty and not already open, so
            // after a choice is made, hovering does nothing.
            if (!cbAge.IsPopupOpen && cbAge.EditValue == null)
                cbAge.IsPopupOpen = true;
            else
                return;
        }

        private void cbGender_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            if (!cbGender.IsPopupOpen && cbGender.EditValue == null)
                cbGender.IsPopupOpen = true;
            else
                return;
        }

        private void cbSalary_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            if (!cbSalary.IsPopupOpen && cbSalary.EditValue == null)
                cbSalary.IsPopupOpen = true;
            else
                return;
        }

        private void cbEducation_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            if (!cbEducation.IsPopupOpen && cbEducation.EditValue == null)
                cbEducation.IsPopupOpen = true;
            else
                return;
        }

        private void cbCareer_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            // Same hover rule as the other combos; a career picked here is later stored without
            // its "년" suffix.
            if (!cbCareer.IsPopupOpen && cbCareer.EditValue == null)
                cbCareer.IsPopupOpen = true;
            else
                return;
        }
    }
}
