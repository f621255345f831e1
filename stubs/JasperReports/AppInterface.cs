/*
 * Stand-in for the report service's interface (Torderel.JasperReports.DFLService.AppInterface): the service, its
 * creation contexts, parameter list, enums and exception, with the members that 004 calls.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Torderel.JasperReports.DFLService.AppInterface.Types;

namespace Torderel.JasperReports.DFLService.AppInterface.Interfaces
{
    public interface IJasperService
    {
        IReportCreationContext GetReportCreationContext(ReportCreationContextType contextType);

        IReportCreationBatchContext GetReportCreationBatchContext(ReportCreationContextType contextType);

        IReportCreation GetReportCreationImplementation(ReportCreationType creationType);

        /// <summary>Renders the report of the context with its data and parameters; the stream is at its start.</summary>
        Stream CreateReport(IReportCreationContext context, IReportCreation reportCreation, ParameterPropertyList parameters);

        /// <summary>Renders one report per data context and calls back with each result; the task tells whether all were created.</summary>
        Task<bool> CreateReportsAsync(IReportCreationBatchContext context, IEnumerable<IReportCreationDataContext> dataContexts, IReportCreation reportCreation, Action<IReportCreationResultContext> callback);
    }

    /// <summary>The way a report is created, as the service gives it.</summary>
    public interface IReportCreation
    {
    }

    public interface IReportCreationContext : IDisposable
    {
        string MasterReportName { get; set; }

        string MasterReportPath { get; set; }

        string SubReportDirectory { get; set; }

        ReportOutputFormat ReportOutputFormat { get; set; }

        IDictionary<string, string> Properties { get; }

        void SetData(Stream data);
    }

    public interface IReportCreationBatchContext : IReportCreationContext
    {
        string RequestGuid { get; }

        IReportCreationDataContext CreateReportCreationDataContext();
    }

    public interface IReportCreationDataContext
    {
        long RequestRunningNumber { get; }

        ParameterPropertyList ReportAdditionalParameters { get; set; }

        void SetData(Stream data);
    }

    public interface IReportCreationResultContext
    {
        string RequestGuid { get; }

        long RequestRunningNumber { get; }

        bool ReportCreatedSuccessfully { get; }

        TimeSpan ReportCreationTimespan { get; }

        Stream ReportStream { get; }
    }
}

namespace Torderel.JasperReports.DFLService.AppInterface.Types
{
    public enum ReportCreationType
    {
        InProcess,
    }

    public enum ReportCreationContextType
    {
        Default,
    }

    public enum ReportOutputFormat
    {
        PDF,
    }

    public class ParameterProperty
    {
        public string Name { get; set; }

        public string Value { get; set; }
    }

    /// <summary>Named report parameters, in the order they were added.</summary>
    public class ParameterPropertyList : List<ParameterProperty>
    {
        public bool ContainsKey(string name)
        {
            return this.Any(p => p.Name == name);
        }

        public void Add(string name, string value)
        {
            this.Add(new ParameterProperty { Name = name, Value = value });
        }
    }
}

namespace Torderel.JasperReports.DFLService.AppInterface.Exception
{
    /// <summary>A report could not be created.</summary>
    public class JasperReportException : System.Exception
    {
        public JasperReportException(string message)
            : base(message)
        {
        }
    }
}
