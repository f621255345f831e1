/*
 * Wraps an OMOwnerSet for HealthInsuranceOwnerSet behind a disposable base holding a
 * NativeHealthInsurance pointer. It converts implicitly to the OMObject three Base steps above the
 * owner set, builds SQL from the level two steps up, and releases the owner set in
 * DisposeBaseTypes.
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
	public partial class HealthInsuranceWrapperBase : WrapperBase, IDisposable
	{
		private void DestructWrapperObject()
		{
			DestructWrapperObject_Managed();
		}
        protected unsafe HealthInsuranceWrapperBase() { nativeInstance = null; disposed = false; }
        private unsafe NativeHealthInsurance *nativeInstance;

		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose(bool disposing)
		{
			DestructWrapperObject_Managed();
		}
		
        public void Dispose()
		{
			// Finalization is switched off only once the teardown in Dispose(true) has returned
			// without throwing.
			Dispose(true);
			GC.SuppressFinalize(this);
		}
        private bool disposed;
	}
}

namespace Torderel.Pws.Lug.Wrap.OM
{
	public class HealthInsuranceOwnerSet : HealthInsuranceWrapperBase
	{
		private OMOwnerSet @base;

		protected HealthInsuranceOwnerSet() { }

		public static implicit operator OMObject(HealthInsuranceOwnerSet inst)
		{
			if (ReferenceEquals(null, inst))
				return null;
			return inst.@base.Base.Base.Base;
		}

		public OMOwnerSet Base
		{
			get { return @base; }
		}

		protected override void DisposeBaseTypes()
		{
			IDisposable disposable = @base;
			if (disposable != null)
				disposable.Dispose();
		}

		public string ConvToSQL()
		{
			return @base.Base.Base.ConvToSQL();
		}
	}
}

namespace Torderel.Pws.Lug.Wrap.PS
{
	public class OMTypedOwnerSet_Ges_KK_Zuordnung : HealthInsuranceOwnerSet
	{
		protected OMTypedOwnerSet_Ges_KK_Zuordnung() { }
	}
}
