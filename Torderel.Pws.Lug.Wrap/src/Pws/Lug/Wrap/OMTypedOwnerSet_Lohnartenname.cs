/*
 * Wraps an OMOwnerSet for WageTypeNameOwnerSet behind a base class that holds a NativeWageTypeName
 * pointer and runs the managed teardown on Dispose. The wrapper converts to the OMObject three
 * Base steps up and builds SQL from the ancestor two steps up.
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
	public partial class WageTypeNameWrapperBase : WrapperBase, IDisposable
	{
		private void DestructWrapperObject()
		{
			DestructWrapperObject_Managed();
		}
        protected unsafe WageTypeNameWrapperBase() { nativeInstance = null; disposed = false; }
        private unsafe NativeWageTypeName *nativeInstance;

		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose(bool disposing)
		{
			DestructWrapperObject_Managed();
		}
		
        public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
        private bool disposed;
	}
}

namespace Torderel.Pws.Lug.Wrap.OM
{
	public class WageTypeNameOwnerSet : WageTypeNameWrapperBase
	{
		private OMOwnerSet @base;

		protected WageTypeNameOwnerSet() { }

		public static implicit operator OMObject(WageTypeNameOwnerSet inst)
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
			// Disposing through the IDisposable view releases the owner set; a null @base is
			// skipped instead of throwing.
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
	public class OMTypedOwnerSet_Lohnartenname : WageTypeNameOwnerSet
	{
		protected OMTypedOwnerSet_Lohnartenname() { }
	}
}
