/*
 * Serializable set of three yes/no bonus flags for an applicant; it only holds data.
 */
using System;

namespace ValreVio.Applicant
{
	[Serializable]
    public class BonusPoint
    {
        public bool isWarVeteran { get; set; }              //보훈대상자
        public bool isFinishedMilitary { get; set; }        //병역의무 이행
        public bool isSupport { get; set; }              //국가유공자
    }
}
