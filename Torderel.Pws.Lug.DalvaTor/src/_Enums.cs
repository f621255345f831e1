/*
 * Two internal enums; ReturnCode members carry explicit numbers 0 to 11, with zero meaning
 * Success.
 */
namespace Torderel.Pws.Lug.DalvaTor
{

    internal enum StateType
    {
        /// <summary>
        /// none is first, so it is the default value 0 of any StateType field.
        /// </summary>
        none, uploaded, imported, corrupted, deleted
    }

    internal enum ReturnCode
    {
        Success = 0,

        ProcessFailed = 1,

        ProcessTimeout = 2,

        NoMetaData = 3,

        WrongMetaData = 4,

        FileEmpty = 5,

        NoPermission = 6,

        WrongMainUri = 7,

        WrongParameter = 8,

        MissingParameter = 9,

        ProcessKilled = 10,

        NoRZConnection = 11,
    }


}
