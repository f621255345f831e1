/*
 * Wraps a linked object-model record for NationalityCoPersAgg. The base class holds a native
 * pointer and runs the managed teardown on Dispose. NationalityCoPersAgg holds an OMCoPersAgg and
 * forwards every call to it or to one of its ancestors: link calls go to the OMCoPersAgg itself,
 * owner and check calls go to its Base, and definedness goes to the object three Base steps up.
 * Every constructor is protected, so only subclasses can create instances.
 */
#pragma warning disable 1591
#pragma warning disable 1587

using System;
using System.Runtime.ExceptionServices;
using Torderel.Pws.Lug.Wrap;
using Torderel.Pws.Lug.Wrap.OM;
using Torderel.Pws.Lug.Wrap.DT;

namespace Torderel.Pws.Lug.Wrap
{
	public partial class CoPersAggWrapperBase : WrapperBase, IDisposable
	{
		private void DestructWrapperObject()
		{
			DestructWrapperObject_Managed();
		}
        protected unsafe CoPersAggWrapperBase() { nativeInstance = null; disposed = false; }
        private unsafe NativeNationality *nativeInstance;

		/// <summary>
		/// The attribute lets corrupted-state exceptions, such as access violations raised in
		/// native code, be handled inside this method under .NET Framework 4 and later.
		/// </summary>
		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose(bool disposing)
		{
			DestructWrapperObject_Managed();
		}
		
        public void Dispose()
		{
			Dispose(true);
			// Dispose(true) has already run the teardown, so the runtime is told not to finalize
			// this object as well.
			GC.SuppressFinalize(this);
		}
        private bool disposed;
	}
}

namespace Torderel.Pws.Lug.Wrap.OM
{
	public partial class NationalityCoPersAgg : CoPersAggWrapperBase
	{
		/// <summary>
		/// Every public member below reaches the record through this field, so it must be set
		/// before any of them is called; while it is null, each call throws NullReferenceException.
		/// </summary>
		private OMCoPersAgg @base;

		protected NationalityCoPersAgg() { }

		public static implicit operator OMObject(NationalityCoPersAgg inst)
		{
			if (ReferenceEquals(null, inst))
				return null;
			// Walks three Base steps up from the OMCoPersAgg. A null wrapper yields null here
			// instead of throwing.
			return inst.@base.Base.Base.Base;
		}

		public OMCoPersAgg Base
		{
			get { return @base; }
		}

		protected override void DisposeBaseTypes()
		{
			// Converting to IDisposable keeps the null check simple: a wrapper whose @base was
			// never set skips disposal.
			IDisposable disposable = @base;
			if (disposable != null)
				disposable.Dispose();
		}

		/// <summary>
		/// Passes true to the overload that takes a bool, which returns the linked record typed as
		/// DT.Nationalitaet.
		/// </summary>
		public DT.Nationalitaet GetConnectedObject() { return GetConnectedObject(true); }
		public OMKeyId GetConnectedKeyId() { return @base.GetConnectedKeyId(); }
		public OMKeyValue GetForeignKeyValue() { return @base.GetForeignKeyValue(); }
		public bool AssignConnectedObject(OMPersAgg @object) { return @base.AssignConnectedObject(@object); }
		public ushort GetConnectedClassId() { return @base.GetConnectedClassId(); }
		public void SetEditKey(OMKeyId keyId) { @base.SetEditKey(keyId); }
		public OMOwner GetOwner() { return @base.Base.GetOwner(); }
		public OMOwner GetTypedOwner(OMMeta.EType ownerType) { return @base.Base.GetTypedOwner(ownerType); }
		public OMOwner GetDBPersAggOwner() { return @base.Base.GetDBPersAggOwner(); }
		public OMOwner GetRootOwner() { return @base.Base.GetRootOwner(); }
		public bool IsNewPersAgg() { return @base.Base.IsNewPersAgg(); }
		public bool IsCorrect(OMCheckIntensity checkIntensity) { return @base.Base.IsCorrect(checkIntensity); }
		public bool IsAttributeCorrect(byte index, OMCheckIntensity checkIntensity) { return @base.Base.IsAttributeCorrect(index, checkIntensity); }
		public bool IsAttributeDefinedIfRequired(byte index, OMCheckIntensity checkIntensity) { return @base.Base.IsAttributeDefinedIfRequired(index, checkIntensity); }
		public bool OnChangeAttribute(byte index) { return @base.Base.OnChangeAttribute(index); }
		public bool IsEditable(byte index) { return @base.Base.IsEditable(index); }
		public bool IsConsistent(OMCheckIntensity checkIntensity) { return @base.Base.IsConsistent(checkIntensity); }
		public bool CheckDecimal(byte attribut, short vorkomma, short nachkomma, bool vorzeichen) { return @base.Base.CheckDecimal(attribut, vorkomma, nachkomma, vorzeichen); }
		public bool IsTotallyConsistent(OMCheckIntensity checkIntensity) { return @base.Base.IsTotallyConsistent(checkIntensity); }
		public bool IsConsistentPath(OMAttriplex source, OMAttriplex target, OMCheckIntensity checkIntensity) { return @base.Base.IsConsistentPath(source, target, checkIntensity); }
		public bool IsDefined() { return @base.Base.Base.Base.IsDefined(); }
		public void SetUndefined() { @base.Base.Base.Base.SetUndefined(); }
	}
}

namespace Torderel.Pws.Lug.Wrap.PS
{
	public class OMTypedCoPersAgg_Nationalitaet : NationalityCoPersAgg
	{
		protected OMTypedCoPersAgg_Nationalitaet() { }
	}
}
