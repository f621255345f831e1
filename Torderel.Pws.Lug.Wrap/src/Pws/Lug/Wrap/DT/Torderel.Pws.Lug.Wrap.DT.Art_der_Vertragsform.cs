/*
 * Gives managed access to a native enumeration through an OMEnumeration stored in @base. Implicit
 * casts go up the chain OMEnumeration, OMDataType, OMObject, and each turns a null wrapper into
 * null. EValues defines codes 1 to 4, and EValueUndefined supplies a code outside that set for
 * assigning an empty value. Unlike the other enumeration wrappers it exposes no description
 * methods; DisposeBaseTypes releases the base on disposal.
 */
namespace Torderel.Pws.Lug.Wrap.DT
{
	using System;
	using G = Torderel.Framework.DataType.GenericDataType.Interface;

	/// <summary>
	/// Gets the wrapper class for &quot;Art_der_Vertragsform&quot; from the OM.
	/// </summary>
	public class Art_der_Vertragsform
		: Torderel.Pws.Lug.Wrap.ContractTypeHandle
	{
		#region common stuff
		/// <summary>
		/// Default constructor.
		/// </summary>
		protected Art_der_Vertragsform() { }

		/// <summary>
		/// Holds base instance of &quot;OMEnumeration&quot;.
		/// </summary>
		private Torderel.Pws.Lug.Wrap.OM.OMEnumeration @base;

		/// <summary>
		/// Gets the base instance of &quot;OMEnumeration&quot;.
		/// </summary>
		public Torderel.Pws.Lug.Wrap.OM.OMEnumeration Base
		{
			get { return @base; }
		}

		/// <summary>
		/// Casts to base instance of &quot;OMEnumeration&quot;.
		/// </summary>
		/// <param name="inst">instance to cast</param>
		public static implicit operator Torderel.Pws.Lug.Wrap.OM.OMEnumeration(Art_der_Vertragsform inst)
		{
			// Returns the stored base itself; a null wrapper yields null instead of a
			// NullReferenceException.
			return object.ReferenceEquals(inst, null) == true ? null : inst.@base;
		}

		/// <summary>
		/// Cast to indirect/indirect supertype &quot;OMDataType&quot;.
		/// </summary>
		/// <param name="inst">instance to cast</param>
		public static implicit operator Torderel.Pws.Lug.Wrap.OM.OMDataType(Art_der_Vertragsform inst)
		{
			return object.ReferenceEquals(inst, null) == true ? null : inst.@base.Base;
		}

		/// <summary>
		/// Cast to indirect/indirect supertype &quot;OMObject&quot;.
		/// </summary>
		/// <param name="inst">instance to cast</param>
		public static implicit operator Torderel.Pws.Lug.Wrap.OM.OMObject(Art_der_Vertragsform inst)
		{
			// Each extra Base hop climbs one level, so OMObject, two levels above OMEnumeration,
			// needs two hops.
			return object.ReferenceEquals(inst, null) == true ? null : inst.@base.Base.Base;
		}

		/// <summary>
		/// Dispose base instances.
		/// </summary>
		protected override void DisposeBaseTypes()
		{
			IDisposable disposable;
			// The base is released through IDisposable, and only when it is non-null.
			disposable = @base;
			if (disposable != null) disposable.Dispose();
		}

		/// <summary>
		/// Used when assigning empty values.
		/// </summary>
		public static EValues EValueUndefined
		{
			get
			{
				// 0x7FFF lies far above the highest named member, 4, so the result never equals a
				// defined code.
				return (EValues)0x7FFF;
			}
		}

		/// <summary>
		/// Values of &quot;Art_der_Vertragsform&quot;.
		/// </summary>
		public enum EValues : int
		{
			/// <summary>
			/// Value 1
			/// </summary>
			Value1 = 1,
			/// <summary>
			/// Value 2
			/// </summary>
			Value2 = 2,
			/// <summary>
			/// Value 3
			/// </summary>
			Value3 = 3,
			/// <summary>
			/// Value 4
			/// </summary>
			Value4 = 4
		}

		#endregion common stuff

		#region Attribute specific code

		#endregion Attribute specific code
	}
}
