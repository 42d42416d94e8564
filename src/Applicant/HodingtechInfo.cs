/*
 * Serializable holder pairing a score and order with a list of Hodingtech entries that each carry
 * one content string.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace ValreVio.Applicant
{
	[Serializable]
    public class HodingtechInfo
    {
        public int score { get; set; }
        public int order { get; set; }
        public List<Hodingtech> hodingtechList { get { return _hodingtechList; } set { _hodingtechList = value; } }

        /// <summary>
        /// Starts empty, so the list getter is non-null until reassigned.
        /// </summary>
        private List<Hodingtech> _hodingtechList = new List<Hodingtech>();
    }

    [Serializable]
    public class Hodingtech
    {
        public string content { get; set; }
    }
}
