/*
 * Holds a 16-bit number as the DTShort in @base. Assign, Value and the implicit Int16 conversion
 * pass straight through to it. The DTShort, OMDataType and OMObject conversions return successive
 * Base layers, and DisposeBaseTypes disposes the DTShort when it is present.
 */
using System;
using Torderel.Pws.Lug.Wrap;
using Torderel.Pws.Lug.Wrap.OM;

namespace Torderel.Pws.Lug.Wrap.DT
{
	// Defined type Nummer_2
	public class ShortNumber2 : Torderel.Pws.Lug.Wrap.ShortNumber2NativeWrapper
	{
		private DTShort @base;
		protected ShortNumber2()
		{
		}

		public static implicit operator DTShort(ShortNumber2 inst)
		{
			// Comparing as object avoids any overloaded equality, so null input maps to a null
			// result instead of touching @base.
			if (null == (object) inst) { return null; }
			return inst.@base;
		}
		public static implicit operator OMDataType(ShortNumber2 inst)
		{
			if (null == (object)inst) { return null; }
			return inst.@base.Base;
		}
		public static implicit operator OMObject(ShortNumber2 inst)
		{
			if (null == (object)inst) { return null; }
			return inst.@base.Base.Base;
		}

		public DTShort Base {get { return @base; } }

		protected override void DisposeBaseTypes()
		{
			((IDisposable) @base)?.Dispose();
		}

		/// <summary>
		/// The value goes to the DTShort unchanged, and this is returned for chaining.
		/// </summary>
		public ShortNumber2 Assign(System.Int16 input)
		{
			@base.Assign(input);
			return this;
		}
		public System.Int16 Value()
		{
			return @base.Value();
		}
		public static implicit operator System.Int16(ShortNumber2 inst)
		{
			return inst.@base.Value();
		}
	}
}
