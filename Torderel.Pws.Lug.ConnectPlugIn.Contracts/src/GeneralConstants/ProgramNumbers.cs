namespace Torderel.Pws.Lug.ConnectPlugIn.Contracts.GeneralConstants
{
    /// <summary>
    /// Contains the program numbers used in the lug.
    /// </summary>
    public static class ProgramNumbers
    {
        /// <summary>
        /// The program number of the lug.
        /// </summary>
        public const string Lug = "301";

        /// <summary>
        /// The program number of the lug compact.
        /// </summary>
        public const string LugCompact = "304";
    }
}
