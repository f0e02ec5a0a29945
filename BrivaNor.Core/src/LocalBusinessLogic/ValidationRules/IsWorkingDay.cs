/*
 * Parses the value as a UK-format date, then rejects Saturdays, Sundays and dates found in the
 * shared bank holiday list. Unlike the other rules, its messages are fixed and ignore both
 * ValidationMessage and the placeholder. Text that cannot be parsed leaves the date at
 * DateTime.MinValue and gets "Invalid Date".
 */
using System;
using RepeatsApp.Models.Controls;

namespace RepeatsApp.LocalBusinessLogic.ValidationRules
{
    public class IsWorkingDay : ValidationBase, IValidation
    {
        public IsWorkingDay(string message = "")
            : base(message)
        {
        }

        public Tuple<bool, ValidationState, string> Validate(string value, string placeholderName = "")
        {
            // The en-GB culture reads numeric dates day first. The parse result is ignored, so the
            // MinValue check below is what catches a failure.
            DateTime.TryParse(value, System.Globalization.CultureInfo.GetCultureInfo("en-GB"),
                System.Globalization.DateTimeStyles.None, out var myDateTime);
            if (myDateTime > DateTime.MinValue)
            {
                // The weekend check runs first, so a bank holiday that falls on a weekend reports
                // the weekend message.
                if (myDateTime.DayOfWeek == DayOfWeek.Saturday || myDateTime.DayOfWeek == DayOfWeek.Sunday)
                    return new Tuple<bool, ValidationState, string>(false, ValidationState.Invalid,
                        "Cannot be a weekend");
                if (BankHolidays.Instance.BankHolidayList.Contains(myDateTime))
                    return new Tuple<bool, ValidationState, string>(false, ValidationState.Invalid,
                        "Cannot be a bank holiday");

                return new Tuple<bool, ValidationState, string>(true, ValidationState.Valid, string.Empty);
            }

            return new Tuple<bool, ValidationState, string>(false, ValidationState.Invalid, "Invalid Date");
        }
    }
}
