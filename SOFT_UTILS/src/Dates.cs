/*
 * Calendar helpers that clamp dates to 1970, test for today against local time, compute the ISO
 * 8601 week number and week-year, label a week as "W" plus year plus week, and find the start of a
 * given week. The ISO helpers use the invariant culture's Gregorian calendar, while
 * FirstDateOfWeek uses the current culture's calendar.
 */
#region

using System;
using System.Globalization;
using System.Net.NetworkInformation;
using System.Security.Cryptography;


#endregion

namespace SOFT_UTILS
{
	public static class Dates
	{
		private static Calendar cal = CultureInfo.InvariantCulture.Calendar;

		public static DateTime DateValide(DateTime dt)
		{
			DateTime dt1970 ;

			dt1970 = new DateTime(1970, 1, 1);

			if (dt < dt1970)
				dt = dt1970;
			
			return dt;
		}
        // Return True if ate is Today
		
		public static bool IsDateToday(DateTime dt)
		{
			bool result = false;
			DateTime dtNow ;

			dtNow =  System.DateTime.Now;

			// Only the year, month and day fields are compared with local now; no time-zone
			// conversion is done on dt.
			result = (dt.Year == dtNow.Year) && (dt.Month == dtNow.Month) && (dt.Day == dtNow.Day);
			
			return result;
		}

        public static int GetIso8601WeekOfYear(DateTime time)
        {
            System.DayOfWeek day = cal.GetDayOfWeek(time);

            // Monday to Wednesday are moved to the Thursday of the same week, whose
            // FirstFourDayWeek number matches the ISO week, so a late-December Monday can report
            // week 1.
            if ((day >= System.DayOfWeek.Monday) && (day <= System.DayOfWeek.Wednesday))
            {
                time = time.AddDays(3);
            }
            return cal.GetWeekOfYear(time, CalendarWeekRule.FirstFourDayWeek, System.DayOfWeek.Monday);
        }

        public static int GetIso8601Year(DateTime time)
        {
            System.DayOfWeek day = cal.GetDayOfWeek(time);

            // The ISO year is the year of the week's Thursday: 31 Dec 2018 gives 2019, 3 Jan 2021 gives 2020.
            return cal.GetYear(time.AddDays(3 - ((int)day + 6) % 7));
        }

        public static string GetWeekOfDay1(DateTime dt)
        {
            string result = "";

            System.Globalization.DateTimeFormatInfo info = System.Globalization.DateTimeFormatInfo.CurrentInfo;

            System.Globalization.Calendar calendar = info.Calendar;

            // Gives "W" plus the 4-digit ISO year and the 2-digit week, for example W201901 for a
            // day in the first ISO week of 2019.
            result = "W" + GetIso8601Year(dt).ToString().PadLeft(4,'0') + GetIso8601WeekOfYear(dt).ToString().PadLeft(2,'0');

            return result;
        }

		public static DateTime FirstDateOfWeek(int year, int weekOfYear)
		{
			DateTime jan1 = new DateTime(year, 1, 1);
			
			int daysOffset = 4 - (int)jan1.DayOfWeek;
			
			DateTime firstThursday = jan1.AddDays(daysOffset);

			System.Globalization.Calendar cal = CultureInfo.CurrentCulture.Calendar;
			int firstWeek = cal.GetWeekOfYear(firstThursday, CalendarWeekRule.FirstFourDayWeek, DayOfWeek.Monday);

			int weekNum = weekOfYear;
			if (firstWeek <= 1)
			{
				weekNum -= 1;
			}

			// From the year's first Thursday, whole weeks are added and then three days are taken
			// off, landing on a Monday; weekNum is reduced first when that Thursday already falls
			// in week 1.
			return firstThursday.AddDays(weekNum * 7).AddDays(-3);
		}

	}
}
