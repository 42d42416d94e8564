/*
 * Holds one interview definition: its title, category, memo, manager, writer and question list,
 * plus company, index, order, registration time and flags for edit mode, opportunity and AI.
 */
using System;
using System.Collections.Generic;

namespace Interview
{
    public class InterviewData
    {
        /// <summary>
        /// Both flags start true, the text fields start empty and the question list starts as a
        /// fresh empty list, so a new instance never returns null for these. companyID starts null.
        /// </summary>
        private bool _isOpportunity = true;
        private bool _isAI = true;
        private string _title = "";
        private string _category = "";
        private string _memo = "";
        private string _manager = "";
        private string _writer = "";
        private List<string> _questionList = new List<string>();
        private string _companyID;
        private int _idx;
        private bool _isEdit;
        private int _order;
        private DateTime _registerDate;

        public string title { get => _title; set => _title = value; }
        public string category { get => _category; set => _category = value; }
        public string memo { get => _memo; set => _memo = value; }
        public string manager { get => _manager; set => _manager = value; }
        public string writer { get => _writer; set => _writer = value; }
        public List<string> questionList { get => _questionList; set => _questionList = value; }
        public DateTime registerDate { get => _registerDate; set => _registerDate = value; }
        public string companyID { get => _companyID; set => _companyID = value; }
        public int idx { get => _idx; set => _idx = value; }
        public bool isOpportunity { get => _isOpportunity; set => _isOpportunity = value; }
        public bool isAI { get => _isAI; set => _isAI = value; }
        public bool isEdit { get => _isEdit; set => _isEdit = value; }
        public int order { get => _order; set => _order = value; }
    }
}
