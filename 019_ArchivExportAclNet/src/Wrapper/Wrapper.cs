/*
 * Namespace of the wrappers around the native archive libraries, which the files of this folder
 * import; the calls themselves stand in ExternMethods.
 */
namespace ArchivExportAclNet.Wrapper
{
}
