/*
 * Converts dates to tax-year positions, using a tax year that runs from 6 April to 5 April as the
 * constants below set it. GetTaxWeek, GetTaxMonth and YearEndDateForDate are the core
 * calculations. The short-year, same-year and next-month helpers build on YearEndDateForDate and
 * GetTaxMonth. Every "current" time comes from the settable static Now, which all callers share.
 */
using System;

namespace ESubs.Model
{
    public static class DateCalculator
    {
        /// <summary>
        /// GetTaxWeek and GetTaxMonth return 0 for dates on or before this date.
        /// </summary>
        public static readonly DateTime HmrcMinDate = new DateTime(1899, 12, 31);

        /// <summary>
        /// DateTime.MinValue (the default) means "not set", so Now falls through to the live clock.
        /// Assigning a value freezes Now and Today for every caller until DateTime.MinValue is
        /// assigned again.
        /// </summary>
        private static DateTime _now;
        public static DateTime Now
        {
            get { return _now == DateTime.MinValue ? DateTime.Now : _now; }
            set { _now = value; }
        }

        public static DateTime Today
        {
            get { return Now.Date; }
        }

        public const int TaxYearStartMonth = 4;
        public const int TaxYearEndMonth = 4;
        public const int TaxYearStartDay = 6;
        public const int TaxYearEndday = 5;

        /// <summary>
        /// Counts whole weeks from the 6 April that starts the date's tax year, plus one. Example:
        /// 20 Apr 2024 is in tax year 2024, 14 days after 6 Apr, so 14/7+1 = 3. A date in Jan-Mar
        /// or on 1-5 April uses the previous year's 6 April.
        /// </summary>
        public static int GetTaxWeek(DateTime date)
        {
            if (date > HmrcMinDate)
            {
                int year = date.Year;

                if (date.Month < TaxYearStartMonth || (date.Month == TaxYearStartMonth && date.Day < TaxYearStartDay))
                {
                    year--;
                }

                var startDate = new DateTime(year, TaxYearStartMonth, TaxYearStartDay);
                return (date - startDate).Days / 7 + 1;
            }

            return 0;
        }

        /// <summary>
        /// Shifts the calendar month so that April is 1, subtracts one more before the 6th, then
        /// wraps into 1..12. Example: 5 May gives 2-1 = 1. 10 Jan gives -2+12 = 10. 3 Apr gives
        /// 0+12 = 12.
        /// </summary>
        public static int GetTaxMonth(DateTime date)
        {
            if (date > HmrcMinDate)
            {
                int month = date.Month - 3;//So April is Month 1

                if (date.Day < TaxYearStartDay)
                {
                    month--;
                }

                if (month < 1)
                {
                    month += 12;
                }

                return month;
            }

            return 0;
        }

        /// <summary>
        /// Example: 1 May 2024 has year end 5 Apr 2025, so this returns "24". The DateTime
        /// sentinels return "00".
        /// </summary>
        public static string GetShortTaxYearStart(DateTime date)
        {
            if (date == DateTime.MinValue || date == DateTime.MaxValue)
            {
                return "00";
            }

            string tys = (YearEndDateForDate(date).Year - 1).ToString();

            return tys.Substring(tys.Length - 2, 2);                //Last two digits
        }

        public static string GetShortTaxYearEnd(DateTime date)
        {
            if (date == DateTime.MinValue || date == DateTime.MaxValue)
            {
                return "00";
            }

            string tye = (YearEndDateForDate(date)).Year.ToString();

            return tye.Substring(tye.Length - 2, 2);                //Last two digits

        }

        /// <summary>
        /// 6 April or later in April, and May-December, belong to the tax year ending next 5 April.
        /// Otherwise the date belongs to the year ending this 5 April. Example: 6 Apr 2024 gives 5
        /// Apr 2025, and 5 Apr 2024 gives 5 Apr 2024. MinValue and MaxValue are returned unchanged,
        /// which avoids building a year outside DateTime's range.
        /// </summary>
        public static DateTime YearEndDateForDate(DateTime date)
        {
            if (date == DateTime.MinValue || date == DateTime.MaxValue)
            {
                return date;
            }

            int requiredYear = date.Year;

            if (date.Month == TaxYearEndMonth)
            {
                if (date.Day >= TaxYearStartDay)
                {
                    requiredYear++;
                }
            }
            else if (date.Month > TaxYearEndMonth)
            {
                requiredYear++;
            }

            return new DateTime(requiredYear, TaxYearEndMonth, TaxYearEndday);
        }

        /// <summary>
        /// Passing 1 January means "year" names the tax year that ends on 5 April of that same
        /// year.
        /// </summary>
        public static DateTime YearEndDateForYear(int year)
        {
            return YearEndDateForDate(new DateTime(year, 1, 1));
        }

        public static bool DatesInSameTaxYear(DateTime date1, DateTime date2)
        {
            return YearEndDateForDate(date1).Year == YearEndDateForDate(date2).Year;
        }

        /// <summary>
        /// As in YearEndDateForYear, "year" is the year in which the tax year ends.
        /// </summary>
        public static bool DateInTaxYear(DateTime date1, int year)
        {
            return DatesInSameTaxYear(date1, new DateTime(year, TaxYearEndMonth, TaxYearEndday));
        }

        public static DateTime LastRTIJoinDate
        {
            get { return new DateTime(2013, 9, 30); }
        }


        /// <summary>
        /// Returns the 6th that starts the following tax month. Tax month 9 (6 Dec-5 Jan) is
        /// handled apart because the general path would ask for month 13 when the date is in
        /// December. Example: 10 May 2024 gives 6 Jun 2024, and 3 May 2024 gives 6 May 2024.
        /// </summary>
        public static DateTime StartOfNextTaxMonth(DateTime date)
        {
            if (date == DateTime.MinValue || date == DateTime.MaxValue)
            {
                return date;
            }

            int month = GetTaxMonth(date);

            if (month == 12)
            {
                return YearEndDateForDate(date).AddDays(1);
            }
            else if (month == 9)
            {
                return new DateTime(date.Day < TaxYearStartDay ? date.Year : (date.Year + 1), 1, TaxYearStartDay);
            }
            else
            {
                int startMonth = date.Month;

                if (date.Day >= TaxYearStartDay)
                {
                    startMonth++;
                }

                return new DateTime(date.Year, startMonth, TaxYearStartDay);
            }
        }
    }
}
