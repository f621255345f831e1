/*
 * Exposes a native decimal through a DTDecimal kept in @base, with a double-based interface on
 * top. Assign forwards a double to the base and hands back the same wrapper for chaining. Value()
 * and the implicit conversion to double both read the number from the base. The remaining casts
 * return the base, its OMDataType and its OMObject, and DisposeBaseTypes disposes the base.
 */
namespace Torderel.Pws.Lug.Wrap.DT
{
	using System;
	using G = Torderel.Framework.DataType.GenericDataType.Interface;

	/// <summary>
	/// Gets the wrapper class for &quot;Wochenstunden&quot; from the OM.
	/// </summary>
	public class Wochenstunden
		: Torderel.Pws.Lug.Wrap.WeeklyHoursHandle
	{
		#region common stuff
		/// <summary>
		/// Default constructor.
		/// </summary>
		protected Wochenstunden() { }

		/// <summary>
		/// Holds base instance of &quot;DTDecimal&quot;.
		/// </summary>
		private Torderel.Pws.Lug.Wrap.OM.DTDecimal @base;

		/// <summary>
		/// Gets the base instance of &quot;DTDecimal&quot;.
		/// </summary>
		public Torderel.Pws.Lug.Wrap.OM.DTDecimal Base
		{
			get { return @base; }
		}

		/// <summary>
		/// Casts to base instance of &quot;DTDecimal&quot;.
		/// </summary>
		/// <param name="inst">instance to cast</param>
		public static implicit operator Torderel.Pws.Lug.Wrap.OM.DTDecimal(Wochenstunden inst)
		{
			// Returns the DTDecimal itself, or null when the wrapper is null.
			return object.ReferenceEquals(inst, null) == true ? null : inst.@base;
		}

		/// <summary>
		/// Cast to indirect/indirect supertype &quot;OMDataType&quot;.
		/// </summary>
		/// <param name="inst">instance to cast</param>
		public static implicit operator Torderel.Pws.Lug.Wrap.OM.OMDataType(Wochenstunden inst)
		{
			return object.ReferenceEquals(inst, null) == true ? null : inst.@base.Base;
		}

		/// <summary>
		/// Cast to indirect/indirect supertype &quot;OMObject&quot;.
		/// </summary>
		/// <param name="inst">instance to cast</param>
		public static implicit operator Torderel.Pws.Lug.Wrap.OM.OMObject(Wochenstunden inst)
		{
			// Follows Base twice: DTDecimal, then OMDataType, then OMObject.
			return object.ReferenceEquals(inst, null) == true ? null : inst.@base.Base.Base;
		}

		/// <summary>
		/// Dispose base instances.
		/// </summary>
		protected override void DisposeBaseTypes()
		{
			IDisposable disposable;
			disposable = @base;
			if (disposable != null) disposable.Dispose();
		}

		#endregion common stuff

#region Attribute specific code

		/// <summary>
		/// Set this instance.
		/// </summary>
		/// <param name="input">double argument</param>
		public Wochenstunden Assign(System.Double input)
		{
			// The write goes only to the base; the wrapper keeps no copy, so Value() afterwards
			// reads what the base holds, for example Assign(38.5) followed by Value().
			@base.Assign(input);
			return this;
		}

		/// <summary>
		/// Get the value as a double.
		/// </summary>
		public System.Double Value()
		{
			return @base.Value();
		}

		/// <summary>
		/// Casts to native type.
		/// </summary>
		/// <param name="inst">instance to convert</param>
		public static implicit operator System.Double(Wochenstunden inst)
		{
			System.Double result;
			// Unlike the casts to reference types, there is no null result here, so inst has to be
			// a non-null wrapper.
			result = inst.@base.Value();
			return result;
		}
		#endregion Attribute specific code
	}
}
