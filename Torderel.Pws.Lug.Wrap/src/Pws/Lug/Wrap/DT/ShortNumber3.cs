/*
 * Wraps a short number held in a DTShort in @base. It accepts either an Int16 or a string through
 * two Assign overloads, and reads back as Int16. It can report whether a value is defined. The
 * conversions walk down the DTShort's Base layers, and DisposeBaseTypes releases the DTShort.
 */
using System;
using System.Runtime.InteropServices;
using Torderel.Pws.Lug.Wrap;
using Torderel.Pws.Lug.Wrap.OM;

namespace Torderel.Pws.Lug.Wrap.DT
{
	// Defined type Nummer_3
	public class ShortNumber3 : Torderel.Pws.Lug.Wrap.ShortNumber3NativeWrapper
	{
		private DTShort @base;
		protected ShortNumber3()
		{
		}

		public static implicit operator DTShort(ShortNumber3 inst)
		{
			if (null == (object) inst) { return null; }
			return inst.@base;
		}
		public static implicit operator OMDataType(ShortNumber3 inst)
		{
			if (null == (object)inst) { return null; }
			return inst.@base.Base;
		}
		public static implicit operator OMObject(ShortNumber3 inst)
		{
			if (null == (object)inst) { return null; }
			return inst.@base.Base.Base;
		}

		public DTShort Base {get { return @base; } }

		protected override void DisposeBaseTypes()
		{
			((IDisposable) @base)?.Dispose();
		}

		public ShortNumber3 Assign(System.Int16 input)
		{
			@base.Assign(input);
			return this;
		}
		/// <summary>
		/// The string is passed unchanged to the DTShort's own string Assign, so any parsing
		/// happens there; this is returned for chaining.
		/// </summary>
		public ShortNumber3 Assign(System.String input)
		{
			@base.Assign(input);
			return this;
		}
		public System.Int16 Value()
		{
			return @base.Value();
		}
		[return: MarshalAs(UnmanagedType.U1)]
		public bool IsDefined()
		{
			// The defined state is read from the OMDataType layer, one Base below the DTShort.
			return @base.Base.IsDefined();
		}
		public static implicit operator System.Int16(ShortNumber3 inst)
		{
			return inst.@base.Value();
		}
	}
}
