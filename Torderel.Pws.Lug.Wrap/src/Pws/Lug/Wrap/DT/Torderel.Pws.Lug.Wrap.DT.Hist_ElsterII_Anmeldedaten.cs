/*
 * Wraps a native historical record on a Historische_Felder base held in @base. A ladder of
 * implicit casts exposes every ancestor, from Historische_Felder through OMHistCollectionElement,
 * OMAggregate, OMOwner and OMAddressable to OMObject, adding one Base hop per level. A null
 * wrapper always converts to null. The class has no members of its own beyond these conversions
 * and the disposal of the base in DisposeBaseTypes.
 */
namespace Torderel.Pws.Lug.Wrap.DT
{
	using System;
	using G = Torderel.Framework.DataType.GenericDataType.Interface;

	/// <summary>
	/// Gets the wrapper class for &quot;Hist_ElsterII_Anmeldedaten&quot; from the AF-Collection.
	/// </summary>
	public class Hist_ElsterII_Anmeldedaten
		: Torderel.Pws.Lug.Wrap.HistElsterIIRegistrationHandle
	{
		#region common stuff
		/// <summary>
		/// Default constructor.
		/// </summary>
		protected Hist_ElsterII_Anmeldedaten() { }

		/// <summary>
		/// Holds base instance of &quot;Historische_Felder&quot;.
		/// </summary>
		private Historische_Felder @base;

		/// <summary>
		/// Gets the base instance of &quot;Historische_Felder&quot;.
		/// </summary>
		public Historische_Felder Base
		{
			get { return @base; }
		}

		/// <summary>
		/// Casts to base instance of &quot;Historische_Felder&quot;.
		/// </summary>
		/// <param name="inst">instance to cast</param>
		public static implicit operator Historische_Felder(Hist_ElsterII_Anmeldedaten inst)
		{
			// Hands back the stored base; all deeper casts start from this object.
			return object.ReferenceEquals(inst, null) == true ? null : inst.@base;
		}

		/// <summary>
		/// Cast to indirect/indirect supertype &quot;OMHistCollectionElement&quot;.
		/// </summary>
		/// <param name="inst">instance to cast</param>
		public static implicit operator Torderel.Pws.Lug.Wrap.OM.OMHistCollectionElement(Hist_ElsterII_Anmeldedaten inst)
		{
			// One hop: the Base of Historische_Felder is the OMHistCollectionElement.
			return object.ReferenceEquals(inst, null) == true ? null : inst.@base.Base;
		}

		/// <summary>
		/// Cast to indirect/indirect supertype &quot;OMAggregate&quot;.
		/// </summary>
		/// <param name="inst">instance to cast</param>
		public static implicit operator Torderel.Pws.Lug.Wrap.OM.OMAggregate(Hist_ElsterII_Anmeldedaten inst)
		{
			return object.ReferenceEquals(inst, null) == true ? null : inst.@base.Base.Base;
		}

		/// <summary>
		/// Cast to indirect/indirect supertype &quot;OMOwner&quot;.
		/// </summary>
		/// <param name="inst">instance to cast</param>
		public static implicit operator Torderel.Pws.Lug.Wrap.OM.OMOwner(Hist_ElsterII_Anmeldedaten inst)
		{
			// Three hops from @base reach OMOwner, one level above OMAggregate.
			return object.ReferenceEquals(inst, null) == true ? null : inst.@base.Base.Base.Base;
		}

		/// <summary>
		/// Cast to indirect/indirect supertype &quot;OMAddressable&quot;.
		/// </summary>
		/// <param name="inst">instance to cast</param>
		public static implicit operator Torderel.Pws.Lug.Wrap.OM.OMAddressable(Hist_ElsterII_Anmeldedaten inst)
		{
			return object.ReferenceEquals(inst, null) == true ? null : inst.@base.Base.Base.Base.Base;
		}

		/// <summary>
		/// Cast to indirect/indirect supertype &quot;OMObject&quot;.
		/// </summary>
		/// <param name="inst">instance to cast</param>
		public static implicit operator Torderel.Pws.Lug.Wrap.OM.OMObject(Hist_ElsterII_Anmeldedaten inst)
		{
			// Five hops reach OMObject, the top of the chain.
			return object.ReferenceEquals(inst, null) == true ? null : inst.@base.Base.Base.Base.Base.Base;
		}

		/// <summary>
		/// Dispose base instances.
		/// </summary>
		protected override void DisposeBaseTypes()
		{
			IDisposable disposable;
			// Cast to IDisposable so the release works for this base type without naming it, and
			// skipped when the field is null.
			disposable = @base;
			if (disposable != null) disposable.Dispose();
		}
		#endregion common stuff

		#region Attribute specific code
		#endregion Attribute specific code
	}
}
