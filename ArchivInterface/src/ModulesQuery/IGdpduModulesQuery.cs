/*
 * A contract for building the optional module XML for a list of export key sets.
 */
using ArchivInterface.DataExport;
using System.Collections.Generic;

namespace ArchivInterface.ModulesQuery
{
    public interface IGdpduModulesQuery
    {
        string GetModules(List<IDataExportKeySet> keySets);
    }
}
