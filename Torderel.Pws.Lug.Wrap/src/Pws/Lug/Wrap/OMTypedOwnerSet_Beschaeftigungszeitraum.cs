/*
 * Wraps an OMOwnerSet for EmploymentPeriodOwnerSet behind a disposable base that holds a native
 * pointer. The wrapper converts implicitly to the ancestor three Base steps above the owner set.
 * It renders SQL through the ancestor two steps up. It disposes the owner set when its base types
 * are torn down.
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
	public partial class EmploymentPeriodWrapperBase : WrapperBase, IDisposable
	{
		private void DestructWrapperObject()
		{
			DestructWrapperObject_Managed();
		}
        protected unsafe EmploymentPeriodWrapperBase() { nativeInstance = null; disposed = false; }
        private unsafe NativeEmploymentPeriod *nativeInstance;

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
	public class EmploymentPeriodOwnerSet : EmploymentPeriodWrapperBase
	{
		private OMOwnerSet @base;

		protected EmploymentPeriodOwnerSet() { }

		public static implicit operator OMObject(EmploymentPeriodOwnerSet inst)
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
			// ConvToSQL sits one level below the object the OMObject conversion returns. With
			// @base null this throws NullReferenceException instead of returning a string.
			return @base.Base.Base.ConvToSQL();
		}
	}
}

namespace Torderel.Pws.Lug.Wrap.PS
{
	public class OMTypedOwnerSet_Beschaeftigungszeitraum : EmploymentPeriodOwnerSet
	{
		protected OMTypedOwnerSet_Beschaeftigungszeitraum() { }
	}
}
