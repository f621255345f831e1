/*
 * Reads fields of a native attribute description directly from native memory. Each getter takes
 * the pointer from GetTypedWrappedNativeInstance, adds a fixed byte offset and reinterprets the
 * bytes there as a string pointer, a byte flag, an int or an unsigned short. Nothing is cached, so
 * every read reflects the native object at that moment, and each offset has to match the native
 * layout exactly.
 */
namespace Torderel.Pws.Lug.Wrap.MOFL
{
	using System;
	using System.Runtime.InteropServices;

	/// <summary>
	/// Gets the wrapper class for the &quot;StimMetaAttribute&quot; from the MOFL.
	/// </summary>
	public class StimMetaAttribute
		: Torderel.Pws.Lug.Wrap.StimMetaAttributeHandle
	{
		#region common stuff

		/// <summary>
		/// Default constructor.
		/// </summary>
		protected StimMetaAttribute() { }

#endregion common stuff

#region Attribute specific code

		/// <summary>
		/// Get member attr attriplex
		/// </summary>
		public String Attriplex
		{
			get
			{
				unsafe
				{
					// The slot at offset 32 holds a char pointer, read as a signed byte pointer;
					// the next slot, at 36, starts four bytes later, so pointers in this layout
					// take four bytes.
					System.SByte* pSByte = (System.SByte*)*(int*)((System.Byte*)GetTypedWrappedNativeInstance() + 32);
					// A null pointer gives null; otherwise Module1.PtrToString copies the text it
					// stands for into a new managed string.
					return (pSByte != null) ? Module1.PtrToString(pSByte) : null;
				}
			}
		}

		/// <summary>
		/// Get member attr attriplexRoot
		/// </summary>
		public String AttriplexRoot
		{
			get
			{
				unsafe
				{
					System.SByte* pSByte = (System.SByte*)*(int*)((System.Byte*)GetTypedWrappedNativeInstance() + 36);
					return (pSByte != null) ? Module1.PtrToString(pSByte) : null;
				}
			}
		}

		/// <summary>
		/// Get member attr attributeName
		/// </summary>
		public String AttributeName
		{
			get
			{
				unsafe
				{
					// Same pattern as above, with the string pointer at offset 16 and the long
					// name's pointer right after it at 20.
					System.SByte* pSByte = (System.SByte*)*(int*)((System.Byte*)GetTypedWrappedNativeInstance() + 16);
					return (pSByte != null) ? Module1.PtrToString(pSByte) : null;
				}
			}
		}

		/// <summary>
		/// Get member attr longAttributeName
		/// </summary>
		public String LongAttributeName
		{
			get
			{
				unsafe
				{
					System.SByte* pSByte = (System.SByte*)*(int*)((System.Byte*)GetTypedWrappedNativeInstance() + 20);
					return (pSByte != null) ? Module1.PtrToString(pSByte) : null;
				}
			}
		}

		/// <summary>
		/// Get member attr isEditable
		/// </summary>
		public System.Boolean IsEditable
		{
			get
			{
				unsafe
				{
					// Only one byte is read; any nonzero value counts as true, so 0x01 and 0xFF
					// both give true and only 0x00 gives false.
					return *((System.Byte*)GetTypedWrappedNativeInstance() + 12) != 0 ? true : false;
				}
			}
		}

		/// <summary>
		/// Get member attr fieldId
		/// </summary>
		public System.Int32 FieldId
		{
			get
			{
				unsafe
				{
					// Four bytes at offset 4 are read as a signed int.
					return *((System.Int32*)((System.Byte*)GetTypedWrappedNativeInstance() + 4));
				}
			}
		}

		/// <summary>
		/// Get member attr enumShortFieldId
		/// </summary>
		public System.Int32 EnumShortFieldId
		{
			get
			{
				unsafe
				{
					return *((System.Int32*)((System.Byte*)GetTypedWrappedNativeInstance() + 48));
				}
			}
		}

		/// <summary>
		/// Get member attr attributeClassId
		/// </summary>
		public System.UInt16 AttributeClassId
		{
			get
			{
				unsafe
				{
					// Reads two bytes as an unsigned short, so the value ranges from 0 to 65535.
					return *((System.UInt16*)((System.Byte*)GetTypedWrappedNativeInstance() + 24));
				}
			}
		}

		/// <summary>
		/// Get member attr attributeType
		/// </summary>
		public EAttributeType AttributeType
		{
			get
			{
				unsafe
				{
					// The int is cast without a check, so a native value other than 0, 1 or 2
					// yields an EAttributeType with no named member.
					return (EAttributeType)(*((System.Int32*)((System.Byte*)GetTypedWrappedNativeInstance() + 28)));
				}
			}
		}

#endregion Attribute specific code

		#region EValue-enum AttributeType

		/// <summary>
		/// EValue for AttributeType
		/// </summary>
		public enum EAttributeType
			: int
		{
			/// <summary>
			/// EAttributeTypeNormal
			/// </summary>
			eNormal = 0,
			/// <summary>
			/// EAttributeTypeConnection
			/// </summary>
			eConnection = 1,
			/// <summary>
			/// EAttributeTypeHistarray
			/// </summary>
			eHistarray = 2,
			EAT_STANDARD = eNormal,
			EAttTp_Simple = eNormal,
			EAT_CONNECTION = eConnection,
			EAttTp_Connection = eConnection,
			EAT_ARRAY = eHistarray,
			eHist = eHistarray,
		}

		#endregion
	}
}
