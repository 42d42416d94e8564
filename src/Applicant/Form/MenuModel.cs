/*
 * Defines the fixed accordion menu. Menu builds five top-level MenuItems, the fourth of which
 * carries four sub-items, and MenuModel exposes them with the first item preselected. Type is the
 * key MainView compares to pick a view, and Icon and SelectIcon are pack URIs to images in the
 * application's resources. MenuSelector supplies an item's children to the accordion.
 */
using DevExpress.Xpf.Accordion;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Controls;

namespace ValreVio.Applicant.Form
{
    class MenuModel
    {
        public Menu AppMenu { get; set; }
        public MenuItem SelectedItem { get; set; }
        public MenuModel()
        {
            AppMenu = new Menu();
            // MenuItems[0] is the "List" entry, so the list view starts selected; reordering
            // GetMenuItems changes this default.
            SelectedItem = AppMenu.MenuItems[0];
        }


        public class Menu
        {
            public List<MenuItem> MenuItems { get; set; }
            public Menu()
            {
                MenuItems = GetMenuItems();
            }

            /// <summary>
            /// Builds a new list on every call, so each Menu owns its own MenuItem instances.
            /// </summary>
            private static List<MenuItem> GetMenuItems()
            {
                return new List<MenuItem>()
                {
                    new MenuItem(){Title="지원자 목록", Type="List", Icon="pack://application:,,,/Images/Icon/list.png", SelectIcon="pack://application:,,,/Images/Icon/list_circle_color.png", ImgPosition = "Top", TxtPosition="Center" , IsSub=false},
                    new MenuItem(){Title="인터뷰 요청", Type="Request",Icon="pack://application:,,,/Images/Icon/request.png",SelectIcon="pack://application:,,,/Images/Icon/albums_color.png",ImgPosition = "Top", TxtPosition="Center" , IsSub=false},
                    new MenuItem(){Title="지원자 요약", Type="Summary", Icon="pack://application:,,,/Images/Icon/document.png",SelectIcon="pack://application:,,,/Images/Icon/document_sharp_color.png",ImgPosition = "Top", TxtPosition="Center" , IsSub=false},
                    new MenuItem(){Title="이력서 분석", Type="Resume", Icon="pack://application:,,,/Images/Icon/chart.png", SelectIcon="pack://application:,,,/Images/Icon/chart_color.png" ,ImgPosition = "Top", TxtPosition="Center" , IsSub=false ,
                        SubItems = new List<MenuItem>()
                        {
                            new MenuItem(){Title="학력",Type="School", TxtPosition="Center",IsSub=true},
                            new MenuItem(){Title="경력",Type="Career", TxtPosition="Center",IsSub=true},
                            new MenuItem(){Title="자격증",Type="License", TxtPosition="Center",IsSub=true},
                            new MenuItem(){Title="분석",Type="Result", TxtPosition="Center",IsSub=true},
                        } },
                    new MenuItem(){Title="인터뷰 현황 확인", Type="InterviewList",Icon="pack://application:,,,/Images/Icon/interview.png", SelectIcon="pack://application:,,,/Images/Icon/interview_color.png" ,ImgPosition = "Top", TxtPosition="Center", IsSub=false},
                };
            }
        }
        public class MenuItem
        {
            public string Title { get; set; }
            /// <summary>
            /// Must equal a string MainView compares against, or choosing the item navigates
            /// nowhere.
            /// </summary>
            public string Type { get; set; }
            public string Icon { get; set; }
            public string SelectIcon { get; set; }
            public string ImgPosition { get; set; }
            public string TxtPosition { get; set; }
            public bool IsSub { get; set; }
            /// <summary>
            /// Null for leaf items; only the "Resume" entry sets it.
            /// </summary>
            public List<MenuItem> SubItems { get; set; }
        }

        /// <summary>
        /// Only a Menu yields children, namely its top-level items. Any MenuItem gets null, so
        /// SubItems are not exposed through this selector.
        /// </summary>
        public class MenuSelector : IChildrenSelector
        {
            public IEnumerable SelectChildren(object item)
            {
                return (item is Menu ? ((Menu)item).MenuItems : null);
            }
        }
    }
}
