/*
 * Declares PersAggWrapperBase, the disposable holder of a NativePersAgg pointer. A fresh instance
 * starts with a null pointer, and the public Dispose runs the managed teardown through
 * Dispose(true) before suppressing finalization.
 */
#pragma warning disable 1591
#pragma warning disable 1587

using System;
using Torderel.Pws.Lug.Wrap;
using Torderel.Pws.Lug.Wrap.PS;
using Torderel.Pws.Lug.Wrap.DT;
using Torderel.Pws.Lug.Wrap.OM;
using TorderelLug_Cnet;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;

namespace Torderel.Pws.Lug.Wrap
{
	public partial class PersAggWrapperBase : WrapperBase, IDisposable
	{
		private void DestructWrapperObject()
		{
			DestructWrapperObject_Managed();
		}
        protected unsafe PersAggWrapperBase() { nativeInstance = null; disposed = false; }
        private unsafe NativePersAgg *nativeInstance;

		/// <summary>
		/// Lets corrupted-state exceptions from native code be handled within this method on .NET
		/// Framework 4 and later.
		/// </summary>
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
