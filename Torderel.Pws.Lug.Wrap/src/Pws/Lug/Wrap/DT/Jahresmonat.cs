/*
 * Represents a month choice held in an OMEnumeration in @base. Implicit conversions expose that
 * object and its OMDataType and OMObject layers, and DisposeBaseTypes releases it. EValues lists
 * the twelve members, and EValueUndefined supplies a value outside them.
 */
using System;
using Torderel.Pws.Lug.Wrap;
using Torderel.Pws.Lug.Wrap.OM;

namespace Torderel.Pws.Lug.Wrap.DT
{
	// Enumeration type "Jahresmonat" - basis type "ENUM"
	public class Jahresmonat : Torderel.Pws.Lug.Wrap.JahresmonatNativeWrapper
	{
		private OMEnumeration @base;
		protected Jahresmonat()
		{
		}

		public static implicit operator OMEnumeration(Jahresmonat inst)
		{
			if (null == (object) inst) { return null; }
			return inst.@base;
		}
		public static implicit operator OMDataType(Jahresmonat inst)
		{
			if (null == (object)inst) { return null; }
			return inst.@base.Base;
		}
		public static implicit operator OMObject(Jahresmonat inst)
		{
			if (null == (object)inst) { return null; }
			return inst.@base.Base.Base;
		}

		public OMEnumeration Base {get { return @base; } }

		protected override void DisposeBaseTypes()
		{
			((IDisposable) @base)?.Dispose();
		}

		/// <summary>
		/// 32767 lies outside the member range 1 to 12, so this value never equals a named month.
		/// </summary>
		public static EValues EValueUndefined {get { return (EValues) 32767; } }

		public enum EValues
		{
			/// <summary>
			/// Numbering starts at 1 with no zero member, so default(EValues), which is 0, matches
			/// no named value.
			/// </summary>
			January=1, February=2, March=3, April=4, May=5, June=6, July=7, August=8, September=9, October=10, November=11, December=12,
		};
	}
}
