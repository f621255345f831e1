/*
 * Supplies the list of attribute names the engine should write. On first read it loads them lazily
 * from the request Parameter in the repository. OverrideAttributesToWrite can replace that list at
 * any time. Both paths fill the same attributesToWrite collection. Once either has created it, the
 * repository is never read again.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Torderel.Connect.Contracts.Extensions;
using Torderel.Connect.Contracts.Parameters;
using Torderel.Framework.ServiceBus;
using Torderel.Pws.Lug.GenericDataExchange.Contracts;

namespace Torderel.Pws.Lug.ConnectPlugIn.Business
{
    internal sealed class ConnectAttributesToWriteContainer : IAttributesToWriteContainer
    {
        // =========================================================================
        // == Constructor ==========================================================
        
        public ConnectAttributesToWriteContainer(IRepository crosscutServiceRepository)
        {
            Repository = crosscutServiceRepository;
        }

        // =========================================================================
        // == IAttributesToWriteContainer ==========================================
        
        public IEnumerable<string> AttributesToWrite
        {
            get
            {
                // The null check is the only "not loaded yet" marker, so the Parameter is read at
                // most once per container.
                if (attributesToWrite == null)
                {
                    attributesToWrite = new Collection<string>();
                    FetchPropertiesToWrite();
                }
                return attributesToWrite;
            }
        }

        public void OverrideAttributesToWrite(IEnumerable<string> newAttributesToWrite)
        {
            // Called before the first read, this creates the collection. Because the field is then
            // non-null, the getter skips FetchPropertiesToWrite and the repository values are
            // never merged in.
            if (attributesToWrite == null)
            {
                attributesToWrite = new Collection<string>();
            }
            else
            {
                attributesToWrite.Clear();
            }

            // A null argument leaves an empty list, and AttributesToWrite then returns nothing,
            // not the repository's properties.
            if (newAttributesToWrite != null)
            {
                attributesToWrite.AddRange(newAttributesToWrite);
            }
        }

        // =========================================================================
        // == Private ==============================================================

        private Collection<string> attributesToWrite;

        private IRepository Repository { get; }

        private void FetchPropertiesToWrite()
        {
            var propertiesToWrite = Repository.GetSingularContent<Parameter>().GetPropertiesToWrite();
            // Without properties-to-write in the Parameter the collection stays empty, and later
            // reads do not retry the fetch.
            if (propertiesToWrite != null)
            {
                attributesToWrite.AddRange(propertiesToWrite.Properties.ToArray());
            }
        }
    }
}
