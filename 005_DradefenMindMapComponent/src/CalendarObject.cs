/*
 * Models a working calendar: seven weekday flags, hours per day, days per month, and two date
 * lists of exceptions, where Holidays mark rest days and Workdays mark days that must be worked.
 * FromXmlString layers XML attributes and child nodes on top of the constructor defaults, and
 * ToXmlElement writes the same settings back out, adding a computed weekly-hours attribute. All
 * date arithmetic goes through the private IsRestDay check. GetNextWorkingDay and GetWorkingDay
 * step one day at a time until that check says false, and GetWorkingDaysBetween and
 * GetDateAfterDays repeat GetNextWorkingDay. Clone copies the settings and the list contents into
 * fresh lists.
 */
using System;
using System.Collections.Generic;
using System.Xml.Linq;

namespace Dradefen.MindMap.Component
{
    public class CalendarObject
    {
        /// <summary>
        /// 节假日
        /// </summary>
        private List<DateTime> holidays { get; set; }
        /// <summary>
        /// 工作日
        /// </summary>
        private List<DateTime> workdays { get; set; }
        /// <summary>
        /// 周一是否工作
        /// </summary>
        private bool isMonWorkDay { get; set; }
        /// <summary>
        /// 周二是否工作
        /// </summary>
        private bool isTuesWorkDay { get; set; }
        /// <summary>
        /// 周三是否工作
        /// </summary>
        private bool isWedWorkDay { get; set; }
        /// <summary>
        /// 周四是否工作
        /// </summary>
        private bool isThursWorkDay { get; set; }
        /// <summary>
        /// 周五是否工作
        /// </summary>
        private bool isFriWorkDay { get; set; }
        /// <summary>
        /// 周六是否工作
        /// </summary>
        private bool isSatWorkDay { get; set; }
        /// <summary>
        /// 周日是否工作
        /// </summary>
        private bool isSunWorkDay { get; set; }
        /// <summary>
        /// 一天工作时间（小时）
        /// </summary>
        private int hoursPerDay { get; set; }
        /// <summary>
        /// 一月工作天数
        /// </summary>
        private int daysPerMonth { get; set; }

        /// <summary>
        /// Defaults give a Monday to Friday week of 8 hours a day and 20 days a month, so
        /// DaysPerWeek is 5 and HoursPerWeek is 40. FromXmlString relies on these values for any
        /// attribute that is missing or fails to parse.
        /// </summary>
        public CalendarObject()
        {
            this.IsMondayWorkDay = true;
            this.IsTuesdayWorkDay = true;
            this.IsWednesdayWorkDay = true;
            this.IsThursdayWorkDay = true;
            this.IsFridayWorkDay = true;
            this.IsSaturdayWorkDay = false;
            this.IsSundayWorkDay = false;
            this.HoursPerDay = 8;
            this.DaysPerMonth = 20;
        }
        /// <summary>
        /// 周一是否工作(Mon)
        /// </summary>
        public bool IsMondayWorkDay
        {
            get { return isMonWorkDay; }
            set { isMonWorkDay = value; }
        }
        /// <summary>
        /// 周二是否工作(Tue)
        /// </summary>
        public bool IsTuesdayWorkDay
        {
            get { return isTuesWorkDay; }
            set { isTuesWorkDay = value; }
        }
        /// <summary>
        /// 周三是否工作(Wed)
        /// </summary>
        public bool IsWednesdayWorkDay
        {
            get { return isWedWorkDay; }
            set { isWedWorkDay = value; }
        }
        /// <summary>
        /// 周四是否工作(Thur)
        /// </summary>
        public bool IsThursdayWorkDay
        {
            get { return isThursWorkDay; }
            set { isThursWorkDay = value; }
        }
        /// <summary>
        /// 周五是否工作(Fri)
        /// </summary>
        public bool IsFridayWorkDay
        {
            get { return isFriWorkDay; }
            set { isFriWorkDay = value; }
        }
        /// <summary>
        /// 周六是否工作(Sat)
        /// </summary>
        public bool IsSaturdayWorkDay
        {
            get { return isSatWorkDay; }
            set { isSatWorkDay = value; }
        }
        /// <summary>
        /// 周日是否工作(Sun)
        /// </summary>
        public bool IsSundayWorkDay
        {
            get { return isSunWorkDay; }
            set { isSunWorkDay = value; }
        }
        /// <summary>
        /// 一天工作时间（小时）
        /// </summary>
        public int HoursPerDay
        {
            // No range check is made here. The value feeds HoursPerWeek and the finish hour in
            // GetFinishDate.
            get { return hoursPerDay; }
            set { hoursPerDay = value; }
        }
        /// <summary>
        /// 一周工作天数
        /// </summary>
        public int DaysPerWeek
        {
            get
            {
                // Counts how many of the seven flags are true, so the result is between 0 and 7.
                // With the defaults, Monday to Friday are counted and the result is 5.
                int days = 0;
                if (this.IsMondayWorkDay)
                {
                    days++;
                }
                if (this.IsTuesdayWorkDay)
                {
                    days++;
                }
                if (this.IsWednesdayWorkDay)
                {
                    days++;
                }
                if (this.IsThursdayWorkDay)
                {
                    days++;
                }
                if (this.IsFridayWorkDay)
                {
                    days++;
                }
                if (this.IsSaturdayWorkDay)
                {
                    days++;
                }
                if (this.IsSundayWorkDay)
                {
                    days++;
                }
                return days;
            }
        }
        /// <summary>
        /// 一周工作时间（小时）
        /// </summary>
        public int HoursPerWeek
        {
            // Recomputed on every read rather than stored, so it always follows the current flags
            // and HoursPerDay. ToXmlElement writes it out, but FromXmlString never reads it back.
            get { return this.DaysPerWeek * this.HoursPerDay; }
        }
        /// <summary>
        /// 一月工作天数
        /// </summary>
        public int DaysPerMonth
        {
            // Stored and serialized only. No date method in this class uses it.
            get { return daysPerMonth; }
            set { daysPerMonth = value; }
        }
        /// <summary>
        /// 节假日
        /// </summary>
        public List<DateTime> Holidays
        {
            get
            {
                // Created lazily, so this getter never returns null. Even after the setter assigns
                // null, the next read yields a new empty list.
                if (holidays == null)
                {
                    holidays = new List<DateTime>();
                }
                return holidays;
            }
            set { holidays = value; }
        }
        /// <summary>
        /// 工作日
        /// </summary>
        public List<DateTime> Workdays
        {
            get
            {
                // Same lazy creation as Holidays, so callers can add to Workdays without a null
                // check.
                if (workdays == null)
                {
                    workdays = new List<DateTime>();
                }
                return workdays;
            }
            set { workdays = value; }
        }
        /// <summary>
        /// 克隆对象
        /// </summary>
        /// <returns>返回值</returns>
        public CalendarObject Clone()
        {
            // The new instance starts with the constructor defaults, and every setting is then
            // overwritten from this one.
            CalendarObject calendar = new CalendarObject();
            calendar.IsMondayWorkDay = this.IsMondayWorkDay;
            calendar.IsTuesdayWorkDay = this.IsTuesdayWorkDay;
            calendar.IsWednesdayWorkDay = this.IsWednesdayWorkDay;
            calendar.IsThursdayWorkDay = this.IsThursdayWorkDay;
            calendar.IsFridayWorkDay = this.IsFridayWorkDay;
            calendar.IsSaturdayWorkDay = this.IsSaturdayWorkDay;
            calendar.IsSundayWorkDay = this.IsSundayWorkDay;
            calendar.HoursPerDay = this.HoursPerDay;
            calendar.DaysPerMonth = this.DaysPerMonth;
            // AddRange copies the DateTime values into the clone's own list, so later edits to
            // either calendar's lists do not affect the other. Reading Count through the getter
            // also creates this instance's list if it was null.
            if (this.Holidays.Count > 0)
            {
                calendar.Holidays.AddRange(this.Holidays);
            }
            if (this.Workdays.Count > 0)
            {
                calendar.Workdays.AddRange(this.Workdays);
            }
            return calendar;
        }
        /// <summary>
        /// 根据Xml字符串构建日历对象
        /// </summary>
        /// <param name="calendarElementString">日历对象字符串</param>
        /// <param name="namespaceAP">日历节点Xml空间</param>
        /// <returns>返回值</returns>
        public static CalendarObject FromXmlString(string calendarElementString, string namespaceAP)
        {
            // Used only when the string yields no element. In that case the caller gets a calendar
            // with the default settings instead of null.
            CalendarObject result = new CalendarObject();
            XElement calendarElement = Utility.GetXElementFromString(calendarElementString);
            if (calendarElement != null)
            {
                return FromXmlString(calendarElement, namespaceAP);
            }
            return result;
        }
        /// <summary>
        /// 根据Xml对象构建日历对象
        /// </summary>
        /// <param name="calendarElement">日历对象Xml</param>
        /// <param name="namespaceAP">日历节点Xml空间</param>
        /// <returns>返回值</returns>
        public static CalendarObject FromXmlString(XElement calendarElement, string namespaceAP)
        {
            CalendarObject result = new CalendarObject();
            bool b;
            // Each flag changes only when its attribute exists and bool.TryParse accepts the text,
            // which it does case-insensitively, for example "True" or "false". Otherwise the
            // constructor default remains.
            if (calendarElement.Attribute(ConstString.ATTR_MON_WORKDAY) != null && bool.TryParse(calendarElement.Attribute(ConstString.ATTR_MON_WORKDAY).Value, out b))
            {
                result.IsMondayWorkDay = b;
            }
            if (calendarElement.Attribute(ConstString.ATTR_TUES_WORKDAY) != null && bool.TryParse(calendarElement.Attribute(ConstString.ATTR_TUES_WORKDAY).Value, out b))
            {
                result.IsTuesdayWorkDay = b;
            }
            if (calendarElement.Attribute(ConstString.ATTR_WED_WORKDAY) != null && bool.TryParse(calendarElement.Attribute(ConstString.ATTR_WED_WORKDAY).Value, out b))
            {
                result.IsWednesdayWorkDay = b;
            }
            if (calendarElement.Attribute(ConstString.ATTR_THUR_WORKDAY) != null && bool.TryParse(calendarElement.Attribute(ConstString.ATTR_THUR_WORKDAY).Value, out b))
            {
                result.IsThursdayWorkDay = b;
            }
            if (calendarElement.Attribute(ConstString.ATTR_FRI_WORKDAY) != null && bool.TryParse(calendarElement.Attribute(ConstString.ATTR_FRI_WORKDAY).Value, out b))
            {
                result.IsFridayWorkDay = b;
            }
            if (calendarElement.Attribute(ConstString.ATTR_SAT_WORKDAY) != null && bool.TryParse(calendarElement.Attribute(ConstString.ATTR_SAT_WORKDAY).Value, out b))
            {
                result.IsSaturdayWorkDay = b;
            }
            if (calendarElement.Attribute(ConstString.ATTR_SUN_WORKDAY) != null && bool.TryParse(calendarElement.Attribute(ConstString.ATTR_SUN_WORKDAY).Value, out b))
            {
                result.IsSundayWorkDay = b;
            }
            int num;
            // The numeric attributes follow the same present-and-parsed rule. Any parsed value is
            // kept, including zero or negative numbers.
            if (calendarElement.Attribute(ConstString.ATTR_HOURS_DAY) != null && Utility.IntTryParse(calendarElement.Attribute(ConstString.ATTR_HOURS_DAY).Value, out num))
            {
                result.HoursPerDay = num;
            }
            if (calendarElement.Attribute(ConstString.ATTR_DAYS_MON) != null && Utility.IntTryParse(calendarElement.Attribute(ConstString.ATTR_DAYS_MON).Value, out num))
            {
                result.DaysPerMonth = num;
            }
            DateTime dateTime;
            // The namespace string is joined to the node name and implicitly converted to an
            // XName. namespaceAP must therefore be empty or in the expanded "{uri}" form for the
            // lookup to match.
            if (calendarElement.Element(namespaceAP + ConstString.NODE_HOLIDAYS) != null)
            {
                foreach (XElement item in calendarElement.Element(namespaceAP + ConstString.NODE_HOLIDAYS).Elements(namespaceAP + ConstString.NODE_H))
                {
                    // Entries that GetDateTimeFromString rejects are skipped silently. Duplicates
                    // are kept as separate entries.
                    if (Utility.GetDateTimeFromString(item.Value, out dateTime))
                    {
                        result.Holidays.Add(dateTime);
                    }
                }
            }
            if (calendarElement.Element(namespaceAP + ConstString.NODE_WORKDAYS) != null)
            {
                // Workday entries follow the same rules as holidays: unparsable text is dropped
                // and duplicates are kept.
                foreach (XElement item2 in calendarElement.Element(namespaceAP + ConstString.NODE_WORKDAYS).Elements(namespaceAP + ConstString.NODE_W))
                {
                    if (Utility.GetDateTimeFromString(item2.Value, out dateTime))
                    {
                        result.Workdays.Add(dateTime);
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// 转换为Xml的节点
        /// </summary>
        /// <param name="appNameSpace">命名空间</param>
        /// <returns>返回值</returns>
        public XElement ToXmlElement(XNamespace appNameSpace)
        {
            CalendarObject calendarObj = this;
            // Every flag is written as ConstString.TURE or ConstString.FALSE, so the output always
            // carries all seven weekday attributes. It also carries the three numeric attributes,
            // including the derived HoursPerWeek.
            XElement result = new XElement(appNameSpace + ConstString.NODE_CALENDAR, new XAttribute(ConstString.ATTR_MON_WORKDAY, calendarObj.IsMondayWorkDay ? ConstString.TURE : ConstString.FALSE), new XAttribute(ConstString.ATTR_TUES_WORKDAY, calendarObj.IsTuesdayWorkDay ? ConstString.TURE : ConstString.FALSE), new XAttribute(ConstString.ATTR_WED_WORKDAY, calendarObj.IsWednesdayWorkDay ? ConstString.TURE : ConstString.FALSE), new XAttribute(ConstString.ATTR_THUR_WORKDAY, calendarObj.IsThursdayWorkDay ? ConstString.TURE : ConstString.FALSE), new XAttribute(ConstString.ATTR_FRI_WORKDAY, calendarObj.IsFridayWorkDay ? ConstString.TURE : ConstString.FALSE), new XAttribute(ConstString.ATTR_SAT_WORKDAY, calendarObj.IsSaturdayWorkDay ? ConstString.TURE : ConstString.FALSE), new XAttribute(ConstString.ATTR_SUN_WORKDAY, calendarObj.IsSundayWorkDay ? ConstString.TURE : ConstString.FALSE), new XAttribute(ConstString.ATTR_HOURS_DAY, Utility.IToString(calendarObj.HoursPerDay)), new XAttribute(ConstString.ATTR_HOURS_WEEK, Utility.IToString(calendarObj.HoursPerWeek)), new XAttribute(ConstString.ATTR_DAYS_MON, Utility.IToString(calendarObj.DaysPerMonth)));
            // The Holidays and Workdays container elements are always added, even when their lists
            // are empty. Each date is written through GetDateTimeString with false as the second
            // argument.
            XElement xElement = new XElement(appNameSpace + ConstString.NODE_HOLIDAYS);
            foreach (DateTime holiday in calendarObj.Holidays)
            {
                xElement.Add(new XElement(appNameSpace + ConstString.NODE_H, Utility.GetDateTimeString(holiday, false)));
            }
            result.Add(xElement);
            XElement xElement2 = new XElement(appNameSpace + ConstString.NODE_WORKDAYS);
            foreach (DateTime workday in calendarObj.Workdays)
            {
                xElement2.Add(new XElement(appNameSpace + ConstString.NODE_W, Utility.GetDateTimeString(workday, false)));
            }
            result.Add(xElement2);
            return result;
        }

        /// <summary>
        /// 获取项目的开始时间
        /// </summary>
        /// <param name="today">当前日期</param>
        /// <returns>返回值</returns>
        public DateTime GetStartDate(DateTime today)
        {
            // Ignores all calendar settings: the result is 08:00 on the given date, even if that
            // date is a rest day.
            DateTime dateTime = new DateTime(today.Year, today.Month, today.Day, 8, 0, 0);
            return dateTime;
        }
        /// <summary>
        /// 获取项目的截止时间
        /// </summary>
        /// <param name="today">当前日期</param>
        /// <returns>返回值</returns>
        public DateTime GetFinishDate(DateTime today)
        {
            // The hour is 9 plus HoursPerDay, capped at 23. With the default 8 the result is
            // 17:00, and 16 or more gives 23:00. A HoursPerDay below -9 makes the hour negative,
            // and the DateTime constructor then throws ArgumentOutOfRangeException.
            DateTime result = new DateTime(today.Year, today.Month, today.Day, Math.Min(23, 9 + this.HoursPerDay), 0, 0);
            return result;
        }
        /// <summary>
        /// 判断当天是否是休息日(包括加班或节假日例外情况)
        /// </summary>
        /// <param name="date">当天日期</param>
        /// <returns>是否是休息日</returns>
        private bool IsRestDay(DateTime date)
        {
            // Dates in Workdays win over everything else, then the weekday flags, then Holidays.
            // Only the date part is compared, so times stored in either list have no effect.
            foreach (DateTime item in Workdays)
            {
                if (date.Year == item.Year && date.Month == item.Month && date.Day == item.Day)
                {
                    return false;
                }
            }
            // The array is ordered Sunday first to match the DayOfWeek numbering, where Sunday is
            // 0 and Saturday is 6. For example, a Saturday indexes 6, and with the default flag
            // false it is a rest day. Because off-weekdays return here, the Holidays list only
            // matters for days whose flag is true.
            if (!new bool[] { IsSundayWorkDay, IsMondayWorkDay, IsTuesdayWorkDay, IsWednesdayWorkDay, IsThursdayWorkDay, IsFridayWorkDay, IsSaturdayWorkDay }[(int)date.DayOfWeek])
            {
                return true;
            }
            foreach (DateTime holiday in Holidays)
            {
                if (date.Year == holiday.Year && date.Month == holiday.Month && date.Day == holiday.Day)
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// 获取下一个工作日
        /// </summary>
        /// <param name="today">当前日期</param>
        /// <returns>返回值</returns>
        public DateTime GetNextWorkingDay(DateTime today)
        {
            // Always moves forward at least one day, so the result is strictly after the input,
            // and the time of day is kept. With the defaults, a Friday gives Saturday and then
            // Sunday as rest days, so the result is Monday. Only a day IsRestDay reports as
            // working ends the loop. With all flags false, only a later date in Workdays can do
            // so.
            today = today.AddDays(1.0);
            while (IsRestDay(today))
            {
                today = today.AddDays(1.0);
            }
            return today;
        }
        /// <summary>
        /// 获取工作日（如果是当前日期是工作日则返回自身，否则返回下一个工作日）
        /// </summary>
        /// <param name="today">当前日期</param>
        /// <returns>返回值</returns>
        public DateTime GetWorkingDay(DateTime today)
        {
            // Returns the input unchanged when it is already a working day. Otherwise it advances
            // exactly as GetNextWorkingDay does.
            while (IsRestDay(today))
            {
                today = today.AddDays(1.0);
            }
            return today;
        }
        /// <summary>
        /// 获取两个日期之间的工作天数
        /// </summary>
        /// <param name="start">起始日期</param>
        /// <param name="end">结束日期</param>
        /// <returns>返回值</returns>
        public int GetWorkingDaysBetween(DateTime start, DateTime end)
        {
            // Counts working days in the inclusive range from start to end. For example, with the
            // defaults, a Saturday start moves to Monday, and an end on the following Wednesday
            // counts Monday, Tuesday and Wednesday, giving 3.
            if (IsRestDay(start))
            {
                start = GetNextWorkingDay(start);
            }
            int num = 0;
            // The comparison includes the time of day carried by start. If start's time is later
            // than end's on the same date, that date is not counted. An end before start returns
            // 0.
            while (start <= end)
            {
                num++;
                start = GetNextWorkingDay(start);
            }
            return num;
        }
        /// <summary>
        /// 获取几个工作日以后的日期
        /// </summary>
        /// <param name="start">开始日期</param>
        /// <param name="days">工作天数</param>
        /// <returns>返回值</returns>
        public DateTime GetDateAfterDays(DateTime start, int days)
        {
            // The start date itself is never counted. For example, from a Friday, 1 day gives
            // Monday and 2 days give Tuesday. A days value of zero or less returns start
            // unchanged, even when start is a rest day.
            int num = 0;
            while (num < days)
            {
                start = GetNextWorkingDay(start);
                num++;
            }
            return start;
        }
    }
}
