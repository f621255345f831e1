/*
 * Stand-in for the maker's IAM permission service (sign-in and permissions are not rebuilt): it answers from
 * the <Permissions> of the configuration database. A component is allowed when a permission names it; a
 * consultant and client are allowed when a permission of the component names them or "*".
 */
using System;
using System.Linq;
using System.Xml.Linq;
using Torderel.ConfigDB;
using Torderel.Framework.PlugInModel;
using Torderel.Framework.WorkItemModel;

namespace Torderel.Pws.Basis.IamHelper
{
    public class Component
    {
        public Component(string id)
        {
            this.Id = id;
        }

        public string Id { get; }
    }

    public interface IPermissionService
    {
        bool IsIamActive();

        bool IsComponentAllowed(Component component);

        IPermissionContainer FindPermissionContainer(Component component);
    }

    public interface IPermissionContainer
    {
        bool IsAllowed(Component component, int subSystem, int serialNumber, int consultantNumber, int clientNumber);
    }

    public class PermissionService : IPermissionService, IPermissionContainer
    {
        /// <summary>Permissions are checked when the configuration database holds a Permissions element.</summary>
        public bool IsIamActive()
        {
            return XDocument.Load(ConfigDBManager.FilePath).Root.Element("Permissions") != null;
        }

        public bool IsComponentAllowed(Component component)
        {
            return Permissions(component).Any();
        }

        public IPermissionContainer FindPermissionContainer(Component component)
        {
            return this;
        }

        public bool IsAllowed(Component component, int subSystem, int serialNumber, int consultantNumber, int clientNumber)
        {
            return Permissions(component).Any(p => Matches(p.Attribute("consultant"), consultantNumber) && Matches(p.Attribute("client"), clientNumber));
        }

        private static bool Matches(XAttribute attribute, int number)
        {
            return attribute == null || attribute.Value == "*" || attribute.Value == number.ToString();
        }

        private static System.Collections.Generic.IEnumerable<XElement> Permissions(Component component)
        {
            return XDocument.Load(ConfigDBManager.FilePath).Root.Elements("Permissions").Elements("Permission")
                            .Where(p => string.Equals((string)p.Attribute("component"), component.Id, StringComparison.OrdinalIgnoreCase));
        }
    }

    /// <summary>The IAM helper plug-in ("Torderel.Pws.Basis.IamHelper.Component"): registers the permission service in the work item that loads it.</summary>
    public class IamHelperPlugIn : IPlugIn
    {
        private readonly WorkItem workItem;

        public IamHelperPlugIn(WorkItem workItem)
        {
            this.workItem = workItem;
        }

        public void Connect()
        {
            this.workItem.Services.Add<IPermissionService>(new PermissionService());
        }

        public void Disconnect()
        {
        }
    }
}
