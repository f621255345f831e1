/*
 * Wraps a native historical collection element on a Historische_Felder base held in @base.
 * Implicit casts climb the base chain one Base property at a time: Historische_Felder,
 * OMHistCollectionElement, OMAggregate, OMOwner, OMAddressable and finally OMObject. Each cast
 * returns null for a null wrapper. The class adds no data of its own, so all it does is these
 * conversions plus releasing the base in DisposeBaseTypes.
 */
namespace Torderel.Pws.Lug.Wrap.DT
{
	using System;
	using G = Torderel.Framework.DataType.GenericDataType.Interface;

	/// <summary>
	/// Gets the wrapper class for &quot;Hist_Taetigkeitsmerkmal_2010&quot; from the AF-Collection.
	/// </summary>
	public class Hist_Taetigkeitsmerkmal_2010
		: Torderel.Pws.Lug.Wrap.HistActivityTraitHandle
	{
		#region common stuff
		/// <summary>
		/// Default constructor.
		/// </summary>
		protected Hist_Taetigkeitsmerkmal_2010() { }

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
		public static implicit operator Historische_Felder(Hist_Taetigkeitsmerkmal_2010 inst)
		{
			// The direct base is returned as is; every other cast below starts from it.
			return object.ReferenceEquals(inst, null) == true ? null : inst.@base;
		}

		/// <summary>
		/// Cast to indirect/indirect supertype &quot;OMHistCollectionElement&quot;.
		/// </summary>
		/// <param name="inst">instance to cast</param>
		public static implicit operator Torderel.Pws.Lug.Wrap.OM.OMHistCollectionElement(Hist_Taetigkeitsmerkmal_2010 inst)
		{
			return object.ReferenceEquals(inst, null) == true ? null : inst.@base.Base;
		}

		/// <summary>
		/// Cast to indirect/indirect supertype &quot;OMAggregate&quot;.
		/// </summary>
		/// <param name="inst">instance to cast</param>
		public static implicit operator Torderel.Pws.Lug.Wrap.OM.OMAggregate(Hist_Taetigkeitsmerkmal_2010 inst)
		{
			// Two hops: Historische_Felder.Base is the OMHistCollectionElement, whose Base is the
			// OMAggregate.
			return object.ReferenceEquals(inst, null) == true ? null : inst.@base.Base.Base;
		}

		/// <summary>
		/// Cast to indirect/indirect supertype &quot;OMOwner&quot;.
		/// </summary>
		/// <param name="inst">instance to cast</param>
		public static implicit operator Torderel.Pws.Lug.Wrap.OM.OMOwner(Hist_Taetigkeitsmerkmal_2010 inst)
		{
			return object.ReferenceEquals(inst, null) == true ? null : inst.@base.Base.Base.Base;
		}

		/// <summary>
		/// Cast to indirect/indirect supertype &quot;OMAddressable&quot;.
		/// </summary>
		/// <param name="inst">instance to cast</param>
		public static implicit operator Torderel.Pws.Lug.Wrap.OM.OMAddressable(Hist_Taetigkeitsmerkmal_2010 inst)
		{
			return object.ReferenceEquals(inst, null) == true ? null : inst.@base.Base.Base.Base.Base;
		}

		/// <summary>
		/// Cast to indirect/indirect supertype &quot;OMObject&quot;.
		/// </summary>
		/// <param name="inst">instance to cast</param>
		public static implicit operator Torderel.Pws.Lug.Wrap.OM.OMObject(Hist_Taetigkeitsmerkmal_2010 inst)
		{
			// Five Base hops from @base reach OMObject; the count grows by one per level, so a new
			// level inserted in the chain shifts every deeper cast.
			return object.ReferenceEquals(inst, null) == true ? null : inst.@base.Base.Base.Base.Base.Base;
		}

		/// <summary>
		/// Dispose base instances.
		/// </summary>
		protected override void DisposeBaseTypes()
		{
			IDisposable disposable;
			// Disposing via IDisposable with a null check releases the base only when one is
			// present.
			disposable = @base;
			if (disposable != null) disposable.Dispose();
		}
		#endregion common stuff

		#region Attribute specific code
		#endregion Attribute specific code
	}
}
