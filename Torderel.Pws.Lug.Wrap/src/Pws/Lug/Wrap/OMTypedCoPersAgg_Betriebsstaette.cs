/*
 * Wraps a linked object-model record for WorkplaceCoPersAgg. A disposable base holds a
 * NativeWorkplace pointer that starts out null. WorkplaceCoPersAgg forwards link calls (key id,
 * foreign key value, assignment, class id, edit key) to its OMCoPersAgg. It forwards owner lookups
 * and correctness and consistency checks to that object's Base. IsDefined and SetUndefined go
 * three Base steps up, to the same object the OMObject conversion returns. Construction is open
 * only to subclasses.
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
	public partial class WorkplaceWrapperBase : WrapperBase, IDisposable
	{
		private void DestructWrapperObject()
		{
			DestructWrapperObject_Managed();
		}
        protected unsafe WorkplaceWrapperBase() { nativeInstance = null; disposed = false; }
        private unsafe NativeWorkplace *nativeInstance;

		/// <summary>
		/// Under .NET Framework 4 and later, this attribute allows corrupted-state exceptions from
		/// the native side to be handled within the method.
		/// </summary>
		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose(bool disposing)
		{
			DestructWrapperObject_Managed();
		}
		
        public void Dispose()
		{
			Dispose(true);
			// Finalization is suppressed only after the teardown in Dispose(true) has returned, so
			// an exception thrown there leaves it in place.
			GC.SuppressFinalize(this);
		}
        private bool disposed;
	}
}

namespace Torderel.Pws.Lug.Wrap.OM
{
	public partial class WorkplaceCoPersAgg : WorkplaceWrapperBase
	{
		/// <summary>
		/// The one path to the native link. All forwarding members dereference it, so with it null
		/// they throw NullReferenceException.
		/// </summary>
		private OMCoPersAgg @base;

		protected WorkplaceCoPersAgg() { }

		public static implicit operator OMObject(WorkplaceCoPersAgg inst)
		{
			if (ReferenceEquals(null, inst))
				return null;
			// Returns the ancestor three Base steps above @base. Only a null wrapper
			// short-circuits to null.
			return inst.@base.Base.Base.Base;
		}

		public OMCoPersAgg Base
		{
			get { return @base; }
		}

		protected override void DisposeBaseTypes()
		{
			// A null @base is skipped, so tearing down a wrapper that never received one does not
			// throw.
			IDisposable disposable = @base;
			if (disposable != null)
				disposable.Dispose();
		}

		/// <summary>
		/// Delegates with true to the bool overload and returns the linked record typed as
		/// PS.Betriebsstaette.
		/// </summary>
		public PS.Betriebsstaette GetConnectedObject() { return GetConnectedObject(true); }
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
	public class OMTypedCoPersAgg_Betriebsstaette : WorkplaceCoPersAgg
	{
		protected OMTypedCoPersAgg_Betriebsstaette() { }
	}
}
