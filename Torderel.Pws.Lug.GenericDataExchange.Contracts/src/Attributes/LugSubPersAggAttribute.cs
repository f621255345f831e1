/*
 * Repeatable class attribute describing one sub-collection: a filter string, the field id of the
 * collection, and an optional reference-date field and index. Attribute arguments cannot be
 * nullable, so the four-argument constructor maps negative values to null, which lets -1 mean not
 * given. The two-argument form leaves both optional values null.
 */
using System;

using JetBrains.Annotations;

namespace Torderel.Pws.Lug.GenericDataExchange.Contracts.Attributes
{
	/// <summary>
	/// Use this to restrict input of CCDEOFL to the business object members and the OffnerID contained in the specified filter.
	/// This attribute may be applied several times.
	/// </summary>
	[CLSCompliant(false)]
	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	[PublicAPI]
	public sealed class LugSubPersAggAttribute : Attribute
	{
		/// <param name="filter">
		/// Local compare filter (Use this to specify compare property for primary business object and sub object members and attributes).
		/// See ICollectionDefinition and IFilter to specify a filter
		/// </param>
		/// <param name="fieldId">Id of field to represent the collection</param>
		/// <param name="referenceDateFieldId">Sort order of sub collection (ReferenceDate field).
		/// Property attributes are delivered by GlobalConst XML files.
		/// Fullname - note that MNamespace is missing.
		/// If property is missing in path, the filter is not applied and all objects are copied. <b>(will be applied to first instance of matching type in object tree!).</b></param>
		/// <param name="histPersAggIndex">Navigate to specified index of sub business object collection/enumeration. </param>
		/// <remarks>
		/// Properties attribute names are delivered by GlobalConst XML files.
		/// </remarks>
		public LugSubPersAggAttribute(string filter, int fieldId, int referenceDateFieldId, int histPersAggIndex)
		{
			this.Filter = filter;
			this.FieldId = fieldId;
			// Zero counts as given, so 0 stays 0, while -1 or -5 become null.
			this.ReferenceDateFieldId = referenceDateFieldId >= 0 ? referenceDateFieldId : default(int?);
			this.HistPersAggIndex = histPersAggIndex >= 0 ? histPersAggIndex : default(int?);
		}

		/// <param name="fieldId">Id of field to represent the collection.</param>
		/// <param name="filter"><see cref="LugSubPersAggAttribute(string, int, int, int)"/></param>
		public LugSubPersAggAttribute(int fieldId, string filter)
		{
			// The argument order is fieldId then filter, the reverse of the four-argument
			// constructor.
			this.Filter = filter;
			this.FieldId = fieldId;
			this.ReferenceDateFieldId = default(int?);
			this.HistPersAggIndex = default(int?);
		}

		/// <summary>
		/// Stored unchecked, so null or empty filters are kept as they are.
		/// </summary>
		public string Filter
		{
			get;
		}

		public int FieldId
		{
			get;
		}

		public int? ReferenceDateFieldId
		{
			get;
		}

		public int? HistPersAggIndex
		{
			get;
		}
	}
}
