/*
 * Collects the outcome of a package query: matched packages as productivity, description and
 * metadata triples, and errors keyed by a string and number pair, each carrying the metadata and
 * an error kind.
 */
using System;
using System.Collections.Generic;
using Torderel.Framework.ServiceBus.Contracts;
using Torderel.Pws.Lug.Bazi.Contracts;
using Torderel.Pws.Lug.Bazi.Dmt;

namespace Torderel.Pws.Lug.Bazi.Contracts
{
    public class QueryResult
    {
        public string PackageContentType { get; set; }

        public IList<Tuple<Productivity, PackageDescription, PackageMetadata>> Packages { get; } = new List<Tuple<Productivity, PackageDescription, PackageMetadata>>();

        /// <summary>
        /// Tuple keys compare by value, so each string and number pair can hold only one error.
        /// </summary>
        public IDictionary<Tuple<string, int>, Tuple<PackageMetadata, ErrorType>> Errors { get; } =
            new Dictionary<Tuple<string, int>, Tuple<PackageMetadata, ErrorType>>();

        public enum ErrorType
        {
            MissingPackageMetadata,

            UnsupportedPackageMetadata,

            InvalidPackageContentType,

            PackageDescriptionMissing,

            PackageEntityTypeToImportMissing
        }
    }
}
