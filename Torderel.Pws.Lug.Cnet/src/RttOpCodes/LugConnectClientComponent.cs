/*
 * Builds the real-time tracing opcodes for the connect client's perf-test module, where each
 * opcode is one static field set by a Create call with a new operation number.
 */
using System;

namespace Torderel.Pws.Lug.Cnet.RttOpCodes
{ 
    [CLSCompliant(false)]
    public abstract class LugConnectClientComponent : Lug
    {
        protected const Component COMPONENT = Component.ConnectClient;

        protected enum Module
        {
            None = 0,
            /// <summary>
            /// Create casts this value to long, so changing it changes every opcode in the module.
            /// </summary>
            LugConnectClientPerfTest = 1,
        }
#pragma warning disable
        public sealed class LugConnectClientPerfTestModule : LugConnectClientComponent
        {
            private const Module MODULE = Module.LugConnectClientPerfTest;
            #region Opcodes
            /// <summary>
            /// Built once when the type initializes, and 1 must stay unique within this module.
            /// </summary>
            public static readonly Torderel.Framework.Diagnostics.RealTimeTracing.OPCode MakeRequest = Create(1);
            /// <summary>
            /// Only the code argument varies; the domain, the literals 5 and 4, MODULE and the
            /// default tags are the same for every opcode.
            /// </summary>
            private static Torderel.Framework.Diagnostics.RealTimeTracing.OPCode Create(int code) { return new Torderel.Framework.Diagnostics.RealTimeTracing.OPCode(Torderel.Framework.Diagnostics.RealTimeTracing.OPDomain.BACKEND_DUD, 5, 4, (long)MODULE, code, default(Torderel.Framework.Diagnostics.RealTimeTracing.OPCodeTags)); }
            #endregion Opcodes
        }
#pragma warning restore
    }
}
