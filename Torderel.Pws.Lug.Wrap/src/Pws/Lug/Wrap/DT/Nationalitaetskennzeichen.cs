/*
 * Exposes a string field whose value lives in the DTString held in @base. Reads, writes and the
 * definedness check are all forwarded to that object or to its OMDataType layer. Implicit
 * conversions return the same chain as DTString, OMDataType and OMObject. DisposeBaseTypes
 * releases the held DTString and skips it when it is null.
 */
using System;
using System.Runtime.InteropServices;
using Torderel.Pws.Lug.Wrap;
using Torderel.Pws.Lug.Wrap.OM;

namespace Torderel.Pws.Lug.Wrap.DT
{
	// Typedef (C++) "Nationalitaetskennzeichen", basis type "STRING"
	public class Nationalitaetskennzeichen : Torderel.Pws.Lug.Wrap.NativeNationalitaetskennzeichen
	{
		private DTString @base;
		protected Nationalitaetskennzeichen()
		{
		}

		public static implicit operator DTString(Nationalitaetskennzeichen inst)
		{
			// The cast to object makes this a reference comparison, so no user-defined equality
			// operator runs; a null wrapper converts to null.
			if (null == (object) inst) { return null; }
			return inst.@base;
		}
		public static implicit operator OMDataType(Nationalitaetskennzeichen inst)
		{
			if (null == (object)inst) { return null; }
			return inst.@base.Base;
		}
		public static implicit operator OMObject(Nationalitaetskennzeichen inst)
		{
			if (null == (object)inst) { return null; }
			return inst.@base.Base.Base;
		}

		public DTString Base {get { return @base; } }

		protected override void DisposeBaseTypes()
		{
			((IDisposable) @base)?.Dispose();
		}

		public Nationalitaetskennzeichen Assign(System.String input)
		{
			@base.Assign(input);
			return this;
		}
		public System.String Value()
		{
			return @base.Value();
		}
		[return: MarshalAs(UnmanagedType.U1)]
		public bool IsDefined()
		{
			// Definedness is asked of the OMDataType layer under the DTString, not of the DTString
			// itself.
			return @base.Base.IsDefined();
		}
		public static implicit operator System.String(Nationalitaetskennzeichen inst)
		{
			if (null == (object)inst) { return null; }
			return inst.@base.Value();
		}
	}
}
