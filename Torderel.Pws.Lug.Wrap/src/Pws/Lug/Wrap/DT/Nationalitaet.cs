/*
 * Wraps a record-like object held as an OMPersAgg in @base. Four implicit conversions climb its
 * Base chain through OMOwner and OMAddressable to OMObject, each returning null for a null
 * wrapper. SelectFilter passes a key, a filter text, a position and an update flag to the
 * OMPersAgg. DisposeBaseTypes releases it.
 */
using System;
using System.Runtime.InteropServices;
using Torderel.Pws.Lug.Wrap;
using Torderel.Pws.Lug.Wrap.OM;

namespace Torderel.Pws.Lug.Wrap.DT
{
	// Typedef (C++) "Nationalitaet", basis type "OM_ENTITY"
	public class Nationalitaet : Torderel.Pws.Lug.Wrap.NationalitaetNativeWrapper
	{
		private OMPersAgg @base;
		protected Nationalitaet()
		{
		}

		public static implicit operator OMPersAgg(Nationalitaet inst)
		{
			if (null == (object) inst) { return null; }
			return inst.@base;
		}
		/// <summary>
		/// Each further conversion adds one Base step: OMOwner is one level below OMPersAgg, and
		/// OMObject is three.
		/// </summary>
		public static implicit operator OMOwner(Nationalitaet inst)
		{
			if (null == (object)inst) { return null; }
			return inst.@base.Base;
		}
		public static implicit operator OMAddressable(Nationalitaet inst)
		{
			if (null == (object)inst) { return null; }
			return inst.@base.Base.Base;
		}
		public static implicit operator OMObject(Nationalitaet inst)
		{
			if (null == (object)inst) { return null; }
			return inst.@base.Base.Base.Base;
		}

		public OMPersAgg Base {get { return @base; } }

		protected override void DisposeBaseTypes()
		{
			((IDisposable) @base)?.Dispose();
		}

		public System.Int16 SelectFilter(OMKeyId keyNr, System.String filterString, Torderel.Pws.Lug.Wrap.TL.EPosition pos, [MarshalAs(UnmanagedType.U1)] System.Boolean update)
		{
			// The Int16 code from the OMPersAgg is returned unchanged; this wrapper adds no checks
			// or translation.
			return @base.SelectFilter(keyNr, filterString, pos, update);
		}
	}
}
