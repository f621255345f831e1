/*
 * A contract for reading raw export text by offset and length, along with its key set.
 */
namespace ArchivInterface.DataExport
{
    public interface IRawDataReaderNet
    {
        string GetData(long offset, int length);

        IDataExportKeySet KeySet { get; }
    }
}
