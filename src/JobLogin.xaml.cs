using DevExpress.Xpf.WindowsUI;
using OpenQA.Selenium.Chrome;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using ValreVio.Applicant;
using ValreVio.Applicant.Form;

namespace ValreVio
{
    /// <summary>
    /// JobLogin.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class JobLogin : UserControl
    {
        public JobLogin()
        {
            InitializeComponent();
            GetLoginInfo();
        }

        /// <summary>
        /// The job-site logins are kept in the ini file, in plain text, where
        /// Job_JobKorea.SetSiteInfo and Job_Saramin.SetSiteInfo read them.
        /// </summary>
        private void GetLoginInfo()
        {
            IniFile ini = new IniFile();
            txtJobKoreaID.Text = ini.IniReadValue("잡코리아", "ID");
            txtJobKoreaPwd.Password = ini.IniReadValue("잡코리아", "Password");
            txtSaraminID.Text = ini.IniReadValue("사람인", "ID");
            txtSaraminPwd.Password = ini.IniReadValue("사람인", "Password");
        }

        private void SetLoginInfo()
        {
            IniFile ini = new IniFile();
            ini.IniWriteValue("잡코리아", "ID", txtJobKoreaID.Text.Trim());
            ini.IniWriteValue("잡코리아", "Password", txtJobKoreaPwd.Password.Trim());
            ini.IniWriteValue("사람인", "ID", txtSaraminID.Text.Trim());
            ini.IniWriteValue("사람인", "Password", txtSaraminPwd.Password.Trim());
        }

        private void btnRecruit_Click(object sender, RoutedEventArgs e)
        {
            bool isJobKorea = txtJobKoreaID.Text.Trim() != "";
            bool isSaramin = txtSaraminID.Text.Trim() != "";

            if (!isJobKorea && !isSaramin)
            {
                ShowMessage("잡코리아 또는 사람인 아이디를 입력해주세요.");
                return;
            }
            if (isJobKorea && txtJobKoreaPwd.Password.Trim() == "")
            {
                ShowMessage("잡코리아 비밀번호를 입력해주세요.");
                return;
            }
            if (isSaramin && txtSaraminPwd.Password.Trim() == "")
            {
                ShowMessage("사람인 비밀번호를 입력해주세요.");
                return;
            }

            SetLoginInfo();

            // A site that fails shows its own message; the postings of the other site are still
            // listed.
            List<Recruit> recruitList = new List<Recruit>();
            bool isLoaded = false;
            Util util = new Util();

            void Load(Func<List<Recruit>> getRecruit, string siteName)
            {
                try
                {
                    List<Recruit> list = getRecruit();
                    if (list != null)
                    {
                        recruitList.AddRange(list);
                        isLoaded = true;
                    }
                }
                catch (Exception ex)
                {
                    util.LogWrite(ex.ToString());
                    ShowMessage(siteName + " 공고를 불러오지 못했습니다.");
                }
            }

            if (isJobKorea)
                Load(GetJobKoreaRecruit, "잡코리아");
            if (isSaramin)
                Load(GetSaraminRecruit, "사람인");

            Mouse.OverrideCursor = null;

            if (recruitList.Count == 0)
            {
                if (isLoaded)
                {
                    ShowMessage("불러온 채용공고가 없습니다.");
                }
                return;
            }

            // As Main does with gridMain, the posting list takes this control's place. RecruitList
            // later adds MainView to the same Grid, so it must sit directly inside one.
            Grid parent = this.Parent as Grid;
            parent.Children.Clear();
            parent.Children.Add(new RecruitList(recruitList));
        }

        /// <summary>
        /// Returns the 잡코리아 postings, or null after telling the user why there are none.
        /// </summary>
        private List<Recruit> GetJobKoreaRecruit()
        {
            int errorNumber = 0;
            Mouse.OverrideCursor = Cursors.Wait;
            Job_JobKorea jobKorea = new Job_JobKorea();
            List<Recruit> list = jobKorea.GetRecruit(ref errorNumber);

            switch (errorNumber)
            {
                case 0:
                    return list;
                case 1:
                    ShowMessage("잡코리아 아이디와 비밀번호를 확인해주세요.");
                    break;
                case 2:
                    ShowMessage("잡코리아 로그인에 실패하였습니다.\n아이디와 비밀번호를 확인해주세요.");
                    break;
                case 3:
                    ShowMessage("잡코리아 로그인 화면을 불러오지 못했습니다.\n잠시 후 다시 시도해주세요.");
                    break;
                case 4:
                    // The browser is left open on the verification prompt, so the user can finish
                    // it there.
                    ShowMessage("잡코리아 2단계 인증이 필요합니다.\n열린 브라우저에서 인증을 완료한 후 다시 시도해주세요.");
                    break;
            }
            return null;
        }

        /// <summary>
        /// Returns the 사람인 postings, or null after telling the user why there are none. Errors 4
        /// and 5 (two-step verification needed, saved cookies expired) open Certification on the
        /// returned browser; after a passed verification the postings are read once more.
        /// </summary>
        private List<Recruit> GetSaraminRecruit()
        {
            for (int tryCount = 0; tryCount < 2; tryCount++)
            {
                int errorNumber = 0;
                List<Recruit> list = new List<Recruit>();
                Mouse.OverrideCursor = Cursors.Wait;
                Job_Saramin saramin = new Job_Saramin();
                ChromeDriver driver = saramin.GetRecruit(ref errorNumber, ref list);

                switch (errorNumber)
                {
                    case 0:
                        return list;
                    case 1:
                        ShowMessage("사람인 아이디와 비밀번호를 확인해주세요.");
                        return null;
                    case 2:
                        ShowMessage("사람인 로그인에 실패하였습니다.\n아이디와 비밀번호를 확인해주세요.");
                        return null;
                    case 3:
                        ShowMessage("사람인 로그인 화면을 불러오지 못했습니다.\n잠시 후 다시 시도해주세요.");
                        return null;
                }

                // 4, 5: Certification writes the verified session to Resume\Saramin\Cookies.data,
                // and GetRecruit reads it on the next try.
                if (driver == null || tryCount > 0)
                {
                    QuitDriver(driver);
                    ShowMessage("사람인 2단계 인증을 완료하지 못했습니다.\n잠시 후 다시 시도해주세요.");
                    return null;
                }

                new Util().CreateDirectory(AppDomain.CurrentDomain.BaseDirectory + @"Resume\Saramin");
                Mouse.OverrideCursor = null;
                Certification certification = new Certification(driver);
                certification.Owner = Window.GetWindow(this);
                if (certification.ShowDialog() != true)
                {
                    // Certification quits the browser only after a passed verification.
                    QuitDriver(driver);
                    ShowMessage("사람인 2단계 인증이 완료되지 않아 사람인 공고를 불러오지 않았습니다.");
                    return null;
                }
            }
            return null;
        }

        private void QuitDriver(ChromeDriver driver)
        {
            if (driver == null)
                return;

            try
            {
                driver.Quit();
            }
            catch (Exception)
            {
            }
        }

        private void ShowMessage(string message)
        {
            Mouse.OverrideCursor = null;
            WinUIMessageBox.Show(message, "cylerio 인터뷰", MessageBoxButton.OK);
        }
    }
}
