/*
 * Wraps a 16-bit numeric field held as a DTShort in @base. Assign and Value forward to it. The
 * implicit conversions climb its Base chain to DTShort, OMDataType or OMObject, or read the plain
 * Int16. DisposeBaseTypes releases the held DTShort.
 */
using System;
using Torderel.Pws.Lug.Wrap;
using Torderel.Pws.Lug.Wrap.OM;

namespace Torderel.Pws.Lug.Wrap.DT
{
	// Defined type Monatstag
	public class Monatstag : Torderel.Pws.Lug.Wrap.MonatstagNativeWrapper
	{
		private DTShort @base;
		protected Monatstag()
		{
		}

		public static implicit operator DTShort(Monatstag inst)
		{
			// A reference comparison through object keeps user-defined == operators out of the
			// null test, so a null wrapper yields null.
			if (null == (object) inst) { return null; }
			return inst.@base;
		}
		public static implicit operator OMDataType(Monatstag inst)
		{
			if (null == (object)inst) { return null; }
			return inst.@base.Base;
		}
		public static implicit operator OMObject(Monatstag inst)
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
		/// Returns this, so an assignment can be chained with further calls on the same wrapper.
		/// </summary>
		public Monatstag Assign(System.Int16 input)
		{
			@base.Assign(input);
			return this;
		}
		public System.Int16 Value()
		{
			return @base.Value();
		}
		public static implicit operator System.Int16(Monatstag inst)
		{
			return inst.@base.Value();
		}
	}
}
