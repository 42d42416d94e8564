/*
 * Edits a hand-entered PersonalInfo in a dialog. The constructor keeps the object passed in and
 * fills the editors from it. btnUpdate_Click validates name and phone, writes the editor values
 * back into that same object, optionally copies a chosen PDF résumé into the application's
 * Resume\Direct folder, and then closes with DialogResult true. A file is only copied if
 * btnResumeDown_Click ran first and set _fullPath. The caller sees the edits through its own
 * reference to _pInfo.
 */
using DevExpress.Xpf.Core;
using DevExpress.Xpf.Editors;
using DevExpress.Xpf.Editors.Validation;
using DevExpress.XtraPrinting;
using System;
using System.IO;
using System.Windows;

namespace ValreVio.Applicant.Form
{
    /// <summary>
    /// Add.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class Add : ThemedWindow
    {
        /// <summary>
        /// Edited in place. GetData tolerates null, but btnUpdate_Click writes into it without a
        /// check, so saving needs a non-null object.
        /// </summary>
        public PersonalInfo _pInfo;
        /// <summary>
        /// Target file name under Resume\Direct, built on each save that has a résumé label set.
        /// </summary>
        private string _filename;
        /// <summary>
        /// Source path chosen in btnResumeDown_Click. While it is null, the save sets
        /// resumeFileName but copies nothing.
        /// </summary>
        private string _fullPath;
        public Add(PersonalInfo pInfo)
        {
            InitializeComponent();
            _pInfo = pInfo;
            GetData();
        }

        /// <summary>
        /// Pre-fills the editors from _pInfo. A zero age or career counts as unset and leaves that
        /// box empty; the career is stored in months and shown in years.
        /// </summary>
        void GetData()
        {
            if (_pInfo == null)
                return;
            
            txtTitle.Text = _pInfo.jobTitle;
            txtName.Text = _pInfo.name;
            if (!String.IsNullOrEmpty(_pInfo.phone))
                txtPhone.Text = _pInfo.phone;
            if (_pInfo.age != 0)
                cbAge.Text = _pInfo.age.ToString();
            if (!String.IsNullOrEmpty(_pInfo.gender))
                cbGender.Text = _pInfo.gender;
            txtAddress.Text = _pInfo.address;

            if (!String.IsNullOrEmpty(_pInfo.education))
                cbEducation.Text = _pInfo.education;
            txtMajor.Text = _pInfo.schoolMajor;
            // Integer division drops leftover months: 30 months shows as 2 plus the year suffix,
            // and 11 months shows as 0.
            if (_pInfo.intCareer != 0)
                cbCareer.Text = (_pInfo.intCareer / 12).ToString() + "년";
           
        }
        private void btnUpdate_Click(object sender, RoutedEventArgs e)
        {
            // The || short-circuits, so the phone validator only runs, and only shows its error,
            // once the name has passed.
            if (!txtName.DoValidate() || !txtPhone.DoValidate())
                return;

            string name = txtName.Text.Trim();
            // Dashes are removed, so 010-1234-5678 becomes 01012345678; this form also goes into
            // the résumé file name.
            string phone = txtPhone.Text.Trim().Replace("-", "");
            string title = txtTitle.Text.Trim();

            _pInfo.jobTitle = title;
            _pInfo.name = name;
            _pInfo.phone = phone;
            // Every save stamps the same icon, gubun value and site label, replacing whatever the
            // object held.
            _pInfo.photo = "pack://application:,,,/DevExpress.Images.v21.2;component/DevAV/View/Customers_32x32.png";
            _pInfo.gubun = 2;
            _pInfo.site = "직접입력";

            string age = "";
            // An unselected combo leaves the stored field untouched, so clearing a box does not
            // erase an earlier value.
            if (cbAge.EditValue != null)
            {
                age = cbAge.EditText.ToString();
                // The text must be an integer, or Convert.ToInt32 throws.
                _pInfo.age = Convert.ToInt32(age);
            }
                
            string gender = "";
            if (cbGender.EditValue != null)
            {
                gender = cbGender.EditText;
                _pInfo.gender = gender;
                // Text other than the two gender labels keeps the previous intGender.
                if (_pInfo.gender == "남")
                    _pInfo.intGender = 1;
                else if (_pInfo.gender == "여")
                    _pInfo.intGender = 2;
            }

            string education = "";
            if (cbEducation.EditValue != null)
            {
                education = cbEducation.EditText;
                // The same education text fills both graduation and schoolGb.
                _pInfo.graduation = education;
                _pInfo.schoolGb = education;
            }
            string major = "";
            // The raw text is tested before trimming, so whitespace-only input is stored as an
            // empty string, while an empty box keeps the old value.
            if (!String.IsNullOrEmpty(txtMajor.Text))
            {
                major = txtMajor.Text.Trim();
                _pInfo.schoolMajor = major;
            }
            string career = "";
            if (cbCareer.EditValue != null)
            {
                // Inverse of the display in GetData: "3" plus the year suffix becomes 3, so
                // intCareer = 36 months; career then gets GetCareerValue's form of that count.
                career = cbCareer.EditText.Replace("년", "");
                _pInfo.intCareer = Convert.ToInt32(career) * 12;
                _pInfo.career = _pInfo.GetCareerValue(_pInfo.intCareer);
            }
            string hopeSalary = "";
            if (cbSalary.EditValue != null)
            {
                hopeSalary = cbSalary.EditText;
                _pInfo.hopeSalary = hopeSalary;
            }
            string school = "";
            if (!String.IsNullOrEmpty(txtSchool.Text))
            {
                school = txtSchool.Text.Trim();
                _pInfo.schoolName = school;
            }
            string address = "";
            if (!String.IsNullOrEmpty(txtAddress.Text))
            {
                address = txtAddress.Text.Trim();
                _pInfo.address = address;
            }

            // The label shows this prompt until btnResumeDown_Click replaces it with a file name,
            // so the comparison tells whether a résumé was picked.
            if (checkResume.Text.Trim() != "pdf 파일을 선택해 주세요")
            {
                // The name is built from title, name and phone, so saving the same applicant again
                // targets the same file. CheckFileName turns slashes, colons and the like into "-".
                _filename = new Util().CheckFileName("직접입력_" + title + "_" + name + "_" + phone + ".pdf");
                // BaseDirectory normally ends with a separator, so plain concatenation gives
                // ...\Resume\Direct.
                string folder = AppDomain.CurrentDomain.BaseDirectory + @"Resume\Direct";

                Util util = new Util();
                util.CreateDirectory(folder);
                _pInfo.resumeFileName = _filename;

                try
                {
                    // The picked file is copied under the applicant's name.
                    if(_fullPath != null)
                    {
                        // File.Copy without overwrite throws when the target exists, so an earlier
                        // copy for the same applicant is removed first.
                        if (File.Exists(Path.Combine(folder, _filename)))
                            File.Delete(Path.Combine(folder, _filename));

                        // A source that has gone since it was picked is skipped without an error.
                        if (File.Exists(Path.Combine(_fullPath)))
                            File.Copy(Path.Combine(_fullPath), Path.Combine(folder, _filename));
                    }
                   
                }
                catch (Exception ex)
                {
                    // The edits to _pInfo above are already applied. Setting DialogResult ends a
                    // window opened with ShowDialog.
                    util.LogWrite(ex.ToString());
                    DialogResult = false;
                    return;
                }
            }
            // Reached both with and without a résumé, and also when a copy was skipped.
            DialogResult = true;
            this.Close();
        }

        /// <summary>
        /// Lets the user pick the résumé; a file the extension check rejects is not kept.
        /// </summary>
        private void btnResumeDown_Click(object sender, RoutedEventArgs e)
        {
            // A name typed into the dialog can get past the filter, which is why the extension is
            // checked again below.
            System.Windows.Forms.OpenFileDialog openFileDialog = new System.Windows.Forms.OpenFileDialog();
            openFileDialog.Filter = "Pdf Files|*.pdf";
            if (openFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                if(!Path.GetExtension(openFileDialog.FileName).Equals(".pdf", StringComparison.OrdinalIgnoreCase))
                {
                    MessageBox.Show("pdf 파일을 선택해 주세요");
                    return;
                }

                _fullPath = openFileDialog.FileName;
                // Replaces the prompt text that btnUpdate_Click compares against; only the file
                // name is shown.
                checkResume.Text = Path.GetFileName(openFileDialog.FileName);
            }
        }

        private void txtPhone_Validate(object sender, ValidationEventArgs e)
        {
            // Only a null value fails; any non-null value passes.
            if (e.Value == null)
            {
                e.IsValid = false;
                e.ErrorType = DevExpress.XtraEditors.DXErrorProvider.ErrorType.Information;
                e.ErrorContent = "번호 입력해주세요";
            }
            else
            {
                e.IsValid = true;
                e.ErrorType = DevExpress.XtraEditors.DXErrorProvider.ErrorType.None;
                e.ErrorContent = "";
            }
        }

        private void txtName_Validate(object sender, ValidationEventArgs e)
        {
            if (e.Value == null)
            {
                e.IsValid = false;
                e.ErrorType = DevExpress.XtraEditors.DXErrorProvider.ErrorType.Information;
                e.ErrorContent = "이름을 입력해주세요";
            }
            else
            {
                e.IsValid = true;
                e.ErrorType = DevExpress.XtraEditors.DXErrorProvider.ErrorType.None;
                e.ErrorContent = "";
            }
        }

        /// <summary>
        /// _pInfo is left exactly as it was, since only btnUpdate_Click writes to it.
        /// </summary>
        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Hovering opens the dropdown only while nothing is chosen, so a filled box stays closed.
        /// The four handlers below follow the same pattern.
        /// </summary>
        private void cbAge_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            if (!cbAge.IsPopupOpen && cbAge.EditValue == null)
                cbAge.IsPopupOpen = true;
        }

        private void cbGender_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            if (!cbGender.IsPopupOpen && cbGender.EditValue == null)
                cbGender.IsPopupOpen = true;
        }

        private void cbSalary_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            if (!cbSalary.IsPopupOpen && cbSalary.EditValue == null)
                cbSalary.IsPopupOpen = true;
        }

        private void cbEducation_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            if (!cbEducation.IsPopupOpen && cbEducation.EditValue == null)
                cbEducation.IsPopupOpen = true;
        }

        private void cbCareer_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            if (!cbCareer.IsPopupOpen && cbCareer.EditValue == null)
                cbCareer.IsPopupOpen = true;
        }

        /// <summary>
        /// Same null test as the name and phone validators, with a title prompt.
        /// </summary>
        private void txtTitle_Validate(object sender, ValidationEventArgs e)
        {
            if (e.Value == null)
            {
                e.IsValid = false;
                e.ErrorType = DevExpress.XtraEditors.DXErrorProvider.ErrorType.Information;
                e.ErrorContent = "공고제목을 입력해주세요";
            }
            else
            {
                e.IsValid = true;
                e.ErrorType = DevExpress.XtraEditors.DXErrorProvider.ErrorType.None;
                e.ErrorContent = "";
            }
        }
    }
}
