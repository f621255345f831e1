/*
 * Wraps an OMOwnerSet for StandardDailyFactorsOwnerSet. The disposable base keeps a
 * NativeStandardDailyFactors pointer that starts null. The wrapper reaches the OMObject three Base
 * steps above its owner set and produces SQL from two steps up.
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
	public partial class StandardDailyFactorsWrapperBase : WrapperBase, IDisposable
	{
		private void DestructWrapperObject()
		{
			DestructWrapperObject_Managed();
		}
        protected unsafe StandardDailyFactorsWrapperBase() { nativeInstance = null; disposed = false; }
        private unsafe NativeStandardDailyFactors *nativeInstance;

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
	public class StandardDailyFactorsOwnerSet : StandardDailyFactorsWrapperBase
	{
		private OMOwnerSet @base;

		protected StandardDailyFactorsOwnerSet() { }

		public static implicit operator OMObject(StandardDailyFactorsOwnerSet inst)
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
			// The SQL text comes from the ancestor just below the OMObject level. A null @base
			// throws NullReferenceException, so the owner set must be attached first.
			return @base.Base.Base.ConvToSQL();
		}
	}
}

namespace Torderel.Pws.Lug.Wrap.PS
{
	public class OMTypedOwnerSet_Std_Tages_Faktoren : StandardDailyFactorsOwnerSet
	{
		protected OMTypedOwnerSet_Std_Tages_Faktoren() { }
	}
}
