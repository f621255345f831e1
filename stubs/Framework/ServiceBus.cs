/*
 * Stand-in for the framework's service-bus contracts (Torderel.Framework.ServiceBus.Contracts): a productivity
 * names the data of one consultant and client (with the component and program that own it and the fiscal
 * year); other parts attach decorations to it, named text values that travel with it (the DBM engine stores
 * them in its files).
 */
using System;
using System.Collections.Generic;

namespace Torderel.Framework.ServiceBus.Contracts
{
    public class Productivity
    {
        public int ConsultantNumber { get; set; }

        public int ClientNumber { get; set; }

        public string CompId { get; set; }

        public string ProgramNumber { get; set; }

        public DateTime FiscalYear { get; set; }

        public IDictionary<string, string> Decorations { get; } = new Dictionary<string, string>();

        public override string ToString()
        {
            return this.ConsultantNumber + " / " + this.ClientNumber;
        }
    }
}
