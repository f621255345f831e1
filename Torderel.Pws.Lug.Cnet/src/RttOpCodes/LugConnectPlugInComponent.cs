/*
 * Defines the trace op codes for the ConnectPlugIn component, which has the value 3. The nested
 * class builds them from the inherited domain, application 5, module LugConnectPlugInBusiness
 * (value 1) and a number. For example, InitLugEnvironment gives Pws, 5, 3, 1, 1.
 */
using System;
using Torderel.Framework.Diagnostics.RealTimeTracing;

namespace Torderel.Pws.Lug.Cnet.RttOpCodes
{
    [CLSCompliant(false)]
    public abstract class LugConnectPlugInComponent : Lug
    {
        protected const Component COMPONENT = Component.ConnectPlugIn;

        //############################ Ablauf #############################################################

        public sealed class LugConnectPlugInBusinessModule : LugConnectPlugInComponent
        {
            private const Module MODULE = Module.LugConnectPlugInBusiness;

            /// <summary>
            /// Numbers 1 to 4 must stay unique within the module; a new event takes 5.
            /// </summary>
            public static readonly OPCode InitLugEnvironment = Create(1);
            public static readonly OPCode DeinitLugEnvironment = Create(2);
            public static readonly OPCode ExecuteBusinessSubject = Create(3);
            public static readonly OPCode WrapNativeTransition = Create(4);

            private static OPCode Create(int code)
            {
                return new OPCode(DOMAIN, (int)APPLICATION, (int)COMPONENT, (int)MODULE, code, OPCodeTags.None);
            }
        }


        protected enum Module
        {
            None,
            LugConnectPlugInBusiness,
        }
    }
}
