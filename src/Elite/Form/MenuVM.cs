/*
 * Builds the model for the left-hand menu, which has two entries. MenuModel creates a Menu, whose
 * constructor fills menuItems, and then makes the first entry the initial SelectedItem. Each
 * MenuItem carries a Type key ("List" or "Request"), a title, and plain and selected pack URI
 * icons.
 */
using System.Collections.Generic;

namespace ValreVio.Elite.Form
{
    /// <summary>
    /// MainViewElite - 좌측 menu의 ViewModel
    /// </summary>
    class MenuModel
    {
        // Property
        public Menu AppMenu { get; set; }

        // 기본 생성자
        public MenuModel()
        {
            AppMenu = new Menu();

            // Index 0 always exists because GetMenuItems returns two items, so the "List" entry
            // starts selected.
            SelectedItem = AppMenu.menuItems[0];
        }

        public MenuItem SelectedItem { get; set; }
    }

    public class Menu
    {
        // Property
        public List<MenuItem> menuItems { get; set; }

        //생성자
        public Menu()
        {
            menuItems = GetMenuItems();
        }


        /// <summary>
        /// The order matters: the first entry becomes the default selection in MenuModel.
        /// </summary>
        private List<MenuItem> GetMenuItems()
        {
            return new List<MenuItem>()
            {
                new MenuItem(false, "List", "추천인재 목록", "pack://application:,,,/Images/Icon/list.png", "pack://application:,,,/Images/Icon/list_color.png"),
                new MenuItem(false, "Request", "인터뷰 요청", "pack://application:,,,/Images/Icon/request.png", "pack://application:,,,/Images/Icon/request_color.png")
            };
        }
    }

    public class MenuItem
    {
        public bool IsSelected
        {
            get;
            set;
        }

        /// <summary>
        /// The Type value must match a case in MainViewElite's selection switch; any other value
        /// does nothing when the item is picked.
        /// </summary>
        public string Type
        {
            get;
            private set;
        }

        public string Title
        {
            get;
            private set;
        }

        public string Icon
        {
            get;
            set;
        }

        public string SelectIcon
        {
            get;
            set;
        }

        public MenuItem(bool _isSelected, string _type, string _title, string _icon, string _selectIcon)
        {
            Type = _type;
            Title = _title;

            Icon = _icon;
            SelectIcon = _selectIcon;
        }
    }
}
