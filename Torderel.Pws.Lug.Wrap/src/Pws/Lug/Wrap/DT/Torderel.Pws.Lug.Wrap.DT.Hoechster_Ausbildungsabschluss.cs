/*
 * Wraps one enumeration value of the native object model on top of an OMEnumeration held in @base.
 * Implicit casts return that base and, by following each level's Base property, its ancestors
 * OMDataType and OMObject, so the wrapper can be passed wherever any of them is expected. EValues
 * lists the defined codes, and EValueUndefined gives a code outside them for empty assignments.
 * Description reads and disposal are both handed to the base.
 */
namespace Torderel.Pws.Lug.Wrap.DT
{
	using System;
	using G = Torderel.Framework.DataType.GenericDataType.Interface;

	/// <summary>
	/// Gets the wrapper class for &quot;Hoechster_Ausbildungsabschluss&quot; from the OM.
	/// </summary>
	public class Hoechster_Ausbildungsabschluss
		: Torderel.Pws.Lug.Wrap.HoechsterAusbildungsabschlussHandle
	{
		#region common stuff
		/// <summary>
		/// Default constructor.
		/// </summary>
		protected Hoechster_Ausbildungsabschluss() { }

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
		public static implicit operator Torderel.Pws.Lug.Wrap.OM.OMEnumeration(Hoechster_Ausbildungsabschluss inst)
		{
			// A null wrapper converts to null rather than throwing, so null survives the implicit
			// cast.
			return object.ReferenceEquals(inst, null) == true ? null : inst.@base;
		}

		/// <summary>
		/// Cast to indirect/indirect supertype &quot;OMDataType&quot;.
		/// </summary>
		/// <param name="inst">instance to cast</param>
		public static implicit operator Torderel.Pws.Lug.Wrap.OM.OMDataType(Hoechster_Ausbildungsabschluss inst)
		{
			return object.ReferenceEquals(inst, null) == true ? null : inst.@base.Base;
		}

		/// <summary>
		/// Cast to indirect/indirect supertype &quot;OMObject&quot;.
		/// </summary>
		/// <param name="inst">instance to cast</param>
		public static implicit operator Torderel.Pws.Lug.Wrap.OM.OMObject(Hoechster_Ausbildungsabschluss inst)
		{
			// Two hops up the chain: @base.Base is the OMDataType, and its Base is the OMObject.
			return object.ReferenceEquals(inst, null) == true ? null : inst.@base.Base.Base;
		}

		/// <summary>
		/// Dispose base instances.
		/// </summary>
		protected override void DisposeBaseTypes()
		{
			IDisposable disposable;
			// Going through IDisposable lets the same release code serve any base type; the null
			// check makes the call a no-op while no base is set.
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
				// C# allows any int to be cast to an enum, so 0x7FFF yields an EValues value equal
				// to none of the named members 1 to 6 and 9.
				return (EValues)0x7FFF;
			}
		}

		/// <summary>
		/// Values of &quot;Hoechster_Ausbildungsabschluss&quot;.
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
			/// Value 5
			/// </summary>
			Value5 = 5,
			/// <summary>
			/// Value 6
			/// </summary>
			Value6 = 6,
			/// <summary>
			/// Value 9
			/// </summary>
			Value9 = 9,
			Ohne_Berufsausbildung = Value1,
			Anerkannte_Berufsausbildung = Value2,
			Meister__Techniker_oder_gleichwertige_Fachschulabschl_sse = Value3,
			Bachelor = Value4,
			Diplom__Magister__Master__Staatsexamen = Value5,
			Promotion = Value6,
			Unbekannt = Value9
		}

		#endregion common stuff

		#region Attribute specific code

		/// <summary>
		/// Get the short description for &quot;Hoechster_Ausbildungsabschluss&quot;
		/// </summary>
		public string GetShortDescription()
		{
			// Both descriptions come straight from the OMEnumeration base.
			return @base.GetShortDescription();
		}

		/// <summary>
		/// Get the long description for &quot;Hoechster_Ausbildungsabschluss&quot;
		/// </summary>
		public string GetLongDescription()
		{
			return @base.GetLongDescription();
		}

		#endregion Attribute specific code
	}
}
