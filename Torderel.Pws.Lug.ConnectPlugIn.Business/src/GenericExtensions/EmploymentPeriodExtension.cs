/*
 * Rewrites each outgoing EmploymentPeriod's Id to its trailing part before the object joins the
 * result list.
 */
using System;
using Torderel.Pws.Lug.ConnectPlugIn.Contracts;
using Torderel.Pws.Lug.ConnectPlugIn.Contracts.Business;
using Torderel.Pws.Lug.GenericDataExchange.Contracts;
using Torderel.Pws.Lug.GenericDataExchange.Contracts.Exceptions;
using GeneralConstants = Torderel.Pws.Lug.GenericDataExchange.Contracts.GeneralConstants;

namespace Torderel.Pws.Lug.ConnectPlugIn.Business.GenericExtensions
{
    internal sealed class EmploymentPeriodExtension : BusinessObjectExtensionBase
    {
        public override Type BusinessObjectType
        {
            get { return typeof(EmploymentPeriod); }
        }

        public override void OnDataTransferObjectCreated(IExecutionContext context, object dataTransferObject)
        {
            Arg.NotNull(nameof(context), context);

            if (!(dataTransferObject is EmploymentPeriod employmentPeriod))
                return;

            //Keeps the last 12 characters of the Id, without leading zeros
            employmentPeriod.Id = employmentPeriod.Id?.Substring(employmentPeriod.Id.Length - 12, 12).TrimStart('0');

            context.ResultList.Add(dataTransferObject);
        }
    }
}
