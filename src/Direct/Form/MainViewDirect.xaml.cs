/*
 * Side menu and page navigation for the direct view. Menu builds a fixed two-entry list whose Type
 * strings, "List" and "Request", drive MainViewDirect's accordion handler, and MenuModel wraps a
 * Menu with its first entry preselected. MainViewDirect keeps the applicant list it is given and
 * shows ListDirect on construction. On each menu change it navigates to ListDirect, or for Request
 * to the Request page when at least one applicant has isSelected set and to NoRequest otherwise.
 * Every page receives the same list instance, so isSelected changes made through a page are what
 * the Request branch counts.
 */
using DevExpress.Xpf.Accordion;
using DevExpress.Xpf.Docking;
using DevExpress.Xpf.Editors;
using ValreVio.Applicant;
using ValreVio.Direct.Form;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;

namespace ValreVio.Direct.Form
{
	public class MenuInfo
	{
		public virtual bool IsSelected { get; set; }
		public string Type { get; private set; }
		public string Title { get; private set; }
		public string Icon { get; set; }
		public string SelectIcon { get; set; }

		public MenuInfo(string _type, string _title, string _icon, string _selectIcon)
		{
			Type = _type;
			Title = _title;
			Icon = _icon;
			SelectIcon = _selectIcon;
		}
	}

	internal class MenuModel
	{
		public Menu AppMenu { get; set; }
		public MenuItem SelectedItem { get; set; }

		public MenuModel()
		{
			AppMenu = new Menu();
			// Indexing the first entry is valid because GetMenuItems always returns two items.
			SelectedItem = AppMenu.menuItems[0];
		}
	}

	public class Menu
	{
		public List<MenuItem> menuItems { get; set; }

		public Menu()
		{
			menuItems = GetMenuItems();
		}

		private List<MenuItem> GetMenuItems()
		{
			// The Type values here must match the strings tested in acMenu_SelectedItemChanged; an
			// entry with any other Type navigates nowhere.
			return new List<MenuItem>()
			{
				new MenuItem(false, "List", "지원자 목록", "pack://application:,,,/Images/Icon/list.png", "pack://application:,,,/Images/Icon/list_color.png"),
				new MenuItem(false, "Request", "인터뷰 요청", "pack://application:,,,/Images/Icon/request.png", "pack://application:,,,/Images/Icon/request_color.png")
			};
		}
	}

	public class MenuItem
	{
		public bool IsSelected { get; set; }
		public string Type { get; private set; }
		public string Title { get; private set; }
		public string Icon { get; set; }
		public string SelectIcon { get; set; }

		public MenuItem(bool _isSelected, string _type, string _title, string _icon, string _selectIcon)
		{
			Type = _type;
			Title = _title;
			Icon = _icon;
			SelectIcon = _selectIcon;
		}
	}

	public partial class MainViewDirect : UserControl
    {
        /// <summary>
        /// Shared by reference with each page navigated to. If it is null, the menu handler ignores
        /// every selection.
        /// </summary>
        private List<Applicant.Applicant> _applicantList;
        public MainViewDirect(List<Applicant.Applicant> applicantList)
        {
            InitializeComponent();
            _applicantList = applicantList;

            // Shows the applicant list immediately, before any menu selection event fires.
            navMain.Navigate(new Form.ListDirect(_applicantList));
        }

        private void acMenu_SelectedItemChanged(object sender, AccordionSelectedItemChangedEventArgs e)
        {
            if(e.NewItem == null || _applicantList == null)
            {
                return;
            }

            // Direct cast, so the accordion's items must be MenuItem objects or this throws
            // InvalidCastException.
            MenuItem item = (MenuItem)e.NewItem;

            if(item.Type == "List")
            { 
                // A new ListDirect is built on every selection, so only state held in the shared
                // list carries over between visits.
                navMain.Navigate(new Form.ListDirect(_applicantList));
            }
            else if(item.Type == "Request")
            {
                 int selectedCount = 0;

                if (_applicantList != null)
                {
                    // Counts applicants whose personalInfo.isSelected is true; an applicant with
                    // null personalInfo throws here.
                    selectedCount = _applicantList.AsEnumerable().Where(ap => ap.personalInfo.isSelected == true).Count();
                }
                else
                {
                    selectedCount = 0;
                }
               

                // With no applicant selected, the NoRequest page is shown instead of constructing
                // Request.
                if (selectedCount == 0)
                {
                    navMain.Navigate(new Applicant.Form.NoRequest());
                }
                else
                {
                    Applicant.Form.Request request = new Applicant.Form.Request(_applicantList);
                    navMain.Navigate(request);
                }
            }

        }

    }
}
