/*
 * Holds its Int16 value in a DTShort stored in @base. Writing goes through Assign and reading goes
 * through Value or the implicit Int16 conversion. The other conversions step down that object's
 * Base chain, and DisposeBaseTypes hands the DTShort to IDisposable.
 */
using System;
using Torderel.Pws.Lug.Wrap;
using Torderel.Pws.Lug.Wrap.OM;

namespace Torderel.Pws.Lug.Wrap.DT
{
	// Defined type Jahre
	public class Jahre : Torderel.Pws.Lug.Wrap.JahreNativeWrapper
	{
		private DTShort @base;
		protected Jahre()
		{
		}

		public static implicit operator DTShort(Jahre inst)
		{
			if (null == (object) inst) { return null; }
			return inst.@base;
		}
		public static implicit operator OMDataType(Jahre inst)
		{
			if (null == (object)inst) { return null; }
			return inst.@base.Base;
		}
		public static implicit operator OMObject(Jahre inst)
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
		/// Forwards to the DTShort and returns this, so calls can be chained.
		/// </summary>
		public Jahre Assign(System.Int16 input)
		{
			@base.Assign(input);
			return this;
		}
		public System.Int16 Value()
		{
			return @base.Value();
		}
		public static implicit operator System.Int16(Jahre inst)
		{
			return inst.@base.Value();
		}
	}
}
