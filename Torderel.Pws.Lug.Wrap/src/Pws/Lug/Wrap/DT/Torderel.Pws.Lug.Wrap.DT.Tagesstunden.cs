/*
 * Wraps a native decimal value on a DTDecimal held in @base and exposes it as a double. Assign
 * writes a double into the base and returns this wrapper, so calls can be chained, while Value and
 * the implicit double conversion both read the number back from the base. Further implicit casts
 * return the DTDecimal and its ancestors OMDataType and OMObject, and DisposeBaseTypes releases
 * the base.
 */
namespace Torderel.Pws.Lug.Wrap.DT
{
	using System;
	using G = Torderel.Framework.DataType.GenericDataType.Interface;

	/// <summary>
	/// Gets the wrapper class for &quot;Tagesstunden&quot; from the OM.
	/// </summary>
	public class Tagesstunden
		: Torderel.Pws.Lug.Wrap.DailyHoursHandle
	{
		#region common stuff
		/// <summary>
		/// Default constructor.
		/// </summary>
		protected Tagesstunden() { }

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
		public static implicit operator Torderel.Pws.Lug.Wrap.OM.DTDecimal(Tagesstunden inst)
		{
			// Null wrapper in, null out; otherwise the stored DTDecimal.
			return object.ReferenceEquals(inst, null) == true ? null : inst.@base;
		}

		/// <summary>
		/// Cast to indirect/indirect supertype &quot;OMDataType&quot;.
		/// </summary>
		/// <param name="inst">instance to cast</param>
		public static implicit operator Torderel.Pws.Lug.Wrap.OM.OMDataType(Tagesstunden inst)
		{
			return object.ReferenceEquals(inst, null) == true ? null : inst.@base.Base;
		}

		/// <summary>
		/// Cast to indirect/indirect supertype &quot;OMObject&quot;.
		/// </summary>
		/// <param name="inst">instance to cast</param>
		public static implicit operator Torderel.Pws.Lug.Wrap.OM.OMObject(Tagesstunden inst)
		{
			// Two Base hops lead from DTDecimal through OMDataType to OMObject.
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
		public Tagesstunden Assign(System.Double input)
		{
			// Returning this allows chaining, for example x.Assign(7.5).Value(), which reads back
			// through the same base.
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
		public static implicit operator System.Double(Tagesstunden inst)
		{
			System.Double result;
			// Reads through the base exactly as Value() does; inst must be non-null because a
			// double has no null to return.
			result = inst.@base.Value();
			return result;
		}
		#endregion Attribute specific code
	}
}
