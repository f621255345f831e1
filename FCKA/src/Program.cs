/*
 * Gets the configuration database manager from a work item's services, reads the directories
 * available to the DATABASE category of component "P0000000", and recursively deletes the ARCHIV
 * subfolder in each.
 */
using Torderel.Framework.WorkItemModel;

using System.IO;
using Torderel.ConfigDB;

namespace FCKA
{
    class Program
    {
        static void Main(string[] args)
        {

            string dataCategory = "DATABASE";
            // The leading backslash is needed because this is appended to each path by plain
            // concatenation, so "C:\Data" becomes "C:\Data\ARCHIV".
            string folderToDelete = @"\ARCHIV";

            Torderel.ConfigDB.IConfigComponent configComponent = ((Torderel.ConfigDB.IConfigDBManager)(new WorkItem().Services.Get(typeof(Torderel.ConfigDB.IConfigDBManager)))).ConfigDB.GetComponent("P0000000");
            Torderel.ConfigDB.IConfigDataCategory databaseCategory = configComponent.GetDataCategory(dataCategory);

            configComponent.GetDataCategories();


            foreach (IConfigAvailableDirectory availableDirectory in databaseCategory.GetAvailableDirectories())
            {
                string pathToDelete = availableDirectory.Path + folderToDelete;

                // Directories without the subfolder are skipped, since Directory.Delete throws
                // DirectoryNotFoundException for a missing path.
                if (Directory.Exists(pathToDelete))
                {
                    // The true argument removes all contents, because a non-recursive delete fails
                    // on a non-empty folder.
                    Directory.Delete(pathToDelete, true);
                }

            }
        }
    }
}
