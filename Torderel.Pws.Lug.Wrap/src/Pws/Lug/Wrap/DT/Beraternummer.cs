/*
 * Wraps a 32-bit number held in the DTLong in @base. Values are written with Assign and read with
 * Value or the implicit Int32 conversion. ConvToStr and ToString format through the OMDataType
 * layer below the DTLong. DisposeBaseTypes releases the held DTLong.
 */
using System;
using Torderel.Pws.Lug.Wrap;
using Torderel.Pws.Lug.Wrap.OM;

namespace Torderel.Pws.Lug.Wrap.DT
{
	// Defined type Beraternummer
	public class Beraternummer : Torderel.Pws.Lug.Wrap.BeraternummerNativeWrapper
	{
		private DTLong @base;
		protected Beraternummer()
		{
		}

		public static implicit operator DTLong(Beraternummer inst)
		{
			// The object cast keeps any user-defined == out of the check, so null in gives null
			// out.
			if (null == (object) inst) { return null; }
			return inst.@base;
		}
		public static implicit operator OMDataType(Beraternummer inst)
		{
			if (null == (object)inst) { return null; }
			return inst.@base.Base;
		}
		public static implicit operator OMObject(Beraternummer inst)
		{
			if (null == (object)inst) { return null; }
			return inst.@base.Base.Base;
		}

		public DTLong Base {get { return @base; } }

		protected override void DisposeBaseTypes()
		{
			((IDisposable) @base)?.Dispose();
		}

		public Beraternummer Assign(System.Int32 input)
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
			return @base.Base.ConvToStr(format);
		}
		public static implicit operator System.Int32(Beraternummer inst)
		{
			return inst.@base.Value();
		}
		/// <summary>
		/// Same path as ConvToStr, with a null format handed to the OMDataType layer.
		/// </summary>
		public override System.String ToString() => @base.Base.ConvToStr(null);
	}
}
