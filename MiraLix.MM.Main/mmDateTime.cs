using System;

namespace MiraLix.MM.Main
{
	/// <summary>
	/// Static calendar helpers. Each result keeps the input's year and drops the time of day.
	/// </summary>
	public class mmDateTime
	{

		#region Static Methods
    /// 
    /// Returns the first day of the month.
    /// 
    /// The date time.
    /// 
    public static DateTime GetFirstDayOfMonth(DateTime dateTime)
		{
			return new DateTime(dateTime.Year, dateTime.Month, 1);
		}

    /// 
    /// Gets the last day of month.
    /// 
    /// The date time.
    /// 
    public static DateTime GetLastDayOfMonth(DateTime dateTime)
		{
			return new DateTime(dateTime.Year, dateTime.Month, DateTime.DaysInMonth(dateTime.Year, dateTime.Month));
		}

    /// 
    /// Gets the first day of quarter.
    /// 
    /// The date time.
    /// 
    public static DateTime GetFirstDayOfQuarter(DateTime dateTime)
		{
			int quarter = GetQuarter(dateTime);
			// The first month of a quarter is 3q-2, e.g. quarter 2 gives April 1.
			return new DateTime(dateTime.Year, 3 * quarter - 2, 1);
		}

    /// 
    /// Gets the last day of quarter.
    /// 
    /// The date time.
    /// 
    public static DateTime GetLastDayOfQuarter(DateTime dateTime)
		{
			int quarter = GetQuarter(dateTime);
			// The last month of a quarter is 3q, e.g. quarter 1 gives March 31.
			int month = 3 * quarter;
			return new DateTime(dateTime.Year, month, DateTime.DaysInMonth(dateTime.Year, month));
		}

    /// 
    /// Gets the quarter.
    /// 
    /// The date time.
    /// 
    public static int GetQuarter(DateTime dateTime)
		{
			// Integer division maps months 1-3 to 1, 4-6 to 2, and so on, e.g. May gives 2.
			return (dateTime.Month - 1) / 3 + 1;
		}

		#endregion Static Methods

	}
}
