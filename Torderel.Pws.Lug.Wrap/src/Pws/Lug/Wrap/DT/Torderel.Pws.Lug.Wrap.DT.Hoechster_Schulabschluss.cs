/*
 * Presents a native enumeration value as a managed object built on an OMEnumeration kept in @base.
 * Three implicit casts return the base, its Base (OMDataType) and that one's Base (OMObject), and
 * each maps a null wrapper to null. EValues holds the codes 1 to 4 and 9, while EValueUndefined
 * marks an empty value. Short and long descriptions are fetched from the base, which
 * DisposeBaseTypes releases.
 */
namespace Torderel.Pws.Lug.Wrap.DT
{
	using System;
	using G = Torderel.Framework.DataType.GenericDataType.Interface;

	/// <summary>
	/// Gets the wrapper class for &quot;Hoechster_Schulabschluss&quot; from the OM.
	/// </summary>
	public class Hoechster_Schulabschluss
		: Torderel.Pws.Lug.Wrap.HighestSchoolLeavingHandle
	{
		#region common stuff
		/// <summary>
		/// Default constructor.
		/// </summary>
		protected Hoechster_Schulabschluss() { }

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
		public static implicit operator Torderel.Pws.Lug.Wrap.OM.OMEnumeration(Hoechster_Schulabschluss inst)
		{
			return object.ReferenceEquals(inst, null) == true ? null : inst.@base;
		}

		/// <summary>
		/// Cast to indirect/indirect supertype &quot;OMDataType&quot;.
		/// </summary>
		/// <param name="inst">instance to cast</param>
		public static implicit operator Torderel.Pws.Lug.Wrap.OM.OMDataType(Hoechster_Schulabschluss inst)
		{
			// One Base hop from the stored enumeration reaches the OMDataType.
			return object.ReferenceEquals(inst, null) == true ? null : inst.@base.Base;
		}

		/// <summary>
		/// Cast to indirect/indirect supertype &quot;OMObject&quot;.
		/// </summary>
		/// <param name="inst">instance to cast</param>
		public static implicit operator Torderel.Pws.Lug.Wrap.OM.OMObject(Hoechster_Schulabschluss inst)
		{
			return object.ReferenceEquals(inst, null) == true ? null : inst.@base.Base.Base;
		}

		/// <summary>
		/// Dispose base instances.
		/// </summary>
		protected override void DisposeBaseTypes()
		{
			IDisposable disposable;
			// Disposing through the IDisposable interface needs no knowledge of the concrete base
			// type, and a missing base is skipped.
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
				// The cast produces a value that none of the named members (1 to 4 and 9) equals,
				// so an empty assignment can be told apart from every real code.
				return (EValues)0x7FFF;
			}
		}

		/// <summary>
		/// Values of &quot;Hoechster_Schulabschluss&quot;.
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
			Value4 = 4,
			/// <summary>
			/// Value 9
			/// </summary>
			Value9 = 9,
			Keinen_Hauptschulabschluss = Value1,
			Hauptschulabschluss = Value2,
			Realschulabschluss_oder_Mittlere_Reife = Value3,
			Fachhochschulreife_Abitur = Value4,
			Sonstiger_Hochschulzugang = 5
		}

		#endregion common stuff

		#region Attribute specific code

		/// <summary>
		/// Get the short description for &quot;Hoechster_Schulabschluss&quot;
		/// </summary>
		public string GetShortDescription()
		{
			// Delegates unchanged to the OMEnumeration base; the long form below does the same.
			return @base.GetShortDescription();
		}

		/// <summary>
		/// Get the long description for &quot;Hoechster_Schulabschluss&quot;
		/// </summary>
		public string GetLongDescription()
		{
			return @base.GetLongDescription();
		}

		#endregion Attribute specific code
	}
}
