using RepeatsApp.LocalBusinessLogic;
using System;

namespace RepeatsApp.Globals
{
    public static class DateExtensions
    {
        /// <summary>
        /// Returns the weekdays in the span, minus bank holidays between the two dates (both ends
        /// included). Example: Friday to the next Tuesday with no holidays gives a span of 4, minus
        /// the Saturday and Sunday, so 2.
        /// </summary>
        public static int BusinessDaysUntil(this DateTime firstDay, DateTime lastDay)
        {
            // Drop the time of day so span.Days counts whole calendar days.
            firstDay = firstDay.Date;
            lastDay = lastDay.Date;

            // Check to make sure the firstDay is not after the lastDay.
            if (firstDay > lastDay)
            {
                return 0;
            }

            TimeSpan span = lastDay - firstDay;
            int businessDays = span.Days;
            // Each full week holds exactly two weekend days, which are subtracted after the
            // leftover days are handled.
            int fullWeekCount = businessDays / 7;
            if (businessDays > fullWeekCount * 7)
            {
                // Sunday becomes 7, so the week runs Monday = 1 to Sunday = 7.
                int firstDayOfWeek = firstDay.DayOfWeek == DayOfWeek.Sunday ? (int)DayOfWeek.Sunday + 7 : (int)firstDay.DayOfWeek;
                int lastDayOfWeek = lastDay.DayOfWeek == DayOfWeek.Sunday ? (int)DayOfWeek.Sunday + 7 : (int)lastDay.DayOfWeek;

                // Wrap lastDay into the following week when the leftover days cross a weekend,
                // e.g. Friday (5) to Tuesday (2) gives 9.
                if (lastDayOfWeek < firstDayOfWeek)
                {
                    lastDayOfWeek += 7;
                }

                if (firstDayOfWeek <= 5)
                {
                    if (lastDayOfWeek >= 7)// Both Saturday and Sunday are in the remaining time interval
                    {
                        businessDays -= 2;
                    }
                    else if (lastDayOfWeek >= 6)// Only Saturday is in the remaining time interval
                    {
                        businessDays -= 1;
                    }
                }
                else if (firstDayOfWeek <= 6 && lastDayOfWeek >= 7)// Only Sunday is in the remaining time interval
                {
                    businessDays -= 1;
                }
                else if (lastDayOfWeek >= 13)// Only the following Saturday is in the remaining time interval
                {
                    businessDays -= 1;
                }
            }

            // Remove weekend days.
            businessDays -= fullWeekCount + fullWeekCount;

            // Remove Holidays that fall between the dates.
            foreach (DateTime bankHoliday in BankHolidays.Instance.BankHolidayList)
            {
                // Holidays are compared by date only.
                var bankHolidayNoTime = bankHoliday.Date;
                // is holiday within days between days? 
                if (firstDay <= bankHolidayNoTime && bankHolidayNoTime <= lastDay)
                {
                    businessDays -= 1;
                }
            }

            return businessDays;
        }
    }
}
