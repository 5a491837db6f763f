/*
 * String names of the XML nodes and attributes for a calendar: one workday flag for each weekday,
 * hours per day and per week, days per month, holiday and workday lists with their short item
 * nodes, and the text forms of true and false.
 */
namespace Dradefen.MindMap.Component
{
    public static class ConstString
    {
        public const string ATTR_MON_WORKDAY = "IsMondayWorkDay";
        public const string ATTR_TUES_WORKDAY = "IsTuesdayWorkDay";
        public const string ATTR_WED_WORKDAY = "IsWednesdayWorkDay";
        public const string ATTR_THUR_WORKDAY = "IsThursdayWorkDay";
        public const string ATTR_FRI_WORKDAY = "IsFridayWorkDay";
        public const string ATTR_SAT_WORKDAY = "IsSaturdayWorkDay";
        public const string ATTR_SUN_WORKDAY = "IsSundayWorkDay";
        public const string ATTR_HOURS_DAY = "HoursPerDay";
        public const string ATTR_HOURS_WEEK = "HoursPerWeek";
        public const string ATTR_DAYS_MON = "DaysPerMonth";
        public const string NODE_CALENDAR = "Calendar";
        public const string NODE_HOLIDAYS = "Holidays";
        public const string NODE_H = "H";
        public const string NODE_WORKDAYS = "Workdays";
        public const string NODE_W = "W";
        /// <summary>
        /// TURE holds the text true and pairs with FALSE.
        /// </summary>
        public const string TURE = "true";
        public const string FALSE = "false";
    }
}
