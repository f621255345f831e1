using System;

namespace ArchivInterface.DataSelection
{
    /// <summary>
    /// Key set for purposes of data selecting.
    /// </summary>
    public interface IDataSelectionKeySet : IEquatable<IDataSelectionKeySet>
    {
        /// <summary>
        /// The consultant (e.g. Q06).
        /// </summary>
        string Consultant { get; }

        /// <summary>
        /// The client (e.g. 500).
        /// </summary>
        string Client { get; }

        /// <summary>
        /// The year (e.g. 2010).
        /// </summary>
        string Year { get; }

        /// <summary>
        /// The label (e.g. Jobs).
        /// </summary>
        string Label { get; }

        /// <summary>
        /// The path (may be a partially qualified relative path if in the lodas environment).
        /// </summary>
        string DataSourcePath { get; }

        /// <summary>
        /// The last casted disc.
        /// </summary>
        int CurrentDisc { get; }

        /// <summary>
        /// The total number of discs.
        /// </summary>
        int TotalDiscs { get; }
    }
}
