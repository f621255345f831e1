/*
 * Wraps an OMOwnerSet for WageTypeOwnerSet. The disposable base holds a NativeWageType pointer.
 * The subclass converts to the OMObject three Base steps up, produces SQL from two steps up, and
 * disposes its owner set when base types are torn down.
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
	public partial class WageTypeWrapperBase : WrapperBase, IDisposable
	{
		private void DestructWrapperObject()
		{
			DestructWrapperObject_Managed();
		}
        /// <summary>
        /// A fresh wrapper has no native record attached until nativeInstance is assigned, and it
        /// is not yet marked as disposed.
        /// </summary>
        protected unsafe WageTypeWrapperBase() { nativeInstance = null; disposed = false; }
        private unsafe NativeWageType *nativeInstance;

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
	public class WageTypeOwnerSet : WageTypeWrapperBase
	{
		private OMOwnerSet @base;

		protected WageTypeOwnerSet() { }

		public static implicit operator OMObject(WageTypeOwnerSet inst)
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
	public class OMTypedOwnerSet_Lohnart : WageTypeOwnerSet
	{
		protected OMTypedOwnerSet_Lohnart() { }
	}
}
