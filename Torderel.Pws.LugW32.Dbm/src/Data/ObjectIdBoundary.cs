/*
 * Holds one client's object-id range, which SQL BETWEEN treats as inclusive at both ends.
 */
namespace Torderel.Pws.Lug.Bazi.Data
{
    public class ObjectIdBoundary
    {
        public int ClientNumber { get; set; }

        public long LowerBoundary { get; set; }

        public long UpperBoundary { get; set; }
    }
}
