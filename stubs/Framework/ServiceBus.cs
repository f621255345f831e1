/*
 * Stand-in for the framework's service-bus contracts (Torderel.Framework.ServiceBus.Contracts): a productivity
 * names the data of one consultant and client in one data path (the GUID of the data path in the config
 * database).
 */
using System;

namespace Torderel.Framework.ServiceBus.Contracts
{
    public class Productivity
    {
        public Guid DataPathGuid { get; set; }

        public int ConsultantNumber { get; set; }

        public int ClientNumber { get; set; }
    }
}
