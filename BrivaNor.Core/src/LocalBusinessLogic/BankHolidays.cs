using System;
using System.Collections.Generic;

namespace RepeatsApp.LocalBusinessLogic
{
    /// <summary>
    /// England and Wales bank holidays, at midnight, from last year to two years ahead, computed by
    /// the standing rules (one-off changes by proclamation are not known).
    /// </summary>
    public class BankHolidays
    {
        private static BankHolidays instance;

        private BankHolidays()
        {
            for (var year = DateTime.Today.Year - 1; year <= DateTime.Today.Year + 2; year++)
                AddYear(year);
        }

        public static BankHolidays Instance => instance ??= new BankHolidays();

        public List<DateTime> BankHolidayList { get; } = new List<DateTime>();

        private void AddYear(int year)
        {
            var easter = EasterSunday(year);

            AddWeekday(new DateTime(year, 1, 1));
            BankHolidayList.Add(easter.AddDays(-2));
            BankHolidayList.Add(easter.AddDays(1));
            BankHolidayList.Add(FirstMonday(year, 5));
            BankHolidayList.Add(FirstMonday(year, 6).AddDays(-7));
            BankHolidayList.Add(FirstMonday(year, 9).AddDays(-7));
            AddWeekday(new DateTime(year, 12, 25));
            AddWeekday(new DateTime(year, 12, 26));
        }

        /// <summary>
        /// A holiday on a weekend, or on a day already taken, moves to the next free weekday.
        /// </summary>
        private void AddWeekday(DateTime day)
        {
            while (day.DayOfWeek == DayOfWeek.Saturday || day.DayOfWeek == DayOfWeek.Sunday || BankHolidayList.Contains(day))
                day = day.AddDays(1);

            BankHolidayList.Add(day);
        }

        private static DateTime FirstMonday(int year, int month)
        {
            var day = new DateTime(year, month, 1);
            while (day.DayOfWeek != DayOfWeek.Monday)
                day = day.AddDays(1);

            return day;
        }

        /// <summary>
        /// Western Easter Sunday (the anonymous Gregorian computus).
        /// </summary>
        private static DateTime EasterSunday(int year)
        {
            int a = year % 19, b = year / 100, c = year % 100;
            int d = b / 4, e = b % 4, f = (b + 8) / 25, g = (b - f + 1) / 3;
            int h = (19 * a + b - d - g + 15) % 30;
            int i = c / 4, k = c % 4;
            int l = (32 + 2 * e + 2 * i - h - k) % 7;
            int m = (a + 11 * h + 22 * l) / 451;
            int month = (h + l - 7 * m + 114) / 31;
            int day = (h + l - 7 * m + 114) % 31 + 1;

            return new DateTime(year, month, day);
        }
    }
}
