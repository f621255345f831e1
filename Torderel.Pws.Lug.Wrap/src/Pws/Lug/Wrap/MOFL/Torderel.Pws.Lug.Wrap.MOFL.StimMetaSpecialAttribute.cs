/*
 * Reads a native special-attribute record field by field at fixed byte offsets from the pointer
 * returned by GetTypedWrappedNativeInstance. The record holds three string pointers at offsets 0,
 * 16 and 20 and an int at 24, which is cast to ESpecialType.
 */
namespace Torderel.Pws.Lug.Wrap.MOFL
{
	using System;
	using System.Runtime.InteropServices;

	/// <summary>
	/// Gets the wrapper class for the &quot;StimMetaSpecialAttribute&quot; from the MOFL.
	/// </summary>
	public class StimMetaSpecialAttribute
		: Torderel.Pws.Lug.Wrap.StimMetaSpecialAttributeHandle
	{
		#region common stuff

		/// <summary>
		/// Default constructor.
		/// </summary>
		protected StimMetaSpecialAttribute() { }

#endregion common stuff

#region Attribute specific code

		/// <summary>
		/// Get member attr destAttriplex
		/// </summary>
		public String DestAttriplex
		{
			get
			{
				unsafe
				{
					// Offset 0: the first slot of the native record holds the string pointer; null
					// gives null, otherwise the ANSI text is copied into a managed string.
					System.SByte* pSByte = (System.SByte*)*(int*)((System.Byte*)GetTypedWrappedNativeInstance());
					return (pSByte != null) ? Module1.PtrToString(pSByte) : null;
				}
			}
		}

		/// <summary>
		/// Get member attr srcAttplx1
		/// </summary>
		public String SrcAttplx1
		{
			get
			{
				unsafe
				{
					System.SByte* pSByte = (System.SByte*)*(int*)((System.Byte*)GetTypedWrappedNativeInstance() + 16);
					// Same null handling; the two source slots at 16 and 20 lie four bytes apart.
					return (pSByte != null) ? Module1.PtrToString(pSByte) : null;
				}
			}
		}

		/// <summary>
		/// Get member attr srcAttplx2
		/// </summary>
		public String SrcAttplx2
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
		/// Get member attr specialType
		/// </summary>
		public ESpecialType SpecialType
		{
			get
			{
				unsafe
				{
					// Any int other than 0, 1 or 2 passes through the cast unchanged and matches
					// no ESpecialType member.
					return (ESpecialType)(*((System.Int32*)((System.Byte*)GetTypedWrappedNativeInstance() + 24)));
				}
			}
		}

#endregion Attribute specific code

		#region EValue-enum SpecialType

		/// <summary>
		/// EValue for SpecialType
		/// </summary>
		public enum ESpecialType
			: int
		{
			/// <summary>
			/// EConstAttribute
			/// </summary>
			eConst = 0,
			/// <summary>
			/// EDynamicAttribute
			/// </summary>
			eDynamic = 1,
			/// <summary>
			/// ECascVerb
			/// </summary>
			eCascVerb = 2
		}

		#endregion
	}
}
