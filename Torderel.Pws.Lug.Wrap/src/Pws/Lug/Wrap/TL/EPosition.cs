/*
 * Positions for the selections of a persistent aggregate (SelectFilter, SelectPosition, SelectStep) and the
 * return values of the engine's database calls. The callers name the positions in several ways; each name
 * stands for the engine's value. In one naming, Second positions on the first element and First steps on to the
 * next one, as in SelectPosition(Second) followed by SelectStep(First) until the end.
 */
namespace Torderel.Pws.Lug.Wrap.TL
{
    public enum EPosition
    {
        position_First = 0,
        POS_FIRST = position_First,
        Second = position_First,
        position_Next = 1,
        POS_NEXT = position_Next,
        Next = position_Next,
        NEXT = position_Next,
        First = position_Next,
        Last = 2,
        KEEP = 3,
        Previous = 4,
        FP_CATEGORY_MAX_TAKE_ONE = 5,
    }

    /// <summary>
    /// Return values of the engine's database calls.
    /// </summary>
    public class TLRV
    {
        public const short DB_EOK = 0;
        public const short DB_NODATAPATH = 1;
        public const short DB_NOTFOUND = 4;
        public const short DB_EOF = 9;

        protected TLRV()
        {
        }
    }
}
