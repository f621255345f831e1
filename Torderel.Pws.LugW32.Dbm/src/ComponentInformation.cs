/*
 * The component (id and program number) that the Facade works for, and the other components whose data it
 * accepts as compatible. Ids compare without regard to case, program numbers exactly.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Torderel.Pws.Lug.Bazi
{
    internal class ComponentInformation
    {
        private readonly List<Tuple<string, string>> compatibilities = new List<Tuple<string, string>>();

        public ComponentInformation(string componentId, string programNumber)
        {
            this.ComponentId = componentId;
            this.ProgramNumber = programNumber;
        }

        public string ComponentId { get; }

        public string ProgramNumber { get; }

        public void AddCompatibility(string componentId, string programNumber)
        {
            this.compatibilities.Add(Tuple.Create(componentId, programNumber));
        }

        public bool IsCompatibleWith(string componentId, string programNumber)
        {
            return new[] { Tuple.Create(this.ComponentId, this.ProgramNumber) }.Concat(this.compatibilities)
                .Any(c => string.Equals(c.Item1, componentId, StringComparison.OrdinalIgnoreCase) && string.Equals(c.Item2, programNumber, StringComparison.Ordinal));
        }
    }
}
