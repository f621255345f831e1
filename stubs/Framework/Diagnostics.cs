/*
 * Stand-in for the framework's diagnostics (Torderel.Framework.Diagnostics): leveled trace output per
 * category through System.Diagnostics.Trace, method scopes, and the real-time-tracing op codes and events.
 */
using System;
using System.Globalization;

namespace Torderel.Framework.Diagnostics
{
    public enum Level
    {
        Critical = 1,
        Error = 2,
        Warning = 3,
        Information = 4,
        Method = 5,
        Verbose = 6,
        Fragment = 7,
    }

    public class TraceManager
    {
        public Level TraceLevel { get; set; } = Level.Error;
    }

    /// <summary>The scope of one traced method call; disposing it ends the scope.</summary>
    public interface IMethodTrace : IDisposable
    {
        void SetMethodReturnValue(object returnValue);
    }

    /// <summary>The scope of one traced method call; disposing it ends the scope.</summary>
    public sealed class MethodTrace : IMethodTrace
    {
        internal MethodTrace(Level level, string category, string method)
        {
            this.Level = level;
            this.Category = category;
            this.Method = method;
        }

        public Level Level { get; }

        public string Category { get; }

        public string Method { get; }

        public object ReturnValue { get; internal set; }

        public void SetMethodReturnValue(object returnValue)
        {
            this.ReturnValue = returnValue;
        }

        public void Dispose()
        {
            Tracer.Write(this.Level, this.Category, "Leave " + this.Method + " => " + this.ReturnValue);
        }
    }

    public static class Tracer
    {
        public static TraceManager TraceManager { get; } = new TraceManager();

        public static bool ShouldTrace(Level level, string category)
        {
            return level <= TraceManager.TraceLevel;
        }

        public static MethodTrace TraceMethod(Level level, string category, object instance, params object[] arguments)
        {
            var method = (instance?.GetType().Name ?? "?") + "(" + string.Join(", ", arguments ?? new object[0]) + ")";
            Write(level, category, "Enter " + method);
            return new MethodTrace(level, category, method);
        }

        public static MethodTrace TraceMethod(object instance, params object[] arguments)
        {
            return TraceMethod(Level.Method, "Method", instance, arguments);
        }

        public static void SetMethodReturnValue(IMethodTrace methodTrace, object returnValue)
        {
            methodTrace?.SetMethodReturnValue(returnValue);
        }

        public static void Critical(string category, string format, params object[] arguments) => Write(Level.Critical, category, Format(format, arguments));

        public static void Error(string category, string format, params object[] arguments) => Write(Level.Error, category, Format(format, arguments));

        public static void Warning(string category, string format, params object[] arguments) => Write(Level.Warning, category, Format(format, arguments));

        public static void Information(string category, string format, params object[] arguments) => Write(Level.Information, category, Format(format, arguments));

        public static void Verbose(string category, string format, params object[] arguments) => Write(Level.Verbose, category, Format(format, arguments));

        public static void Critical(string category, Exception exception) => Write(Level.Critical, category, exception?.ToString());

        public static void Critical(string category, Exception exception, string format, params object[] arguments) => Write(Level.Critical, category, Format(format, arguments) + (exception == null ? string.Empty : Environment.NewLine + exception));

        public static void Verbose(string category, Exception exception, string text) => Write(Level.Verbose, category, text + Environment.NewLine + exception);

        public static void CriticalException(string category, Exception exception) => Write(Level.Critical, category, exception.ToString());

        public static void ErrorException(string category, Exception exception) => Write(Level.Error, category, exception.ToString());

        public static void WarningException(string category, Exception exception) => Write(Level.Warning, category, exception.ToString());

        internal static void Write(Level level, string category, string text)
        {
            if (ShouldTrace(level, category))
            {
                System.Diagnostics.Trace.WriteLine(level + " " + category + ": " + text);
            }
        }

        private static string Format(string format, object[] arguments)
        {
            return arguments == null || arguments.Length == 0 ? format : string.Format(CultureInfo.InvariantCulture, format, arguments);
        }
    }

    /// <summary>A task that could not do its work (an engine that does not start, a thread that does not initialize).</summary>
    public class TaskExecutionException : Exception
    {
        public TaskExecutionException(string message)
            : base(message)
        {
        }
    }
}

namespace Torderel.Framework.Diagnostics.RealTimeTracing
{
    /// <summary>Marks a class that declares op codes.</summary>
    public interface IOPCodeDefinition
    {
    }

    public enum OPDomain
    {
        None = 0,
        Pws = 1,
        WagePayroll = 2,
        BACKEND_DUD = 3,
        Module = 4,
    }

    [Flags]
    public enum OPCodeTags
    {
        None = 0,
    }

    public enum OPAccounting
    {
        None = 0,
        Performance = 1,
    }

    /// <summary>One traced operation: a domain and four numbers (the catalogues use them as application, component,
    /// module and code, or component, accounting, module and code).</summary>
    public sealed class OPCode
    {
        public OPCode(OPDomain domain, int first, int second, long module, int code, OPCodeTags tags)
        {
            this.Domain = domain;
            this.First = first;
            this.Second = second;
            this.Module = module;
            this.Code = code;
            this.Tags = tags;
        }

        public OPDomain Domain { get; }

        public int First { get; }

        public int Second { get; }

        public long Module { get; }

        public int Code { get; }

        public OPCodeTags Tags { get; }

        public override string ToString()
        {
            return string.Join(".", this.Domain, this.First, this.Second, this.Module, this.Code);
        }

        /// <summary>Op codes that every application traces.</summary>
        public static class General
        {
            public static readonly OPCode AppName = new OPCode(OPDomain.None, 0, 0, 0, 1, OPCodeTags.None);
            public static readonly OPCode AppId = new OPCode(OPDomain.None, 0, 0, 0, 2, OPCodeTags.None);
            public static readonly OPCode AppVersion = new OPCode(OPDomain.None, 0, 0, 0, 3, OPCodeTags.None);
        }
    }

    /// <summary>The traced run of one operation: it is reported as failed when it is disposed before Done.</summary>
    public sealed class TraceScope : IDisposable
    {
        private readonly OPCode opCode;
        private bool done;

        public TraceScope(OPCode opCode, params object[] arguments)
        {
            this.opCode = opCode;
            TraceEvent.Trace(opCode, "start " + string.Join(", ", arguments ?? new object[0]));
        }

        public void Done()
        {
            this.done = true;
        }

        public void Dispose()
        {
            TraceEvent.Trace(this.opCode, this.done ? "done" : "failed");
        }
    }

    public static class TraceEvent
    {
        public static void Trace(OPCode opCode, string value)
        {
            System.Diagnostics.Trace.WriteLine("RTT " + opCode + ": " + value);
        }
    }
}
