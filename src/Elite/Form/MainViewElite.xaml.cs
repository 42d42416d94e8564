using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using ValreVio.Applicant;
using ValreVio.Applicant.Form;
using DevExpress.Xpf.Accordion;
using DevExpress.Xpf.Docking;
using ValreVio.Elite;
using DevExpress.Xpf.Grid;
using DevExpress.Mvvm;
using System.Data;
using MySql.Data.MySqlClient;

namespace ValreVio.Elite.Form
{
    /// <summary>
    /// MainViewElite.xaml에 대한 상호 작용 논리
    /// MainView 인스턴스화 및 MainFrame Navigate
    /// </summary>
    public partial class MainViewElite : UserControl
    {
        /// <summary>
        /// Recommended-applicant ids as strings; null means the plain full list, where every
        /// applicant is shown as not matching a profile.
        /// </summary>
        private List<string> _eliteList;
        private List<ValreVio.Applicant.Applicant> _applicantList;

        public MainViewElite(List<string> eliteList)
        {
            InitializeComponent();

            _eliteList = eliteList;
            bool isElite = false;
            
            // The field is always null when the constructor runs, so Job_Elite always receives a
            // new empty list.
            if (_applicantList == null)
            {
                _applicantList = new List<ValreVio.Applicant.Applicant>();
            }

            Job_Elite jobElite = new Job_Elite(this._applicantList);
            // The list is replaced by the one Job_Elite returns; every later step works on that
            // returned list.
            this._applicantList = jobElite.GetEliteApplicantList();

            //isElite True -> 각 항목의 값에 대한 비중을 비교해서 인재상을 가지고 있는지 확인한 후 유무 구분
            //isElite False -> 지원자 전체 리스트 = 전체 리스트 프랜 사용
            if (_eliteList != null)
            {
                isElite = true;
                foreach(var item in _applicantList)
                {
                    // recApplyIdx is compared as a string because _eliteList holds strings; a
                    // match needs the exact same text.
                    if(_eliteList.Contains(item.personalInfo.recApplyIdx.ToString()))
                    {
                        //인재상을 갖고 있음
                        item.isElite = true;
                    }
                    else
                    {
                        //인재상을 갖고 있지 않음
                        item.isElite = false;
                    }
                }
            }
            else //일반 전체보기 에서는 isElite 를 무조건 false
            {
                isElite = false;
            }

            // The same list instance is handed to List, so flags set here and selections made
            // there are what Request later counts.
            navMain.Navigate(new List(_applicantList, isElite));
        }


        /// <summary>
        /// InterviewApply-AccordionControl SelectedItemChanged 이벤트 핸들러
        /// </summary>
        private void acMenu_SelectedItemChanged(object sender, AccordionSelectedItemChangedEventArgs e)
        {
            if (e.NewItem == null || _applicantList == null)
                return;

            MenuItem menu = (MenuItem)e.NewItem;
            
            switch (menu.Type)
            {
                case "List":
                    // The menu's List entry always navigates with isElite false, even when the
                    // control was built with an elite list.
                    navMain.Navigate(new List(this._applicantList, false));
                    break;
                case "Request":
                    this.Request();
                    break;
            }
        }

        /// <summary>
        /// 인터뷰 요청
        /// </summary>
        private void Request()
        {
            //인터뷰 요청자가 없을 시에 예외 발생
            int requestCount = 0;

            // Only applicants whose personalInfo.isSelected is true count; with none selected
            // NoRequest is shown instead of Request.
            if (_applicantList != null)
                requestCount = _applicantList.AsEnumerable().Where(ap => ap.personalInfo.isSelected == true).Count();
            else
                requestCount = 0;

            if (requestCount > 0)
            {
                // Request receives the whole list, not only the selected applicants.
                Request request = new Request(this._applicantList);
                navMain.Navigate(request);
            }
            else
            {
                NoRequest noRequest = new NoRequest();
                navMain.Navigate(noRequest);
            }
        }

    }
}
