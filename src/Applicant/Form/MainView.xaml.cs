/*
 * Routes accordion menu choices to views hosted in a navigation frame, all built over one shared
 * applicant list. Because the same list instance is handed to each view, edits and selection flags
 * made in one view carry into the next. InterviewList is the one view built without the list. Both
 * handlers map a MenuItem's Type string to a freshly constructed view. The request view opens only
 * when at least one applicant is flagged isSelected; otherwise the NoRequest placeholder is shown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Documents;
using System.Windows.Input;
using DevExpress.Mvvm.Native;
using DevExpress.Mvvm.UI;
using DevExpress.Xpf.Accordion;
using DevExpress.Xpf.Core;
using DevExpress.Xpf.Core.Native;
using DevExpress.Xpf.Docking;

namespace ValreVio.Applicant.Form
{
    /// <summary>
    /// MainView.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class MainView : UserControl
    {
        /// <summary>
        /// Held by reference; when it is null, both menu handlers return without navigating.
        /// </summary>
        private List<Applicant> _applicantList;

        public MainView(List<Applicant> applicantList)
        {
            InitializeComponent();
            _applicantList = applicantList;

            // The frame starts on the applicant list view.
            navMain.Navigate(new Form.List(_applicantList));
        }

        private void acMenu_SelectedItemChanged(object sender, DevExpress.Xpf.Accordion.AccordionSelectedItemChangedEventArgs e)
        {
            if (e.NewItem == null || _applicantList == null)
                return;

            // The hard cast requires every accordion item to carry a MenuModel.MenuItem.
            MenuModel.MenuItem selectedItem = (MenuModel.MenuItem)e.NewItem;
            int selectedCount = 0;

            // Counted before branching but used only by the Request branch; for example, 0 flagged
            // applicants leads to NoRequest.
            selectedCount = _applicantList.AsEnumerable().Where(ap => ap.personalInfo.isSelected == true).Count();

            // Types are compared exactly and case-sensitively. An unmatched Type, including the
            // parent "Resume" item in this handler, leaves the frame where it is.
            if (selectedItem.Type == "List")
            {
                navMain.Navigate(new Form.List(_applicantList));
            }

            if (selectedItem.Type == "InterviewList")
            {
                navMain.Navigate(new Form.InterviewList());
            }

            if (selectedItem.Type == "Summary")
            {
                navMain.Navigate(new Form.Summary(_applicantList));
            }

            if (selectedItem.Type == "School")
            {
                navMain.Navigate(new Form.Resume_School(_applicantList));
            }
            
            if (selectedItem.Type == "Career")
            {
                navMain.Navigate(new Form.Resume_Career(_applicantList));
            }

            if (selectedItem.Type == "License")
            {
                navMain.Navigate(new Form.Resume_License(_applicantList));
            }

            if (selectedItem.Type == "Result")
            {
                navMain.Navigate(new Form.Resume_Result(_applicantList));
            }

            if (selectedItem.Type == "Request")
            {
                if (selectedCount == 0)
                    navMain.Navigate(new Form.NoRequest());
                else
                    navMain.Navigate(new Form.Request(_applicantList));
            }
        }
        private void acMenu_PreviewMouseDown(object sender, MouseButtonEventArgs e)
        {
            // Walks up the visual tree from the clicked element to the nearest AccordionItem; a
            // click outside any item returns here.
            AccordionItem item = LayoutTreeHelper.GetVisualParents((DependencyObject)e.OriginalSource, null).OfType<AccordionItem>().FirstOrDefault();
            if (item == null || _applicantList == null) return;
            // The item's DataContext is expected to be a MenuModel.MenuItem.
            MenuModel.MenuItem selectedItem = (MenuModel.MenuItem)item.DataContext;

            int selectedCount = 0;

            selectedCount = _applicantList.AsEnumerable().Where(ap => ap.personalInfo.isSelected == true).Count();

            if (selectedItem.Type == "List")
            {
                navMain.Navigate(new Form.List(_applicantList));
            }

            if (selectedItem.Type == "InterviewList")
            {
                navMain.Navigate(new Form.InterviewList());
            }

            if (selectedItem.Type == "Summary")
            {
                navMain.Navigate(new Form.Summary(_applicantList));
            }

            // Unlike the selection handler, this one also sends the parent "Resume" item to the
            // school view.
            if (selectedItem.Type == "School" || selectedItem.Type == "Resume")
            {
                navMain.Navigate(new Form.Resume_School(_applicantList));
            }

            if (selectedItem.Type == "Career")
            {
                navMain.Navigate(new Form.Resume_Career(_applicantList));
            }

            if (selectedItem.Type == "License")
            {
                navMain.Navigate(new Form.Resume_License(_applicantList));
            }

            if (selectedItem.Type == "Result")
            {
                navMain.Navigate(new Form.Resume_Result(_applicantList));
            }

            if (selectedItem.Type == "Request")
            {
                if (selectedCount == 0)
                    navMain.Navigate(new Form.NoRequest());
                else
                    navMain.Navigate(new Form.Request(_applicantList));
            }
        }
    }
}
