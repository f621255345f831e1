namespace ArchivInterface.Enums
{
    /// <summary>
    /// Indicates the type of external program started by the user.
    /// </summary>
    public enum PwsApp
    {
        /// <summary>
        /// The user selected light und gehalt as an external program.
        /// </summary>
        LuG,

        /// <summary>
        /// The user selected lodas as an external program.
        /// </summary>
        Lodas,

        /// <summary>
        /// The external program could not be determined.
        /// </summary>
        Undefined
    }
}
