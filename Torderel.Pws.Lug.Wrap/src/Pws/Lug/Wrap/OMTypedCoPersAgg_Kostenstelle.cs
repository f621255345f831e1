/*
 * Wraps a linked object-model record for CostCenterCoPersAgg. The base class keeps a
 * NativeCostCenter pointer, null at construction, and its Dispose overloads run the managed
 * teardown. CostCenterCoPersAgg keeps an OMCoPersAgg and forwards each call up the Base chain.
 * Link operations stay on the OMCoPersAgg, owner and check operations use one Base step, and
 * definedness uses three, matching the OMObject conversion. The protected constructors mean
 * instances come only through subclasses.
 */
#pragma warning disable 1591
#pragma warning disable 1587

using System;
using System.Runtime.ExceptionServices;
using Torderel.Pws.Lug.Wrap;
using Torderel.Pws.Lug.Wrap.OM;
using Torderel.Pws.Lug.Wrap.PS;

namespace Torderel.Pws.Lug.Wrap
{
	public partial class CostCenterWrapperBase : WrapperBase, IDisposable
	{
		private void DestructWrapperObject()
		{
			DestructWrapperObject_Managed();
		}
        protected unsafe CostCenterWrapperBase() { nativeInstance = null; disposed = false; }
        private unsafe NativeCostCenter *nativeInstance;

		/// <summary>
		/// The attribute lets access violations and similar corrupted-state exceptions from native
		/// code be handled within this method on .NET Framework 4 and later.
		/// </summary>
		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose(bool disposing)
		{
			DestructWrapperObject_Managed();
		}
		
        public void Dispose()
		{
			Dispose(true);
			// Tells the runtime that no finalizer needs to run, since the teardown in
			// Dispose(true) is already done.
			GC.SuppressFinalize(this);
		}
        private bool disposed;
	}
}

namespace Torderel.Pws.Lug.Wrap.OM
{
	public partial class CostCenterCoPersAgg : CostCenterWrapperBase
	{
		/// <summary>
		/// Must be non-null before any forwarding member is used; otherwise each one throws
		/// NullReferenceException.
		/// </summary>
		private OMCoPersAgg @base;

		protected CostCenterCoPersAgg() { }

		public static implicit operator OMObject(CostCenterCoPersAgg inst)
		{
			if (ReferenceEquals(null, inst))
				return null;
			// Three Base steps separate the OMCoPersAgg from the OMObject. A null wrapper returns
			// null rather than dereferencing.
			return inst.@base.Base.Base.Base;
		}

		public OMCoPersAgg Base
		{
			get { return @base; }
		}

		protected override void DisposeBaseTypes()
		{
			// When @base is null the disposal is skipped, so a partly built wrapper can still be
			// torn down.
			IDisposable disposable = @base;
			if (disposable != null)
				disposable.Dispose();
		}

		/// <summary>
		/// Uses the bool overload with true and yields the linked record typed as PS.Kostenstelle.
		/// </summary>
		public PS.Kostenstelle GetConnectedObject() { return GetConnectedObject(true); }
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
	public class OMTypedCoPersAgg_Kostenstelle : CostCenterCoPersAgg
	{
		protected OMTypedCoPersAgg_Kostenstelle() { }
	}
}
