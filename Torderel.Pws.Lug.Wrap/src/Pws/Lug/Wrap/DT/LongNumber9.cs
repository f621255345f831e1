/*
 * Wraps a 32-bit number held as a DTLong in @base. Assign, Value and the implicit Int32 conversion
 * forward to it. Text output comes from the OMDataType layer under it, both through ConvToStr with
 * a caller-supplied format and through ToString. DisposeBaseTypes releases the DTLong.
 */
using System;
using Torderel.Pws.Lug.Wrap;
using Torderel.Pws.Lug.Wrap.OM;

namespace Torderel.Pws.Lug.Wrap.DT
{
	// Defined type Nummer_9
	public class LongNumber9 : Torderel.Pws.Lug.Wrap.LongNumber9NativeWrapper
	{
		private DTLong @base;
		protected LongNumber9()
		{
		}

		public static implicit operator DTLong(LongNumber9 inst)
		{
			if (null == (object) inst) { return null; }
			return inst.@base;
		}
		public static implicit operator OMDataType(LongNumber9 inst)
		{
			if (null == (object)inst) { return null; }
			return inst.@base.Base;
		}
		public static implicit operator OMObject(LongNumber9 inst)
		{
			if (null == (object)inst) { return null; }
			return inst.@base.Base.Base;
		}

		public DTLong Base {get { return @base; } }

		protected override void DisposeBaseTypes()
		{
			((IDisposable) @base)?.Dispose();
		}

		public LongNumber9 Assign(System.Int32 input)
		{
			@base.Assign(input);
			return this;
		}
		public System.Int32 Value()
		{
			return @base.Value();
		}
		public string ConvToStr(System.String format)
		{
			// Formatting is done by the OMDataType layer, @base.Base, rather than by the DTLong.
			return @base.Base.ConvToStr(format);
		}
		public static implicit operator System.Int32(LongNumber9 inst)
		{
			return inst.@base.Value();
		}
		/// <summary>
		/// Uses the same conversion as ConvToStr but passes a null format, so the text depends on
		/// how that layer treats null.
		/// </summary>
		public override System.String ToString() => @base.Base.ConvToStr(null);
	}
}
