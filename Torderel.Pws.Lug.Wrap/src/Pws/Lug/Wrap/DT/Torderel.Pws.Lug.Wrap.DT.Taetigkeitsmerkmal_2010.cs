/*
 * Wraps a native aggregate on an OMAggregate held in @base and exposes it and its ancestors
 * through implicit casts. @base is the OMAggregate, one Base hop gives OMOwner, two give
 * OMAddressable and three give OMObject. Each cast turns a null wrapper into null.
 * DisposeBaseTypes disposes the base when the handle is torn down, and the class adds no members
 * of its own.
 */
namespace Torderel.Pws.Lug.Wrap.DT
{
	using System;
	using G = Torderel.Framework.DataType.GenericDataType.Interface;

	/// <summary>
	/// Gets the wrapper class for &quot;Taetigkeitsmerkmal_2010&quot; from the AF-Collection.
	/// </summary>
	public class Taetigkeitsmerkmal_2010
		: Torderel.Pws.Lug.Wrap.ActivityTraitHandle
	{
		#region common stuff
		/// <summary>
		/// Default constructor.
		/// </summary>
		protected Taetigkeitsmerkmal_2010() { }

		/// <summary>
		/// Holds base instance of &quot;OMAggregate&quot;.
		/// </summary>
		private Torderel.Pws.Lug.Wrap.OM.OMAggregate @base;

		/// <summary>
		/// Gets the base instance of &quot;OMAggregate&quot;.
		/// </summary>
		public Torderel.Pws.Lug.Wrap.OM.OMAggregate Base
		{
			get { return @base; }
		}

		/// <summary>
		/// Casts to base instance of &quot;OMAggregate&quot;.
		/// </summary>
		/// <param name="inst">instance to cast</param>
		public static implicit operator Torderel.Pws.Lug.Wrap.OM.OMAggregate(Taetigkeitsmerkmal_2010 inst)
		{
			// A null wrapper maps to null, so callers can convert without checking for null first.
			return object.ReferenceEquals(inst, null) == true ? null : inst.@base;
		}

		/// <summary>
		/// Cast to indirect/indirect supertype &quot;OMOwner&quot;.
		/// </summary>
		/// <param name="inst">instance to cast</param>
		public static implicit operator Torderel.Pws.Lug.Wrap.OM.OMOwner(Taetigkeitsmerkmal_2010 inst)
		{
			return object.ReferenceEquals(inst, null) == true ? null : inst.@base.Base;
		}

		/// <summary>
		/// Cast to indirect/indirect supertype &quot;OMAddressable&quot;.
		/// </summary>
		/// <param name="inst">instance to cast</param>
		public static implicit operator Torderel.Pws.Lug.Wrap.OM.OMAddressable(Taetigkeitsmerkmal_2010 inst)
		{
			return object.ReferenceEquals(inst, null) == true ? null : inst.@base.Base.Base;
		}

		/// <summary>
		/// Cast to indirect/indirect supertype &quot;OMObject&quot;.
		/// </summary>
		/// <param name="inst">instance to cast</param>
		public static implicit operator Torderel.Pws.Lug.Wrap.OM.OMObject(Taetigkeitsmerkmal_2010 inst)
		{
			// Three Base hops: OMAggregate to OMOwner to OMAddressable to OMObject.
			return object.ReferenceEquals(inst, null) == true ? null : inst.@base.Base.Base.Base;
		}

		/// <summary>
		/// Dispose base instances.
		/// </summary>
		protected override void DisposeBaseTypes()
		{
			IDisposable disposable;
			// Casting to IDisposable and testing for null lets disposal skip a base that was never
			// set.
			disposable = @base;
			if (disposable != null) disposable.Dispose();
		}
		#endregion common stuff

		#region Attribute specific code
		#endregion Attribute specific code
	}
}
