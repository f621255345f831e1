/*
 * Models a switch field stored as a signed byte in the DTChar held in @base. A signed byte is
 * written through the DTChar. A boolean is written through a native call on the wrapped instance,
 * and BoolValue reads the byte back as true or false. The conversions expose the DTChar's Base
 * chain, and DisposeBaseTypes releases it.
 */
using System;
using System.Runtime.InteropServices;
using Torderel.Pws.Lug.Wrap;
using Torderel.Pws.Lug.Wrap.OM;

namespace Torderel.Pws.Lug.Wrap.DT
{
	// Defined type Schalter
	public class Schalter : Torderel.Pws.Lug.Wrap.SchalterNativeWrapper
	{
		private DTChar @base;
		protected Schalter()
		{
		}

		public static implicit operator DTChar(Schalter inst)
		{
			if (null == (object) inst) { return null; }
			return inst.@base;
		}
		public static implicit operator OMDataType(Schalter inst)
		{
			if (null == (object)inst) { return null; }
			return inst.@base.Base;
		}
		public static implicit operator OMObject(Schalter inst)
		{
			if (null == (object)inst) { return null; }
			return inst.@base.Base.Base;
		}

		public DTChar Base {get { return @base; } }

		protected override void DisposeBaseTypes()
		{
			((IDisposable) @base)?.Dispose();
		}

		public Schalter Assign(System.SByte input)
		{
			@base.Assign(input);
			return this;
		}
		public Schalter Assign([MarshalAs(UnmanagedType.U1)] System.Boolean input)
		{
			// Unlike the SByte overload, this passes the wrapper's own native instance and the
			// flag to Module1.SetSchalter and does not go through @base.
			unsafe { Module1.SetSchalter(this.GetTypedWrappedNativeInstance(), input); }
			return this;
		}
		public System.SByte Value()
		{
			return @base.Value();
		}
		public static implicit operator System.SByte(Schalter inst)
		{
			return inst.@base.Value();
		}
		[return: MarshalAs(UnmanagedType.U1)]
		public bool BoolValue()
		{
			// Any nonzero byte counts as true: 1 and -1 both give true, and only 0 gives false.
			return @base.Value() != 0;
		}
	}
}
