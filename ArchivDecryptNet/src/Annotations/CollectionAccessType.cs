namespace ArchivDecryptNet.Annotations
{
    using System;

    /// <summary>
    /// Specifies the details on how the annotated collection is accessed
    /// or modified.
    /// </summary>
    /// <remarks>
    /// This enumeration supports bitwise patterns.
    /// </remarks>
    [Flags]
    public enum CollectionAccessType
    {
        /// <summary>
        /// Specifies that you have no information about the collection being
        /// accessed.
        /// </summary>
        None = 0,

        /// <summary>
        /// Specifies that the collection is being read.
        /// </summary>
        Read = 1 << 0,

        /// <summary>
        /// Specifies that the collection is being modified (but not updated).
        /// </summary>
        ModifyExistingContent = 1 << 1,

        /// <summary>
        /// Specifies that the collection is being updated.
        /// </summary>
        UpdatedContent = ModifyExistingContent | 1 << 2
    }
}
