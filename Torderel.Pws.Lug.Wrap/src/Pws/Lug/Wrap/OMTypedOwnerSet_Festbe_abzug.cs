/*
 * Wraps an OMOwnerSet for FixedDeductionOwnerSet. The base class keeps a NativeFixedDeduction
 * pointer, and its public Dispose runs the managed teardown, then suppresses finalization. The
 * owner set yields SQL from its ancestor two Base steps up and converts to the OMObject three
 * steps up.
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
	public partial class FixedDeductionWrapperBase : WrapperBase, IDisposable
	{
		private void DestructWrapperObject()
		{
			DestructWrapperObject_Managed();
		}
        protected unsafe FixedDeductionWrapperBase() { nativeInstance = null; disposed = false; }
        private unsafe NativeFixedDeduction *nativeInstance;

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
	public class FixedDeductionOwnerSet : FixedDeductionWrapperBase
	{
		private OMOwnerSet @base;

		protected FixedDeductionOwnerSet() { }

		public static implicit operator OMObject(FixedDeductionOwnerSet inst)
		{
			if (ReferenceEquals(null, inst))
				return null;
			// A null wrapper converts to null. A wrapper with a null @base throws
			// NullReferenceException here instead.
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
	public class OMTypedOwnerSet_Festbe_abzug : FixedDeductionOwnerSet
	{
		protected OMTypedOwnerSet_Festbe_abzug() { }
	}
}
