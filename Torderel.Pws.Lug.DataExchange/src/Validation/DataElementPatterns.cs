/*
 * Holds regular expression patterns, as string constants, that check the textual form of exchanged
 * data elements.
 */
namespace Torderel.Pws.Lug.DataExchange.Validation
{
    /// <summary>
    /// The weekly working hours pattern accepts one or two whole digits and at most two fractional
    /// digits, so 7, 38,5 and 40.25 match while 100 and 40,125 do not.
    /// </summary>
    internal static class DataElementPatterns
    {
        #region General Pattern

        // ^\d\d?([.|,]\d\d?)?$ = ^     -> starts at beginning of line
        //                        \d    -> digit
        //                        \d?   -> optional additional digit
        //                        (     -> open group
        //                        [.|,] -> decimal or comma
        //                        \d\d? -> into remainder/fractional digit_s_
        //                        ?     -> no remainder/fractional part necessary
        //                        )     -> closes group
        //                        $     -> ends at line ending
        internal const string De1232WeeklyWorkingHours = @"^\d\d?([.|,]\d\d?)?$";
        #endregion

    }
}
