/*
 * The productivities of a Facade call. The native program fills and reads it by number and name only
 * (IProductivityCollectionForNativeUsage); a productivity added that way belongs to the Facade's component.
 * The client name travels with a productivity as its client decoration (Base64 of the UTF-8 name).
 */
using System;
using System.Collections.Generic;
using System.Text;
using Torderel.Framework.ServiceBus.Contracts;
using Torderel.Pws.Basis.Dbm.Interface.Helper;

namespace Torderel.Pws.Lug.Bazi
{
    public class ProductivityCollection : List<Productivity>, IProductivityCollectionForNativeUsage
    {
        public int GetCount()
        {
            return this.Count;
        }

        public void GetProductivityByIndex(int index, out int consultantNumber, out int clientNumber, out string clientName)
        {
            consultantNumber = this[index].ConsultantNumber;
            clientNumber = this[index].ClientNumber;
            clientName = this[index].GetClientName();
        }

        public void Add(int consultant, int client, string clientName)
        {
            this.Add(new Productivity
            {
                ConsultantNumber = consultant,
                ClientNumber = client,
                CompId = Facade.GetComponentId(),
                ProgramNumber = Facade.GetProgramNumber(),
            }.SetClientName(clientName));
        }
    }

    public static class ProductivityExtensions
    {
        public static string GetClientName(this Productivity productivity)
        {
            var value = ProductivityDecorator.FindDecorationValue(productivity, Constants.Internals.ClientNameDecoration);
            return value != null && value.StartsWith(Constants.Internals.ClientNameBase64Prefix, StringComparison.Ordinal)
                       ? Encoding.UTF8.GetString(Convert.FromBase64String(value.Substring(Constants.Internals.ClientNameBase64Prefix.Length)))
                       : value;
        }

        public static Productivity SetClientName(this Productivity productivity, string clientName)
        {
            ProductivityDecorator.Decorate(productivity, Constants.Internals.ClientNameDecoration,
                Constants.Internals.ClientNameBase64Prefix + Convert.ToBase64String(Encoding.UTF8.GetBytes(clientName ?? string.Empty)));
            return productivity;
        }
    }
}
