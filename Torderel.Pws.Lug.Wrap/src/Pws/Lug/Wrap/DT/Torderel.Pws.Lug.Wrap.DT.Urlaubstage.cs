/*
 * Puts a managed face on a native decimal held as a DTDecimal in @base. Values go in as doubles
 * through Assign, which returns this wrapper so further calls can follow. They come out through
 * Value() or the implicit double conversion, both of which ask the base. Implicit casts to
 * DTDecimal, OMDataType and OMObject expose the base chain, and DisposeBaseTypes releases the
 * base.
 */
namespace Torderel.Pws.Lug.Wrap.DT
{
	using System;
	using G = Torderel.Framework.DataType.GenericDataType.Interface;

	/// <summary>
	/// Gets the wrapper class for &quot;Urlaubstage&quot; from the OM.
	/// </summary>
	public class Urlaubstage
		: Torderel.Pws.Lug.Wrap.VacationDaysHandle
	{
		#region common stuff
		/// <summary>
		/// Default constructor.
		/// </summary>
		protected Urlaubstage() { }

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
		public static implicit operator Torderel.Pws.Lug.Wrap.OM.DTDecimal(Urlaubstage inst)
		{
			// The null test covers the wrapper, so a null Urlaubstage converts to a null
			// DTDecimal.
			return object.ReferenceEquals(inst, null) == true ? null : inst.@base;
		}

		/// <summary>
		/// Cast to indirect/indirect supertype &quot;OMDataType&quot;.
		/// </summary>
		/// <param name="inst">instance to cast</param>
		public static implicit operator Torderel.Pws.Lug.Wrap.OM.OMDataType(Urlaubstage inst)
		{
			return object.ReferenceEquals(inst, null) == true ? null : inst.@base.Base;
		}

		/// <summary>
		/// Cast to indirect/indirect supertype &quot;OMObject&quot;.
		/// </summary>
		/// <param name="inst">instance to cast</param>
		public static implicit operator Torderel.Pws.Lug.Wrap.OM.OMObject(Urlaubstage inst)
		{
			// OMObject sits two Base levels above the DTDecimal.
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
		public Urlaubstage Assign(System.Double input)
		{
			// Assigns through the base and returns this, so for example u.Assign(30).Value()
			// writes and reads in one expression.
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
		public static implicit operator System.Double(Urlaubstage inst)
		{
			System.Double result;
			// Goes straight to @base.Value(), so inst must be non-null; a double cannot carry null
			// back to the caller.
			result = inst.@base.Value();
			return result;
		}
		#endregion Attribute specific code
	}
}
