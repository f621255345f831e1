/*
 * A year and month value with value equality, ordering and a YYYYMM text form. Ordering converts
 * both sides to the first day of their month as a DateTime, so out-of-range values throw only when
 * compared, not when built. The operators go through a private Compare that sorts a null left side
 * before any date.
 */
using System;

namespace ArchivInterface.BusinessObjects
{
    /// <summary>
    /// An accounting date composed of year and month.
    /// </summary>
    public class AccountingDate : IEquatable<AccountingDate>, IComparable, IComparable<AccountingDate>
    {
        #region Constructors

        /// <summary>
        /// Creates an instance of the AccountingDate class.
        /// </summary>
        /// <param name="date">Must be six digits: first four indicate the year, the remaining two indicate the month</param>
        public AccountingDate(string date)
        {
            // Example: "201003" gives Year 2010 and Month 3, because "03" converts to 3. A string
            // shorter than four characters throws ArgumentOutOfRangeException, exactly four
            // characters leave an empty month and throw FormatException, and "2010123" is accepted
            // as month 123.
            Year = Convert.ToInt32(date.Substring(0, 4));
            Month = Convert.ToInt32(date.Substring(4));
        }

        /// <summary>
        /// Creates an instance of the AccountingDate class.
        /// </summary>
        /// <param name="year">The year</param>
        /// <param name="month">The month</param>
        public AccountingDate(int year, int month)
        {
            // There is no range check, so month 0 or 13 is stored and fails only later, when
            // CompareTo builds a DateTime.
            Year = year;
            Month = month;
        }

        #endregion Constructors

        #region Properties

        /// <summary>
        /// Retrieves the year.
        /// </summary>
        public int Year { get; }

        /// <summary>
        /// Retrieves the month.
        /// </summary>
        public int Month { get; }

        #endregion Properties

        #region Methods

        /// <summary>
        /// Compares the current object with another object.
        /// </summary>
        /// <param name="obj"> An object to compare with this object.</param>
        /// <returns>
        /// -1 if this instance occurs before obj in the sort order.
        /// 0 if this and obj are equal.
        /// 1 if this instance follows obj in the sort order.
        /// </returns>
        /// <exception cref="ArgumentException">
        /// Thrown if <paramref name="obj"> does not type cast to an AccountingDate.</paramref>
        /// </exception>
        public int CompareTo(object obj)
        {
            // A null argument also fails the type test, so it throws ArgumentException instead of
            // sorting.
            if (!(obj is AccountingDate accountingDate))
            {
                throw new ArgumentException("An AccountingDate object is required for comparison.", nameof(obj));
            }

            return CompareTo(accountingDate);
        }

        /// <summary>
        /// Compares the current object with another object.
        /// </summary>
        /// <param name="other">An object to compare with this object.</param>
        /// <returns>
        /// -1 if this instance occurs before obj in the sort order.
        /// 0 if this and obj are equal.
        /// 1 if this instance follows obj in the sort order.
        /// </returns>
        public int CompareTo(AccountingDate other)
        {
            // Day 1 makes only year and month count. Example: 2010/03 against 2010/11 gives a
            // negative result. A month outside 1 to 12 or a year outside 1 to 9999 makes DateTime
            // throw ArgumentOutOfRangeException.
            if (other is null)
            {
                return 1;
            }

            var thisDate = new DateTime(Year, Month, 1);
            var otherDate = new DateTime(other.Year, other.Month, 1);
            return DateTime.Compare(thisDate, otherDate);
        }

        /// <summary>
        /// Returns a value indicating whether this instance is equal to a specified 
        /// AccountingDate value.
        /// </summary>
        /// <param name="other">An AccountingDate to compare to this instance.</param>
        /// <returns>True of the current object is equal to <paramref name="other">, false otherwise.</param></returns>
        public bool Equals(AccountingDate other)
        {
            if (other is null)
            {
                return false;
            }

            if (ReferenceEquals(this, other))
            {
                return true;
            }

            // Equality compares the two fields directly, so even dates that CompareTo would reject
            // compare as equal without throwing.
            return Year.Equals(other.Year) && Month.Equals(other.Month);
        }

        /// <summary>
        /// Converts the AccountingDate to a string.
        /// </summary>
        /// <returns>The concatenation of the year and month (YYYYMM).</returns>
        public override string ToString()
        {
            // The number plus a string concatenates them, and only the month is padded. Example:
            // 2010 and 3 give "201003", but year 999 gives "99903", which the string constructor
            // reads back as year 9990, month 3.
            return Year + Month.ToString().PadLeft(2, '0');
        }

        /// <summary>
        /// Indicates whether the current object is equal to another object of the same type.
        /// </summary>
        /// <param name="obj">An object to compare with this object.</param>
        /// <returns>True of the current object is equal to <paramref name="other">, false otherwise.</param></returns>
        public override bool Equals(object obj)
        {
            if (obj is null)
            {
                return false;
            }

            if (ReferenceEquals(this, obj))
            {
                return true;
            }

            // The exact type check means an instance of a derived type is never equal to a base
            // instance through this overload.
            if (obj.GetType() != GetType())
            {
                return false;
            }

            return Equals((AccountingDate)obj);
        }

        /// <summary>
        /// Method of a class to retrieve a hash code for an object.
        /// </summary>
        /// <returns>A hashcode value.</returns>
        public override int GetHashCode()
        {
            // The hash uses the same two fields as Equals, so equal dates always hash alike.
            return (Year * 397) ^ Month;
        }

        /// <summary>
        /// Determines whether two AccountingDate objects are equal.
        /// </summary>
        /// <param name="left">The first AccountingDate object to compare.</param>
        /// <param name="right">The second AccountingDate object to compare.</param>
        /// <returns>True if left is equal to right; otherwise, false.</returns>
        public static bool operator ==(AccountingDate left, AccountingDate right)
        {
            // Two nulls are equal; otherwise, a null left side is equal to nothing.
            return left is null ? right is null : left.Equals(right);
        }

        /// <summary>
        /// Determines whether two AccountingDate objects are not equal.
        /// </summary>
        /// <param name="left">The first AccountingDate object to compare.</param>
        /// <param name="right">The second AccountingDate object to compare.</param>
        /// <returns>True if left is not equal to right; otherwise, false.</returns>
        public static bool operator !=(AccountingDate left, AccountingDate right)
        {
            // Defined through ==, so the two operators can never disagree.
            return !(left == right);
        }

        /// <summary>
        /// Determines whether the first specified AccountingDate object is less than a specified AccountingDate object.
        /// </summary>
        /// <param name="left">The first AccountingDate object to compare.</param>
        /// <param name="right">The second AccountingDate object to compare.</param>
        /// <returns>True if left is less than right; otherwise, false.</returns>
        public static bool operator <(AccountingDate left, AccountingDate right)
        {
            return Compare(left, right) < 0;
        }

        /// <summary>
        /// Determines whether the first specified AccountingDate object is greater than a specified AccountingDate object.
        /// </summary>
        /// <param name="left">The first AccountingDate object to compare.</param>
        /// <param name="right">The second AccountingDate object to compare.</param>
        /// <returns>True if left is greater than right; otherwise, false.</returns>
        public static bool operator >(AccountingDate left, AccountingDate right)
        {
            return Compare(left, right) > 0;
        }

        /// <summary>
        /// Determines whether the first specified AccountingDate object is greater than or equal to a specified AccountingDate object
        /// </summary>
        /// <param name="left">The first AccountingDate object to compare.</param>
        /// <param name="right">The second AccountingDate object to compare.</param>
        /// <returns>True if left is greater than or equal to right; otherwise, false.</returns>
        public static bool operator >=(AccountingDate left, AccountingDate right)
        {
            return Compare(left, right) >= 0;
        }

        /// <summary>
        /// Determines whether the first specified AccountingDate object is less than or equal to a specified AccountingDate object
        /// </summary>
        /// <param name="left">The first AccountingDate object to compare.</param>
        /// <param name="right">The second AccountingDate object to compare.</param>
        /// <returns>True if left is less than or equal to right; otherwise, false.</returns>
        public static bool operator <=(AccountingDate left, AccountingDate right)
        {
            return Compare(left, right) <= 0;
        }

        /// <summary>
        /// Compares two AccountingDate instances.
        /// </summary>
        /// <param name="left">The first AccountingDate.</param>
        /// <param name="right">The second AccountingDate.</param>
        /// <returns>0 if left is equal to right.</returns>
        private static int Compare(AccountingDate left, AccountingDate right)
        {
            // Identical references, including two nulls, give 0. Otherwise a null left sorts
            // first, so null < date is true and null >= date is false.
            if (ReferenceEquals(left, right))
            {
                return 0;
            }

            return left is null ? -1 : left.CompareTo(right);
        }

        #endregion Methods
    }
}
