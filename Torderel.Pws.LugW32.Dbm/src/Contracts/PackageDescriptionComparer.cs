/*
 * Treats two package descriptions as equal when their LogicalName values match ordinally, which is
 * case-sensitive; two nulls are equal.
 */
using System.Collections.Generic;

namespace Torderel.Pws.Lug.Bazi.Contracts
{
    internal class PackageDescriptionComparer :
        IEqualityComparer<PackageDescription>
    {
        /// <inheritdoc />
        public bool Equals(PackageDescription x, PackageDescription y)
        {
            if (ReferenceEquals(x, y))
            {
                return true;
            }
            else if (x == null && y != null ||
                     x != null && y == null)
            {
                return false;
            }

            return string.CompareOrdinal(x.LogicalName, y.LogicalName) == 0;
        }

        /// <inheritdoc />
        public int GetHashCode(PackageDescription obj)
        {
            // Every object hashes to 0, which stays consistent with Equals, including for null,
            // and leaves all distinctions to Equals.
            return 0;
        }
    }
}
