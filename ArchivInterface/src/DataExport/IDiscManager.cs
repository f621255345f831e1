namespace ArchivInterface.DataExport
{
    /// <summary>
    /// Interface to configure DLS-Disc.
    /// </summary>
    public interface IDiscManager
    {
        /// <summary>
        /// Called to determine if the user is allowed to add a new disc.
        /// </summary>
        /// <returns>Return true if the user is allowed to add a new disc, return false otherwise.</returns>
        bool IsDiscAllowed();

        /// <summary>
        /// Called to retrieve the next available disc.
        /// </summary>
        /// <returns>The next available disc.</returns>
        int GetNextAllowedDisc();

        /// <summary>
        /// Called to increase the current disc if he is already finished with his current disc.
        /// </summary>
        void SetCurrentDiscAsExported();

        /// <summary>
        /// Called when the user presses the cancel button.
        /// </summary>
        void Terminate();
    }
}
