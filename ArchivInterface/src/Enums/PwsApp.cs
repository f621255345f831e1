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
        Undefined,

        /// <summary>
        /// Lohn und Gehalt ("lg" on the disc), as the export API names it.
        /// </summary>
        Lohn = LuG,

        /// <summary>
        /// The payroll organizer ("lo" on the disc).
        /// </summary>
        LohnOrganizer = 3,

        /// <summary>
        /// Any other program named on the disc.
        /// </summary>
        NotSupported = Undefined
    }
}
