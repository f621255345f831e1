/*
 * Pairs a package name with a package type and converts them to and from one string in which the
 * name and a German type label are joined by a double underscore. Two static maps must stay mirror
 * images of each other, so that a name built by CreateShuttleFilePackageName parses back to the
 * same name and type through TryParse.
 */
using System;
using System.Collections.Generic;
using Torderel.Framework.Diagnostics;

namespace Torderel.Pws.Lug.Bazi.Dmt
{
    public class CompositePackage
    {
        /// <summary>
        /// Maps types to labels; any type without an entry, such as Unknown, produces the bare
        /// package name.
        /// </summary>
        private static Dictionary<CompositePackageType, string> CompositePackageTypeDisplayNames { get; set; }

        /// <summary>
        /// The reverse lookup used by TryParse; it uses the default case-sensitive comparer, so
        /// "mandant" is not recognised.
        /// </summary>
        private static Dictionary<string, CompositePackageType> CompositePackageTypeDisplayNamesToPackageTypes { get; set; }

        #region Construction

        /// <summary>
        /// Fills both maps once, before first use; each label must appear in both.
        /// </summary>
        static CompositePackage()
        {
            CompositePackageTypeDisplayNames = new Dictionary<CompositePackageType, string>();
            CompositePackageTypeDisplayNames.Add(CompositePackageType.ChanceryData, @"Kanzlei");
            CompositePackageTypeDisplayNames.Add(CompositePackageType.ClientData, @"Mandant");

            CompositePackageTypeDisplayNamesToPackageTypes = new Dictionary<string, CompositePackageType>();
            CompositePackageTypeDisplayNamesToPackageTypes.Add(@"Kanzlei", CompositePackageType.ChanceryData);
            CompositePackageTypeDisplayNamesToPackageTypes.Add(@"Mandant", CompositePackageType.ClientData);
        }

        #endregion Construction

        /// <summary>
        /// Parsing splits at the last occurrence, so a name that itself contains "__" keeps it and
        /// only the final part is treated as the type label.
        /// </summary>
        private const string PackageNameAndTypeSeparator = @"__";

        #region Properties

        public string PackageName { get; set; }

        public CompositePackageType PackageType { get; set; }

        #endregion Properties

        #region Construction

        public CompositePackage()
        {
        }

        /// <summary>
        /// Null or empty names are rejected here, but the parameterless constructor and the
        /// property setters allow them.
        /// </summary>
        public CompositePackage(string packageName, CompositePackageType packageType)
        {
            Guard.ArgumentNotNullOrEmptyString(packageName, nameof(packageName));

            PackageName = packageName;
            PackageType = packageType;
        }

        #endregion Construction

        #region Public methods

        /// <summary>
        /// Creates the name of a package how it is represented within a .shf file.
        /// </summary>
        /// <returns>Name of a package how it is represented within a .shf file.</returns>
        public string CreateShuttleFilePackageName()
        {
            // Example: name "Payroll" with type ClientData yields "Payroll__Mandant"; with type
            // Unknown it yields "Payroll".
            if (!CompositePackageTypeDisplayNames.TryGetValue(PackageType, out var packageTypeDisplayName))
            {
                return PackageName;
            }

            return PackageName + PackageNameAndTypeSeparator + packageTypeDisplayName;
        }

        /// <summary>
        /// Parses the name of a package how it is represented within a .shf file.
        /// </summary>
        /// <returns><c>true</c> on success; <c>false</c> for an unknown package type display name.</returns>
        public static bool TryParse(string shuttleFilePackageName, out CompositePackage compositePackage)
        {
            // Null or empty input throws here instead of returning false.
            Guard.ArgumentNotNullOrEmptyString(shuttleFilePackageName, nameof(shuttleFilePackageName));
            
            var packageNameSeparatorPosition =
                shuttleFilePackageName.LastIndexOf(PackageNameAndTypeSeparator, StringComparison.OrdinalIgnoreCase);

            string packageName;
            // This stays Unknown when the input has no separator, which matches what
            // CreateShuttleFilePackageName writes for Unknown.
            CompositePackageType packageType = CompositePackageType.Unknown;

            if (packageNameSeparatorPosition >= 0)
            {
                // Example: "Payroll__Kanzlei" gives the name "Payroll" and the label "Kanzlei",
                // which maps to ChanceryData.
                packageName = shuttleFilePackageName.Substring(0, packageNameSeparatorPosition);
                var packageTypeDisplayName =
                    shuttleFilePackageName.Substring(packageNameSeparatorPosition +
                                                     PackageNameAndTypeSeparator.Length);

                if (!CompositePackageTypeDisplayNamesToPackageTypes.TryGetValue(
                    packageTypeDisplayName,
                    out packageType))
                {
                    if (Tracer.ShouldTrace(
                        Level.Critical,
                        Components.DbmCritical))
                    {
                        Tracer.Critical(
                            Components.DbmCritical,
                            @"Unable to parse the string value ""{0}"" to an {1} enumeration value. The string value was part of the shuttle file package name ""{2}"".",
                            packageTypeDisplayName,
                            nameof(CompositePackageType),
                            shuttleFilePackageName);
                    }

                    // An unrecognised label, including an empty one from input that ends with
                    // "__", is traced as critical and ends the parse with a false result.
                    compositePackage = null;
                    return false;
                }
            }
            else
            {
                packageName = shuttleFilePackageName;
            }

            compositePackage = new CompositePackage
            {
                PackageName = packageName,
                PackageType = packageType
            };

            return true;
        }

        #endregion Public methods
    }
}
