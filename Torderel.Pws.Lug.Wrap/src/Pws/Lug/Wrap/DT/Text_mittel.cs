/*
 * Wraps a text value kept in the DTString held in @base. Assign stores a string there. Value and
 * the implicit string conversion read it back. The DTString, OMDataType and OMObject conversions
 * return successive Base layers, and DisposeBaseTypes releases the DTString.
 */
using System;
using Torderel.Pws.Lug.Wrap;
using Torderel.Pws.Lug.Wrap.OM;

namespace Torderel.Pws.Lug.Wrap.DT
{
	// Defined type Text_mittel
	public class Text_mittel : Torderel.Pws.Lug.Wrap.TextMittelNativeWrapper
	{
		private DTString @base;
		protected Text_mittel()
		{
		}

		public static implicit operator DTString(Text_mittel inst)
		{
			// Casting to object gives a pure reference check, so a null wrapper returns null
			// without reading @base.
			if (null == (object) inst) { return null; }
			return inst.@base;
		}
		public static implicit operator OMDataType(Text_mittel inst)
		{
			if (null == (object)inst) { return null; }
			return inst.@base.Base;
		}
		public static implicit operator OMObject(Text_mittel inst)
		{
			if (null == (object)inst) { return null; }
			return inst.@base.Base.Base;
		}

		public DTString Base {get { return @base; } }

		protected override void DisposeBaseTypes()
		{
			((IDisposable) @base)?.Dispose();
		}

		public Text_mittel Assign(System.String input)
		{
			@base.Assign(input);
			return this;
		}
		public System.String Value()
		{
			return @base.Value();
		}
		public static implicit operator System.String(Text_mittel inst)
		{
			if (null == (object)inst) { return null; }
			return inst.@base.Value();
		}
	}
}
