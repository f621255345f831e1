/*
 * Converts DateTime values to and from the API text forms (yyyy-MM-dd for dates, yyyy-MM for
 * months) and the legacy forms (dd.MM.yyyy for dates, MM/yyyy for months). Every conversion uses
 * the invariant culture, so results never depend on the thread culture. The parsers use
 * TryParseExact and return false instead of throwing. The class also orders two dates by year and
 * month only, and holds one process-wide ICustomDateTypeHandler behind a lock.
 */
using System;
using System.Globalization;

using JetBrains.Annotations;

namespace Torderel.Pws.Lug.GenericDataExchange.Contracts
{
	/// <summary>
	/// Holds help methods for conversion of type value.
	/// </summary>
	[PublicAPI]
	public static class TypeConversionHelper
	{
		public static string ConvertDateToOflString(DateTime date)
		{
			return date.ToString("dd.MM.yyyy", CultureInfo.InvariantCulture);
		}

		public static bool ConvertApiStringToDate(string dateString, out DateTime date)
		{
			// Only the exact pattern is accepted, and surrounding whitespace is not, because
			// DateTimeStyles.None is used; on failure date is DateTime.MinValue.
			return DateTime.TryParseExact(dateString, "yyyy-MM-dd", CultureInfo.InvariantCulture, DateTimeStyles.None, out date);
		}

		public static bool ConvertLugOflStringToMonthOfEmergence(this string monthString, out DateTime monthDate)
		{
			return DateTime.TryParseExact(monthString, "MM/yyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out monthDate);
		}

		public static string ConvertMonthOfEmergenceToLugOflString(this DateTime monthDate)
		{
			return monthDate.ToString("MM/yyyy", CultureInfo.InvariantCulture);
		}

		public static bool ConvertApiStringToMonthOfEmergence(string monthString, out DateTime monthDate)
		{
			// A month-only pattern yields the first day of that month at midnight, so any day or
			// time the caller had is not recovered.
			return DateTime.TryParseExact(monthString, "yyyy-MM", CultureInfo.InvariantCulture, DateTimeStyles.None, out monthDate);
		}

		public static string ConvertMonthOfEmergenceToApiString(DateTime monthDate)
		{
			// The year and month are zero-padded, so year 7 month 3 gives "0007-03", which
			// ConvertApiStringToMonthOfEmergence reads back.
			return string.Format(CultureInfo.InvariantCulture, "{0:0000}-{1:00}", monthDate.Year, monthDate.Month);
		}

		public static string ConvertDateTimeToApiString(DateTime date)
		{
			return date.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// Compares the <see cref="DateTime"/> fields <c>Year</c> and <c>Month</c>.
		/// </summary>
		/// <param name="dateA">The first date to compare.</param>
		/// <param name="dateB">The second date to compare.</param>
		/// <returns><c>1</c> if <paramref name="dateA"/> is older than <paramref name="dateB"/>, <c>0</c> if both are equal or <c>-1</c> if <paramref name="dateA"/> is newer than <paramref name="dateB"/>.</returns>
		public static int CompareDatesByMonth(this DateTime dateA, DateTime dateB)
		{
			// The sign is the reverse of DateTime.CompareTo, so an earlier month in dateA yields
			// 1. Day and time are never looked at, and two dates in the same month give 0.
			if (dateA.Year < dateB.Year)
			{
				return 1;
			}

			if (dateA.Year > dateB.Year)
			{
				return -1;
			}

			if (dateA.Month < dateB.Month)
			{
				return 1;
			}

			if (dateA.Month > dateB.Month)
			{
				return -1;
			}

			return 0;
		}

		/// <summary>
		/// The lock only serialises reading and replacing the reference; the handler stays null
		/// until a caller sets it.
		/// </summary>
		private static readonly object CustomDateTypeHandlerLockObject = new object();
		private static ICustomDateTypeHandler customDateTypeHandler;

		/// <summary>
		/// Gets or sets the custom date type handler.
		/// </summary>
		/// <value>The custom date type handler.</value>
		public static ICustomDateTypeHandler CustomDateTypeHandler
		{
			get
			{
				lock (CustomDateTypeHandlerLockObject)
				{
					return customDateTypeHandler;
				}
			}

			set
			{
				lock (CustomDateTypeHandlerLockObject)
				{
					customDateTypeHandler = value;
				}
			}
		}
	}
}
