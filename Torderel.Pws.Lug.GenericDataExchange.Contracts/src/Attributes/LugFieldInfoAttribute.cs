/*
 * Attaches field ids for read, write and delete requests to a class or property, plus read-only
 * and mandatory-on-create flags. The shorter constructors chain to the five-argument one and reuse
 * the read id for any id they omit. The one-id form marks the field neither read-only nor
 * mandatory.
 */
using JetBrains.Annotations;
using System;

namespace Torderel.Pws.Lug.GenericDataExchange.Contracts.Attributes
{
	/// <summary>
	/// Specify field infos which are used by LUG-framework in favor of transfer objects and database mapping
	/// </summary>
	[CLSCompliant(false)]
	[AttributeUsage(AttributeTargets.Class | AttributeTargets.Property)]
	[PublicAPI]
	public sealed class LugFieldInfoAttribute : Attribute
	{
		// The default constructor isn't required but makes it possible to specify the
		// attribute without using named parameters

		// For instance:
		// [LugFieldInfo(110102066)] instead of
		// [LugFieldInfo(110102066, true/false, bool)]
		public LugFieldInfoAttribute(int fieldIdForReadRequest)
			: this(fieldIdForReadRequest, fieldIdForReadRequest, fieldIdForReadRequest, false, false)
		{
		}

		/// <summary>
		/// The read id also serves as the write and delete id; the object is not mandatory to create.
		/// </summary>
		public LugFieldInfoAttribute(int fieldIdForReadRequest, bool readOnly)
			: this(fieldIdForReadRequest, readOnly, false)
		{
		}

		/// <summary>
		/// The read id also serves as the write and delete id, while both flags come from the
		/// caller.
		/// </summary>
		public LugFieldInfoAttribute(int fieldIdForReadRequest, bool readOnly, bool isMandatoryToCreate)
			: this(fieldIdForReadRequest, fieldIdForReadRequest, fieldIdForReadRequest, readOnly, isMandatoryToCreate)
		{
		}

		/// <summary>
		/// A writable field with its own write id; the delete id is the read id and the field is not mandatory to create.
		/// </summary>
		public LugFieldInfoAttribute(int fieldIdForReadRequest, int fieldIdForWriteRequest)
			: this(fieldIdForReadRequest, fieldIdForWriteRequest, fieldIdForReadRequest, false, false)
		{
		}

		/// <summary>
		/// All three ids from the caller; the object is not mandatory to create.
		/// </summary>
		public LugFieldInfoAttribute(int fieldIdForReadRequest, int fieldIdForWriteRequest, int fieldIdForDeleteRequest, bool readOnly)
			: this(fieldIdForReadRequest, fieldIdForWriteRequest, fieldIdForDeleteRequest, readOnly, false)
		{
		}

		/// <summary>
		/// The delete id falls back to the read id, not to the write id, so (10, 20, false, true)
		/// gives read 10, write 20 and delete 10.
		/// </summary>
		public LugFieldInfoAttribute(int fieldIdForReadRequest, int fieldIdForWriteRequest, bool readOnly, bool isMandatoryToCreate)
			: this(fieldIdForReadRequest, fieldIdForWriteRequest, fieldIdForReadRequest, readOnly, isMandatoryToCreate)
		{
		}

		/// <param name="fieldIdForReadRequest">Action in LUG-framework for fields to read</param>
		/// <param name="fieldIdForWriteRequest">Action in LUG-framework for fields to write</param>
		/// <param name="fieldIdForDeleteRequest">Action in LUG-framework for fields to delete</param>
		/// <param name="readOnly">Use this parameter to specify if object could be changed. In general read-only properties are related to infoattibute oflpropertyattribute readonly</param>
		/// <param name="isMandatoryToCreate">Use this parameter to specify if object must contain the specified field.</param>
		public LugFieldInfoAttribute(int fieldIdForReadRequest, int fieldIdForWriteRequest, int fieldIdForDeleteRequest, bool readOnly, bool isMandatoryToCreate)
		{
			// Ids and flags are stored exactly as given with no validation, so readOnly and
			// isMandatoryToCreate may both be true and ids may be zero or negative.
			this.FieldIdForReadRequest = fieldIdForReadRequest;
			this.FieldIdForWriteRequest = fieldIdForWriteRequest;
			this.FieldIdForDeleteRequest = fieldIdForDeleteRequest;
			this.ReadOnly = readOnly;
			this.IsMandatoryToCreate = isMandatoryToCreate;
		}

		public int FieldIdForReadRequest
		{
			get;
		}

		public int FieldIdForWriteRequest
		{
			get;
		}

		public int FieldIdForDeleteRequest
		{
			get;
		}

		public bool ReadOnly
		{
			get;
		}

		public bool IsMandatoryToCreate
		{
			get;
		}
	}
}
