/*
 * Stand-in for the framework's service bus (Torderel.Framework.ServiceBus): business objects with id and parent,
 * the repository of a request's contents, the request with its state and result, process steps (local steps with
 * code, and remote steps that name a business subject which the remote crosscut service of their key runs), the
 * productivity contents and the attributes that declare a step's name, inputs and outputs. A productivity names
 * the data of one consultant and client (with the component and program that own it and the fiscal year); other
 * parts attach decorations to it, named text values that travel with it (the DBM engine stores them in its files).
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace Torderel.Framework.ServiceBus
{
    [DataContract]
    public class BusinessObject
    {
        [DataMember]
        public string Id { get; set; }

        [IgnoreDataMember]
        public BusinessObject Parent { get; set; }
    }

    /// <summary>Marks a type the service bus serializes.</summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct | AttributeTargets.Enum, Inherited = false)]
    public sealed class DsbKnownTypeAttribute : Attribute
    {
    }

    /// <summary>The contents of one request: the operation, the request, its parameter and the business objects.</summary>
    public interface IRepository
    {
        T GetSingularContent<T>();

        bool TryGetSingularContent<T>(out T content);

        bool TryGetSingularContent(Type type, out object content);

        bool TryGetContent(Type type, out IEnumerable<BusinessObject> contents);

        void Store(object content);

        /// <summary>Removes a content; KeyNotFoundException when the repository does not hold it.</summary>
        void Remove(object content);
    }

    public class Repository : IRepository
    {
        private readonly List<object> contents = new List<object>();

        /// <summary>The first content of the type; InvalidOperationException when there is none.</summary>
        public T GetSingularContent<T>()
        {
            if (!this.TryGetSingularContent<T>(out var content))
            {
                throw new InvalidOperationException("The repository holds no " + typeof(T).Name + ".");
            }
            return content;
        }

        public bool TryGetSingularContent<T>(out T content)
        {
            var found = this.TryGetSingularContent(typeof(T), out var value);
            content = found ? (T)value : default(T);
            return found;
        }

        public bool TryGetSingularContent(Type type, out object content)
        {
            lock (this.contents)
            {
                content = this.contents.FirstOrDefault(type.IsInstanceOfType);
            }
            return content != null;
        }

        public bool TryGetContent(Type type, out IEnumerable<BusinessObject> contents)
        {
            lock (this.contents)
            {
                contents = this.contents.Where(type.IsInstanceOfType).OfType<BusinessObject>().ToList();
            }
            return contents.Any();
        }

        public void Store(object content)
        {
            lock (this.contents)
            {
                this.contents.Add(content);
            }
        }

        public void Remove(object content)
        {
            lock (this.contents)
            {
                if (!this.contents.Remove(content))
                {
                    throw new KeyNotFoundException("The repository holds no such " + content?.GetType().Name + ".");
                }
            }
        }
    }

    public enum RequestState
    {
        Processing,
        Stopped,
        Erroneous,
    }

    /// <summary>A request to the service bus: its state, why it stopped, its error and the result its operation keeps.</summary>
    public class Request : BusinessObject
    {
        public RequestState State { get; set; }

        public string StopReason { get; set; }

        public Exception Error { get; set; }

        public object Result { get; set; }
    }

    /// <summary>A step of a request's process, with code of its own.</summary>
    public abstract class BaseProcessStep
    {
        public Request CurrentRequest { get; set; }

        public IRepository Repository { get; set; }

        public void Execute(Contracts.Acknowledgement ticket)
        {
            this.ExecuteInternal(ticket);
        }

        public void Rollback(Contracts.Acknowledgement ticket)
        {
            this.RollbackInternal(ticket);
        }

        protected abstract void ExecuteInternal(Contracts.Acknowledgement ticket);

        protected abstract void RollbackInternal(Contracts.Acknowledgement ticket);
    }
}

namespace Torderel.Framework.ServiceBus.Contracts
{
    public class Productivity
    {
        /// <summary>The GUID of the data path (a directory of the config database) that holds the data.</summary>
        public Guid DataPathGuid { get; set; }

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

    /// <summary>The ticket a step runs under.</summary>
    public class Acknowledgement
    {
    }

    /// <summary>The productivities (data path and client) a request is to run on; the host's productivity step fills them.</summary>
    public class InitialProductivity
    {
        public List<TargetProductivity> TargetProductivities { get; set; } = new List<TargetProductivity>();
    }

    public class TargetProductivity
    {
        public TargetProductivity(string programNumber)
        {
            this.ProgramNumber = programNumber;
        }

        public string ProgramNumber { get; }

        public Guid ClientGuid { get; set; }

        public Guid DataPathGuid { get; set; }

        public int ClientNumber { get; set; }

        public int ConsultantNumber { get; set; }
    }
}

namespace Torderel.Framework.ServiceBus.Crosscut
{
    /// <summary>A service that runs the remote steps of its key.</summary>
    public interface ICrosscutService
    {
        void Execute(RemoteStepExecution.RemoteProcessStep step, IRepository repository);
    }

    /// <summary>
    /// Runs a remote step: makes the business subject the step names (a class of the service's assembly with that
    /// [BusinessSubject] name) through the work item, which gives it the services it depends on, hands it the
    /// request's repository and executes it; a subject that fails is rolled back.
    /// </summary>
    public abstract class RemoteCrosscutServiceBase : ICrosscutService
    {
        [ServiceModel.ServiceDependency]
        public WorkItemModel.WorkItem WorkItem { get; set; }

        public void Execute(RemoteStepExecution.RemoteProcessStep step, IRepository repository)
        {
            var type = this.GetType().Assembly.GetTypes().FirstOrDefault(t => t.GetCustomAttributes(typeof(MicroKernel.Crosscut.Attributes.BusinessSubjectAttribute), false)
                .Cast<MicroKernel.Crosscut.Attributes.BusinessSubjectAttribute>().Any(a => a.Name == step.BusinessSubjectTypeRef))
                       ?? throw new InvalidOperationException("No business subject " + step.BusinessSubjectTypeRef + ".");
            var subject = (BusinessSubjectModel.Crosscut.BusinessSubject)this.WorkItem.BuildUp(type);
            subject.Repository = repository;
            try
            {
                subject.Execute();
            }
            catch
            {
                subject.Rollback();
                throw;
            }
        }
    }
}

namespace Torderel.Framework.ServiceBus.Crosscut.RemoteStepExecution
{
    /// <summary>A step without code of its own: the remote crosscut service of its key runs the business subject it names.</summary>
    public abstract class RemoteProcessStep
    {
        public abstract string RemoteServiceKey { get; }

        public abstract string BusinessSubjectTypeRef { get; }
    }
}

namespace Torderel.Framework.ServiceBus.Crosscut.RemoteStepExecution.Attributes
{
    public enum InputMode
    {
        Mandatory,
        Readonly,
        RequestedContents,
        AllToInput,
        FromExport,
        FromImport,
        Single,
        Multiple,
        WorkItemModel,
    }

    /// <summary>A content a step needs from the repository.</summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class MandatoryInputAttribute : Attribute
    {
        public MandatoryInputAttribute(Type type)
            : this(type, InputMode.Mandatory)
        {
        }

        public MandatoryInputAttribute(Type type, InputMode mode)
        {
            this.Type = type;
            this.Mode = mode;
        }

        public Type Type { get; }

        public InputMode Mode { get; }
    }

    /// <summary>A content a step puts into the repository.</summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class OutputAttribute : Attribute
    {
        public OutputAttribute(Type type)
        {
            this.Type = type;
        }

        public Type Type { get; }
    }
}

namespace Torderel.Framework.MicroKernel.Crosscut.Attributes
{
    /// <summary>Names a business subject; a remote step refers to it by this name.</summary>
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class BusinessSubjectAttribute : Attribute
    {
        public BusinessSubjectAttribute(string name)
        {
            this.Name = name;
        }

        public string Name { get; }
    }
}

namespace Torderel.Framework.BusinessSubjectModel.Crosscut
{
    /// <summary>The code a remote step runs on the request's repository.</summary>
    public abstract class BusinessSubject
    {
        public ServiceBus.IRepository Repository { get; set; }

        public abstract void Execute();

        public abstract void Rollback();
    }
}

namespace Torderel.Framework.WorkItemModel
{
    /// <summary>Names a process step; an operation lists its steps by these names.</summary>
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class WorkItemAttribute : Attribute
    {
        public WorkItemAttribute(string name)
        {
            this.Name = name;
        }

        public string Name { get; }
    }
}
