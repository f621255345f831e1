/*
 * Keeps its text in the DTString held in @base. Writing goes through Assign and reading goes
 * through Value or the implicit string conversion. The remaining conversions walk down the
 * DTString's Base chain to OMDataType and OMObject, and DisposeBaseTypes releases the held object.
 */
using System;
using Torderel.Pws.Lug.Wrap;
using Torderel.Pws.Lug.Wrap.OM;

namespace Torderel.Pws.Lug.Wrap.DT
{
	// Defined type Text_lang
	public class Text_lang : Torderel.Pws.Lug.Wrap.TextLangNativeWrapper
	{
		private DTString @base;
		protected Text_lang()
		{
		}

		public static implicit operator DTString(Text_lang inst)
		{
			if (null == (object) inst) { return null; }
			return inst.@base;
		}
		public static implicit operator OMDataType(Text_lang inst)
		{
			if (null == (object)inst) { return null; }
			return inst.@base.Base;
		}
		public static implicit operator OMObject(Text_lang inst)
		{
			if (null == (object)inst) { return null; }
			return inst.@base.Base.Base;
		}

		public DTString Base {get { return @base; } }

		protected override void DisposeBaseTypes()
		{
			((IDisposable) @base)?.Dispose();
		}

		/// <summary>
		/// Hands the string to the DTString and returns this, so calls can be chained.
		/// </summary>
		public Text_lang Assign(System.String input)
		{
			@base.Assign(input);
			return this;
		}
		public System.String Value()
		{
			return @base.Value();
		}
		public static implicit operator System.String(Text_lang inst)
		{
			if (null == (object)inst) { return null; }
			return inst.@base.Value();
		}
	}
}
