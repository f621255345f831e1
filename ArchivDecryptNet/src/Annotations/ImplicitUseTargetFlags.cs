namespace ArchivDecryptNet.Annotations
{
    using System;

    /// <summary>
    /// Specify what is considered to be used implicitly when marked
    /// with <see cref="MeansImplicitUseAttribute"/> or <see cref="UsedImplicitlyAttribute"/>.
    /// </summary>
    /// <remarks>
    /// This enumeration supports bitwise patterns.
    /// </remarks>
    [Flags]
    public enum ImplicitUseTargetFlags
    {
        /// <summary>
        /// Default mode: only entity marked with attribute considered used.
        /// </summary>
        Default = Itself,

        /// <summary>
        /// Only entity marked with attribute considered used.
        /// </summary>
        Itself = 1,

        /// <summary>
        /// Indicates implicit use of all members of the type marked with attribute.
        /// </summary>
        Members = 2,

        /// <summary>
        /// Indicates implicit use of type itself and its members.
        /// </summary>
        WithMembers = Itself | Members
    }
}
