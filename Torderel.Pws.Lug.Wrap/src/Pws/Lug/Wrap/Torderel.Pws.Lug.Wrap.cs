/*
 * Wraps native engine structures in .NET objects that read and write their fields at fixed byte
 * offsets from the pointer returned by GetTypedWrappedNativeInstance. Each structure has a
 * WrapperBase-derived wrapper class that holds the native pointer and disposes through
 * ReleaseNative, plus a public CIEL class that adds the typed properties. Where one native
 * structure extends another, the CIEL class keeps a wrapper of the base in @base, forwards the
 * base's members to it, converts implicitly to it and disposes it in DisposeBaseTypes. String
 * fields are read through Module1 and come back as null when the native pointer is null.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using ATL;

namespace Torderel.Pws.Lug.Wrap
{
    public partial class HandleAggHandleWrapper : Torderel.Pws.Lug.Wrap.WrapperBase, System.IDisposable
    {
        private bool disposed;
        /// <summary>
        /// Typed pointer to the native handle structure. It stays null until something outside this
        /// constructor sets it.
        /// </summary>
        private unsafe CDLCIEL_HandleAggHandle* nativeInstance;
        /// <summary>
        /// Private route to the same ReleaseNative call that both Dispose methods make.
        /// </summary>
        private void Destroy()
        {
            ReleaseNative();
        }
        /// <summary>
        /// Allocates nothing: the native pointer starts null and the wrapper starts undisposed.
        /// </summary>
        protected unsafe HandleAggHandleWrapper()
        {
            nativeInstance = null;
            disposed = false;
            return;
        }
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            this.ReleaseNative();
        }
        /// <summary>
        /// Public disposal releases the native object first, then suppresses finalisation, so the
        /// GC does not later run a finalizer for this wrapper.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            System.GC.SuppressFinalize(this);
            return;
        }
    }
}


namespace Torderel.Pws.Lug.Wrap.CIEL
{
    /// <summary>
    /// Adds no members, so its whole lifetime handling comes from HandleAggHandleWrapper.
    /// </summary>
    public class CDLCIEL_HandleAggHandle : Torderel.Pws.Lug.Wrap.HandleAggHandleWrapper
    {
        protected CDLCIEL_HandleAggHandle()
        {
        }
    }
}


namespace Torderel.Pws.Lug.Wrap
{
    public partial class AttributeInfoWrapper : Torderel.Pws.Lug.Wrap.WrapperBase, System.IDisposable
    {
        private bool disposed;
        private unsafe CDLCIEL_AttributeInfo* nativeInstance;
        private void Destroy()
        {
            ReleaseNative();
        }
        protected unsafe AttributeInfoWrapper()
        {
            nativeInstance = null;
            disposed = false;
            return;
        }
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            this.ReleaseNative();
        }
        public void Dispose()
        {
            this.Dispose(true);
            System.GC.SuppressFinalize(this);
            return;
        }
    }
}


namespace Torderel.Pws.Lug.Wrap.CIEL
{
    /// <summary>
    /// Adds no members of its own; it only gives the attribute info wrapper its public CIEL type.
    /// </summary>
    public class CDLCIEL_AttributeInfo : Torderel.Pws.Lug.Wrap.AttributeInfoWrapper
    {
        protected CDLCIEL_AttributeInfo()
        {
        }
    }
}


namespace Torderel.Pws.Lug.Wrap
{
    public partial class AttributeInfoListWrapper : Torderel.Pws.Lug.Wrap.WrapperBase, System.IDisposable
    {
        private bool disposed;
        /// <summary>
        /// Unlike the other wrappers, this pointer is typed as NativeAttributeInfoList rather than
        /// as a CDLCIEL_ structure.
        /// </summary>
        private unsafe NativeAttributeInfoList* nativeInstance;
        private void Destroy()
        {
            ReleaseNative();
        }
        protected unsafe AttributeInfoListWrapper()
        {
            nativeInstance = null;
            disposed = false;
            return;
        }
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            this.ReleaseNative();
        }
        public void Dispose()
        {
            this.Dispose(true);
            System.GC.SuppressFinalize(this);
            return;
        }
    }
}


namespace Torderel.Pws.Lug.Wrap.CIEL
{
    /// <summary>
    /// Public list type; all of its behaviour is inherited from AttributeInfoListWrapper.
    /// </summary>
    public class CIEL_AttributeInfoList : Torderel.Pws.Lug.Wrap.AttributeInfoListWrapper
    {
        protected CIEL_AttributeInfoList()
        {
        }
    }
}


namespace Torderel.Pws.Lug.Wrap
{
    public partial class AddAggHandleInitInfoWrapper : Torderel.Pws.Lug.Wrap.WrapperBase, System.IDisposable
    {
        private bool disposed;
        private unsafe CDLCIEL_AddAggHandleInitInfo* nativeInstance;
        private void Destroy()
        {
            ReleaseNative();
        }
        protected unsafe AddAggHandleInitInfoWrapper()
        {
            nativeInstance = null;
            disposed = false;
            return;
        }
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            this.ReleaseNative();
        }
        public void Dispose()
        {
            this.Dispose(true);
            System.GC.SuppressFinalize(this);
            return;
        }
    }
}


namespace Torderel.Pws.Lug.Wrap.CIEL
{
    /// <summary>
    /// Mapped native fields: string pointer slots at offsets 8, 16 and 20, and a one-byte flag at
    /// 12. The handle is not read at an offset; it is written through Module1.SetHandleAggHandle.
    /// </summary>
    public class CDLCIEL_AddAggHandleInitInfo : Torderel.Pws.Lug.Wrap.AddAggHandleInitInfoWrapper
    {
        protected CDLCIEL_AddAggHandleInitInfo()
        {
        }

        /// <summary>
        /// Write-only. Passes this instance's native pointer, cast to the handle type, together
        /// with the value's own native instance to Module1.SetHandleAggHandle.
        /// </summary>
        public unsafe CDLCIEL_HandleAggHandle HandleAggH
        {
            set 
            {
                object.ReferenceEquals(value, null);
                Module1.SetHandleAggHandle((Torderel.Pws.Lug.Wrap.CDLCIEL_HandleAggHandle*)this.GetTypedWrappedNativeInstance(), value.GetTypedWrappedNativeInstance());
                return;
            }
        }

        /// <summary>
        /// Read-only. The address of the slot at offset 8 goes to Module1.GetCharPointer, and a
        /// null result becomes a null string rather than an empty one.
        /// </summary>
        public unsafe string AdditionalInfo
        {
            get
            {
                sbyte* text = Module1.GetCharPointer((NativeRecord*)((byte*)this.GetTypedWrappedNativeInstance() + 8));
                if (text == null)
                {
                    return null;
                }
                return Module1.PtrToString(text);
            }
        }

        /// <summary>
        /// One byte at offset 12. The getter treats any non-zero byte as true, so a native value of
        /// 2 also reads as true; the setter writes a C# bool into that byte.
        /// </summary>
        public unsafe bool SetAutoId
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return *((byte*)((byte*)this.GetTypedWrappedNativeInstance() + 12)) != 0;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                *((bool*)((byte*)this.GetTypedWrappedNativeInstance() + 12)) = value;
                return;
            }
        }

        /// <summary>
        /// Read the same way as AdditionalInfo, from offset 16. There is no setter, so managed code
        /// cannot change this text through this class.
        /// </summary>
        public unsafe string NewProcessMessage
        {
            get
            {
                sbyte* text = Module1.GetCharPointer((NativeRecord*)((byte*)this.GetTypedWrappedNativeInstance() + 16));
                if (text == null)
                {
                    return null;
                }
                return Module1.PtrToString(text);
            }
        }

        /// <summary>
        /// Slot at offset 20, directly after NewProcessMessage's 4-byte slot at 16.
        /// </summary>
        public unsafe string PreDeleteProcessMessage
        {
            get
            {
                sbyte* text = Module1.GetCharPointer((NativeRecord*)((byte*)this.GetTypedWrappedNativeInstance() + 20));
                if (text == null)
                {
                    return null;
                }
                return Module1.PtrToString(text);
            }
        }
    }
}


namespace Torderel.Pws.Lug.Wrap
{
    public partial class ExportOptionsWrapper : Torderel.Pws.Lug.Wrap.WrapperBase, System.IDisposable
    {
        private bool disposed;
        /// <summary>
        /// Native options structure whose fields the CIEL class below reads at offsets 0, 4 and 8.
        /// </summary>
        private unsafe CDLCIEL_ExportOptions* nativeInstance;
        private void Destroy()
        {
            ReleaseNative();
        }
        protected unsafe ExportOptionsWrapper()
        {
            nativeInstance = null;
            disposed = false;
            return;
        }
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            this.ReleaseNative();
        }
        public void Dispose()
        {
            this.Dispose(true);
            System.GC.SuppressFinalize(this);
            return;
        }
    }
}


namespace Torderel.Pws.Lug.Wrap.CIEL
{
    /// <summary>
    /// Mapped native fields: the enum as an int at offset 0, a flag byte at 4, and a string pointer
    /// at 8 whose buffer the wrapper allocates and frees itself.
    /// </summary>
    public class CDLCIEL_ExportOptions : Torderel.Pws.Lug.Wrap.ExportOptionsWrapper
    {
        protected CDLCIEL_ExportOptions()
        {
        }

        /// <summary>
        /// The cast does not check the range, so an int outside 0 to 3 stored natively comes back
        /// as an EValueType with no named member.
        /// </summary>
        public unsafe EValueType PreferredEnumFormat
        {
            get
            {
                return (EValueType)(*((int*)this.GetTypedWrappedNativeInstance()));
            }
            set
            {
                *((int*)this.GetTypedWrappedNativeInstance()) = (int)value;
                return;
            }
        }

        /// <summary>
        /// One byte at offset 4; any non-zero byte reads as true.
        /// </summary>
        public unsafe bool SilentOnInvalidDataFromDB
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return *((byte*)((byte*)this.GetTypedWrappedNativeInstance() + 4)) != 0;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                *((bool*)((byte*)this.GetTypedWrappedNativeInstance() + 4)) = value;
                return;
            }
        }

        /// <summary>
        /// Unlike the other string properties in this document, this one reads the pointer straight
        /// from offset 8 without Module1.GetCharPointer, and it can also be written.
        /// </summary>
        public unsafe string UndefinedValue
        {
            get
            {
                sbyte* text = (sbyte*)(*((int*)((byte*)this.GetTypedWrappedNativeInstance() + 8)));
                if (text == null)
                {
                    return null;
                }
                return Module1.PtrToString(text);
            }
            // Order matters. Any stored pointer is passed to FreeRegisteredPChar and the slot is
            // zeroed before the new text is stored. For example, setting "A" and then null frees
            // A's buffer and leaves 0 in the slot, after which the getter returns null.
            set
            {
                sbyte* text;
                if (*((int*)((byte*)this.GetTypedWrappedNativeInstance() + 8)) != 0)
                {
                    this.FreeRegisteredPChar(global::LugEngine.NativeHeap.HandleToPointer(*((int*)((byte*)this.GetTypedWrappedNativeInstance() + 8))));
                    *((int*)((byte*)this.GetTypedWrappedNativeInstance() + 8)) = 0;
                }
                // A null value stores a null pointer instead of allocating, and the getter reports
                // that back as null.
                if (object.ReferenceEquals(value, null))
                {
                    text = null;
                }
                else
                {
                    // The buffer is allocated and registered through the wrapper, so a later set
                    // can release it through FreeRegisteredPChar.
                    text = (sbyte*)this.AllocateAndRegisterPChar(value).ToPointer();
                }
                *((int*)((byte*)this.GetTypedWrappedNativeInstance() + 8)) = global::LugEngine.NativeHeap.ToHandle((IntPtr)text);
            }
        }

        /// <summary>
        /// The values match the int stored at offset 0. Because eDefault is 0, a zeroed native
        /// structure reads as eDefault.
        /// </summary>
        public enum EValueType
        {
            eDefault = 0,
            eDefaultTextPreferred = 1,
            eShort = 2,
            eLong = 3,
            eUserReadable = eDefaultTextPreferred
        }
    }
}


namespace Torderel.Pws.Lug.Wrap
{
    public partial class ResultsetFilterWrapper : Torderel.Pws.Lug.Wrap.WrapperBase, System.IDisposable
    {
        private bool disposed;
        private unsafe CDLCIEL_ResultsetFilter* nativeInstance;
        private void Destroy()
        {
            ReleaseNative();
        }
        protected unsafe ResultsetFilterWrapper()
        {
            nativeInstance = null;
            disposed = false;
            return;
        }
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            this.ReleaseNative();
        }
        public void Dispose()
        {
            this.Dispose(true);
            System.GC.SuppressFinalize(this);
            return;
        }
    }
}


namespace Torderel.Pws.Lug.Wrap.CIEL
{
    public partial class CDLCIEL_ResultsetFilter : Torderel.Pws.Lug.Wrap.ResultsetFilterWrapper
    {
        protected CDLCIEL_ResultsetFilter()
        {
        }

        /// <summary>
        /// The cast of null picks the two-argument overload that takes a CDLCIEL_ResultsetFilter,
        /// with no additional filter.
        /// </summary>
        public string GetFilterString(Torderel.Pws.Lug.Wrap.OM.OMAggregate aggregate)
        {
            return this.GetFilterString(aggregate, (CDLCIEL_ResultsetFilter)null);
        }
    }
}


namespace Torderel.Pws.Lug.Wrap
{
    public partial class StrResultsetFilterWrapper : Torderel.Pws.Lug.Wrap.WrapperBase, System.IDisposable
    {
        private bool disposed;
        private unsafe CDLCIEL_StrResultsetFilter* nativeInstance;
        private void Destroy()
        {
            ReleaseNative();
        }
        protected unsafe StrResultsetFilterWrapper()
        {
            nativeInstance = null;
            disposed = false;
            return;
        }
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            this.ReleaseNative();
        }
        public void Dispose()
        {
            this.Dispose(true);
            System.GC.SuppressFinalize(this);
            return;
        }
    }
}


namespace Torderel.Pws.Lug.Wrap.CIEL
{
    public class CDLCIEL_StrResultsetFilter : Torderel.Pws.Lug.Wrap.StrResultsetFilterWrapper
    {
        /// <summary>
        /// Wrapper of the base filter part. It is exposed by Base and by the implicit conversion,
        /// and disposed by DisposeBaseTypes.
        /// </summary>
        private CDLCIEL_ResultsetFilter @base;

        protected CDLCIEL_StrResultsetFilter()
        {
        }

        public static implicit operator CDLCIEL_ResultsetFilter(CDLCIEL_StrResultsetFilter inst)
        {
            if (object.ReferenceEquals(null, inst))
            {
                return null;
            }
            return inst.@base;
        }

        public CDLCIEL_ResultsetFilter Base
        {
            get
            {
                return this.@base;
            }
        }

        protected override void DisposeBaseTypes()
        {
            System.IDisposable baseInstance = this.@base;
            if (baseInstance != null)
            {
                baseInstance.Dispose();
            }
        }

        /// <summary>
        /// Same result as the two-argument form called with a null additional filter.
        /// </summary>
        public string GetFilterString(Torderel.Pws.Lug.Wrap.OM.OMAggregate aggregate)
        {
            return this.@base.GetFilterString(aggregate, (CDLCIEL_ResultsetFilter)null);
        }

        public string GetFilterString(Torderel.Pws.Lug.Wrap.OM.OMAggregate aggregate, CDLCIEL_ResultsetFilter addFilter)
        {
            return this.@base.GetFilterString(aggregate, addFilter);
        }

        public static string GetFilterString(Torderel.Pws.Lug.Wrap.OM.OMAggregate aggregate, CDLCIEL_ResultsetFilter filter1, CDLCIEL_ResultsetFilter filter2)
        {
            return CDLCIEL_ResultsetFilter.GetFilterString(aggregate, filter1, filter2);
        }

        /// <summary>
        /// The copy comes from the base filter, so the result is a CDLCIEL_ResultsetFilter rather
        /// than a string filter.
        /// </summary>
        public CDLCIEL_ResultsetFilter CopyFilter()
        {
            return this.@base.CopyFilter();
        }

        /// <summary>
        /// Forwarded unchanged to the base filter.
        /// </summary>
        public string GetOriginalFilterString(Torderel.Pws.Lug.Wrap.OM.OMAggregate aggregate)
        {
            return this.@base.GetOriginalFilterString(aggregate);
        }
    }
}


namespace Torderel.Pws.Lug.Wrap
{
    public partial class AddIncorrectInfoWrapper : Torderel.Pws.Lug.Wrap.WrapperBase, System.IDisposable
    {
        private bool disposed;
        private unsafe CDLCIEL_AddIncorrectInfo* nativeInstance;
        private void Destroy()
        {
            ReleaseNative();
        }
        protected unsafe AddIncorrectInfoWrapper()
        {
            nativeInstance = null;
            disposed = false;
            return;
        }
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            this.ReleaseNative();
        }
        public void Dispose()
        {
            this.Dispose(true);
            System.GC.SuppressFinalize(this);
            return;
        }
    }
}


namespace Torderel.Pws.Lug.Wrap.CIEL
{
    public partial class CDLCIEL_AddIncorrectInfo : Torderel.Pws.Lug.Wrap.AddIncorrectInfoWrapper
    {
        /// <summary>
        /// Passes -1 as the fourth argument, the same value as
        /// CIELDefines.WRAP_CIEL_MASK_NO_PROP_PAGE.
        /// </summary>
        public static CDLCIEL_AddIncorrectInfo CreateInstance(int maskId, string maskName, string maskParam)
        {
            return CDLCIEL_AddIncorrectInfo.CreateInstance(maskId, maskName, maskParam, -1);
        }

        protected CDLCIEL_AddIncorrectInfo()
        {
        }

        /// <summary>
        /// Mapped native fields: ints at offsets 0, 12 and 16, and string pointer slots at 4 and 8.
        /// This property is the int at offset 0.
        /// </summary>
        public unsafe int MaskId
        {
            get
            {
                return *((int*)this.GetTypedWrappedNativeInstance());
            }
            set
            {
                *((int*)this.GetTypedWrappedNativeInstance()) = value;
                return;
            }
        }

        /// <summary>
        /// Read-only here. The text comes from the slot at offset 4 through Module1.GetCharPointer,
        /// and a null pointer gives null.
        /// </summary>
        public unsafe string MaskName
        {
            get
            {
                sbyte* text = Module1.GetCharPointer((NativeRecord*)((byte*)this.GetTypedWrappedNativeInstance() + 4));
                if (text == null)
                {
                    return null;
                }
                return Module1.PtrToString(text);
            }
        }

        public unsafe string MaskParam
        {
            get
            {
                sbyte* text = Module1.GetCharPointer((NativeRecord*)((byte*)this.GetTypedWrappedNativeInstance() + 8));
                if (text == null)
                {
                    return null;
                }
                return Module1.PtrToString(text);
            }
        }

        /// <summary>
        /// Int at offset 12, read and written with no range check.
        /// </summary>
        public unsafe int PropPageNr
        {
            get
            {
                return *((int*)((byte*)this.GetTypedWrappedNativeInstance() + 12));
            }
            set
            {
                *((int*)((byte*)this.GetTypedWrappedNativeInstance() + 12)) = value;
                return;
            }
        }

        /// <summary>
        /// Int at offset 16, the last field this class maps.
        /// </summary>
        public unsafe int GroupId
        {
            get
            {
                return *((int*)((byte*)this.GetTypedWrappedNativeInstance() + 16));
            }
            set
            {
                *((int*)((byte*)this.GetTypedWrappedNativeInstance() + 16)) = value;
                return;
            }
        }
    }
}


namespace Torderel.Pws.Lug.Wrap
{
    public partial class Data4NewMDTBaseWrapper : Torderel.Pws.Lug.Wrap.WrapperBase, System.IDisposable
    {
        private bool disposed;
        private unsafe CDLCIEL_Data4NewMDTBase* nativeInstance;
        private void Destroy()
        {
            ReleaseNative();
        }
        protected unsafe Data4NewMDTBaseWrapper()
        {
            nativeInstance = null;
            disposed = false;
            return;
        }
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            this.ReleaseNative();
        }
        public void Dispose()
        {
            this.Dispose(true);
            System.GC.SuppressFinalize(this);
            return;
        }
    }
}


namespace Torderel.Pws.Lug.Wrap.CIEL
{
    /// <summary>
    /// Mapped native fields: a flag byte at offset 4 and string slots at 8, 12 and 16. Offset 0 is
    /// not mapped by this class.
    /// </summary>
    public class CDLCIEL_Data4NewMDTBase : Torderel.Pws.Lug.Wrap.Data4NewMDTBaseWrapper
    {
        protected CDLCIEL_Data4NewMDTBase()
        {
        }

        /// <summary>
        /// Any non-zero byte at offset 4 reads as true.
        /// </summary>
        public unsafe bool New4Copy
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return *((byte*)((byte*)this.GetTypedWrappedNativeInstance() + 4)) != 0;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                *((bool*)((byte*)this.GetTypedWrappedNativeInstance() + 4)) = value;
                return;
            }
        }

        /// <summary>
        /// The three string slots are read-only from managed code, and a null native pointer comes
        /// back as null.
        /// </summary>
        public unsafe string BeraterNr
        {
            get
            {
                sbyte* text = Module1.GetCharPointer((NativeRecord*)((byte*)this.GetTypedWrappedNativeInstance() + 8));
                if (text == null)
                {
                    return null;
                }
                return Module1.PtrToString(text);
            }
        }

        public unsafe string MdtNr
        {
            get
            {
                sbyte* text = Module1.GetCharPointer((NativeRecord*)((byte*)this.GetTypedWrappedNativeInstance() + 12));
                if (text == null)
                {
                    return null;
                }
                return Module1.PtrToString(text);
            }
        }

        public unsafe string Name
        {
            get
            {
                sbyte* text = Module1.GetCharPointer((NativeRecord*)((byte*)this.GetTypedWrappedNativeInstance() + 16));
                if (text == null)
                {
                    return null;
                }
                return Module1.PtrToString(text);
            }
        }
    }
}


namespace Torderel.Pws.Lug.Wrap
{
    public partial class Data4NewMDTWrapper : Torderel.Pws.Lug.Wrap.WrapperBase, System.IDisposable
    {
        private bool disposed;
        private unsafe CDLCIEL_Data4NewMDT* nativeInstance;
        private void Destroy()
        {
            ReleaseNative();
        }
        protected unsafe Data4NewMDTWrapper()
        {
            nativeInstance = null;
            disposed = false;
            return;
        }
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            this.ReleaseNative();
        }
        public void Dispose()
        {
            this.Dispose(true);
            System.GC.SuppressFinalize(this);
            return;
        }
    }
}


namespace Torderel.Pws.Lug.Wrap.CIEL
{
    public class CDLCIEL_Data4NewMDT : Torderel.Pws.Lug.Wrap.Data4NewMDTWrapper
    {
        private CDLCIEL_Data4NewMDTBase @base;

        protected CDLCIEL_Data4NewMDT()
        {
        }

        public static implicit operator CDLCIEL_Data4NewMDTBase(CDLCIEL_Data4NewMDT inst)
        {
            if (object.ReferenceEquals(null, inst))
            {
                return null;
            }
            return inst.@base;
        }

        public CDLCIEL_Data4NewMDTBase Base
        {
            get
            {
                return this.@base;
            }
        }

        protected override void DisposeBaseTypes()
        {
            System.IDisposable baseInstance = this.@base;
            if (baseInstance != null)
            {
                baseInstance.Dispose();
            }
        }

        /// <summary>
        /// String slot at offset 20, the first field beyond the base layout.
        /// </summary>
        public unsafe string ErsterAbrMonat
        {
            get
            {
                sbyte* text = Module1.GetCharPointer((NativeRecord*)((byte*)this.GetTypedWrappedNativeInstance() + 20));
                if (text == null)
                {
                    return null;
                }
                return Module1.PtrToString(text);
            }
        }

        /// <summary>
        /// Flag byte at offset 24; any non-zero byte reads as true.
        /// </summary>
        public unsafe bool WaehrungDm
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return *((byte*)((byte*)this.GetTypedWrappedNativeInstance() + 24)) != 0;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                *((bool*)((byte*)this.GetTypedWrappedNativeInstance() + 24)) = value;
                return;
            }
        }

        /// <summary>
        /// Two-byte unsigned value at offset 26, so it holds 0 to 65535. Offset 25, between the
        /// flag and this field, is not mapped.
        /// </summary>
        public unsafe ushort ErstesEuroJahr
        {
            get
            {
                return *((ushort*)((byte*)this.GetTypedWrappedNativeInstance() + 26));
            }
            set
            {
                *((ushort*)((byte*)this.GetTypedWrappedNativeInstance() + 26)) = value;
                return;
            }
        }

        public unsafe bool New4Copy
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return *((byte*)((byte*)this.@base.GetTypedWrappedNativeInstance() + 4)) != 0;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                *((bool*)((byte*)this.@base.GetTypedWrappedNativeInstance() + 4)) = value;
                return;
            }
        }

        public string BeraterNr
        {
            get
            {
                return this.@base.BeraterNr;
            }
        }

        public string MdtNr
        {
            get
            {
                return this.@base.MdtNr;
            }
        }

        public string Name
        {
            get
            {
                return this.@base.Name;
            }
        }
    }
}


namespace Torderel.Pws.Lug.Wrap
{
    public partial class Data4NewMABaseWrapper : Torderel.Pws.Lug.Wrap.WrapperBase, System.IDisposable
    {
        private bool disposed;
        private unsafe CDLCIEL_Data4NewMABase* nativeInstance;
        private void Destroy()
        {
            ReleaseNative();
        }
        protected unsafe Data4NewMABaseWrapper()
        {
            nativeInstance = null;
            disposed = false;
            return;
        }
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            this.ReleaseNative();
        }
        public void Dispose()
        {
            this.Dispose(true);
            System.GC.SuppressFinalize(this);
            return;
        }
    }
}


namespace Torderel.Pws.Lug.Wrap.CIEL
{
    /// <summary>
    /// Employee counterpart of the client base data, with the same layout: a flag byte at offset 4
    /// and string slots at 8, 12 and 16.
    /// </summary>
    public class CDLCIEL_Data4NewMABase : Torderel.Pws.Lug.Wrap.Data4NewMABaseWrapper
    {
        protected CDLCIEL_Data4NewMABase()
        {
        }

        /// <summary>
        /// Any non-zero byte at offset 4 reads as true.
        /// </summary>
        public unsafe bool New4Copy
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return *((byte*)((byte*)this.GetTypedWrappedNativeInstance() + 4)) != 0;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                *((bool*)((byte*)this.GetTypedWrappedNativeInstance() + 4)) = value;
                return;
            }
        }

        public unsafe string MaNr
        {
            get
            {
                sbyte* text = Module1.GetCharPointer((NativeRecord*)((byte*)this.GetTypedWrappedNativeInstance() + 8));
                if (text == null)
                {
                    return null;
                }
                return Module1.PtrToString(text);
            }
        }

        public unsafe string Name
        {
            get
            {
                sbyte* text = Module1.GetCharPointer((NativeRecord*)((byte*)this.GetTypedWrappedNativeInstance() + 12));
                if (text == null)
                {
                    return null;
                }
                return Module1.PtrToString(text);
            }
        }

        /// <summary>
        /// Slot at offset 16, the last one mapped in this structure.
        /// </summary>
        public unsafe string Vorname
        {
            get
            {
                sbyte* text = Module1.GetCharPointer((NativeRecord*)((byte*)this.GetTypedWrappedNativeInstance() + 16));
                if (text == null)
                {
                    return null;
                }
                return Module1.PtrToString(text);
            }
        }
    }
}


namespace Torderel.Pws.Lug.Wrap
{
    public partial class Data4NewMAWrapper : Torderel.Pws.Lug.Wrap.WrapperBase, System.IDisposable
    {
        private bool disposed;
        private unsafe CDLCIEL_Data4NewMA* nativeInstance;
        private void Destroy()
        {
            ReleaseNative();
        }
        /// <summary>
        /// Like the other wrappers, construction only clears the native pointer, and Dispose
        /// releases the native employee data through ReleaseNative and then suppresses
        /// finalisation.
        /// </summary>
        protected unsafe Data4NewMAWrapper()
        {
            nativeInstance = null;
            disposed = false;
            return;
        }
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            this.ReleaseNative();
        }
        public void Dispose()
        {
            this.Dispose(true);
            System.GC.SuppressFinalize(this);
            return;
        }
    }
}
