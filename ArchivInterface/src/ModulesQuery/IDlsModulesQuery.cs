namespace ArchivInterface.ModulesQuery
{
    /// <summary>
    /// Interface for ModuleQuery for data export according to environment
    /// </summary>
    public interface IDlsModulesQuery
    {
        /// <summary>
        /// Gets all modules for the dls export
        /// </summary>
        /// <returns></returns>
        string GetModules();
    }
}
