/*
 * Wraps a reference of an aggregate to another persistent aggregate (a connection such as an employee's
 * nation or workplace) on top of OMCoPersAggWrapper and chains it to an OMPersAgg supertype. The connection
 * keeps the connected object's class and object id; AssignConnectedObject sets it from a selected aggregate.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

using Torderel.Pws.Lug.Wrap;

namespace Torderel.Pws.Lug.Wrap
{
    public partial class OMCoPersAggWrapper : WrapperBase, IDisposable
    {
        private bool disposed;
        private IntPtr nativeInstance;

        protected OMCoPersAggWrapper()
        {
            nativeInstance = IntPtr.Zero;
            disposed = false;
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose(bool disposing)
        {
            ReleaseNativeInstance();
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}

namespace Torderel.Pws.Lug.Wrap.OM
{
    public class OMCoPersAgg : OMCoPersAggWrapper
    {
        /// <summary>
        /// Direct supertype and first link of the five-level chain.
        /// </summary>
        private OMPersAgg @base = null;


        protected OMCoPersAgg() : base()
        {
        }
        // ================================================
        //  Cast operators
        // ================================================
        public static implicit operator OMPersAgg(OMCoPersAgg inst)
            { return ((object.ReferenceEquals(null, inst))?((OMPersAgg)null):(inst.@base)); }
        public static implicit operator OMAggregate(OMCoPersAgg inst)
            { return ((object.ReferenceEquals(null, inst))?((OMAggregate)null):(inst.@base.Base)); }
        public static implicit operator OMOwner(OMCoPersAgg inst)
            { return ((object.ReferenceEquals(null, inst))?((OMOwner)null):(inst.@base.Base.Base)); }
        public static implicit operator OMAddressable(OMCoPersAgg inst)
            { return ((object.ReferenceEquals(null, inst))?((OMAddressable)null):(inst.@base.Base.Base.Base)); }
        public static implicit operator OMObject(OMCoPersAgg inst)
            { return ((object.ReferenceEquals(null, inst))?((OMObject)null):(inst.@base.Base.Base.Base.Base)); }

        // ================================================
        //  Base supertype, if any
        // ================================================
        public OMPersAgg Base
        { get { return @base; } }

        // ================================================
        //  do not forget to Dispose any base types, if any:
        // ================================================
        protected override void DisposeBaseTypes()
        {
            IDisposable disposable = @base;
            if (disposable != null) disposable.Dispose();
        }

        // ================================================
        //  pufixed methods & functions:
        // ================================================
        /// <summary>
        /// The key the connection is made by: the object id of the connected aggregate.
        /// </summary>
        public OMKeyId GetConnectedKeyId()
            { return OMPersAgg.ObjectIdKey; }
        /// <summary>
        /// The object id of the connected aggregate; undefined while nothing is connected.
        /// </summary>
        public OMKeyValue GetForeignKeyValue()
        {
            global::LugEngine.Reference connection = Native<global::LugEngine.Reference>();
            global::LugEngine.Value key = new global::LugEngine.Value(WrapperBase.TypeChain(typeof(OMKeyValue)));
            if (connection.IsDefined()) key.SetNumber(connection.TargetId);
            return WrapperBase.Own<OMKeyValue>(key);
        }
        public bool AssignConnectedObject(OMPersAgg @object)
            { return Native<global::LugEngine.Reference>().Assign(WrapperBase.NativeOf<global::LugEngine.Aggregate>(@object)); }
        public ushort GetConnectedClassId()
        {
            string targetClass = Native<global::LugEngine.Reference>().TargetClass;
            return targetClass == null ? (ushort)0 : global::LugEngine.Schema.Current.ClassIdOf(targetClass);
        }
        /// <summary>
        /// The engine keeps a connection by object id whatever key is used for editing it.
        /// </summary>
        public void SetEditKey(OMKeyId keyId)
            { }
    }
}
