/*
 * The other half of WrapperBase: joins a wrapper to its native object in the payroll engine. When a wrapper
 * receives its native object (SetWrappedNativeInstance, called by GetOrCreateWrapper), AttachWrappee registers it
 * under its type name and fills the private @base (or _base) field of each level of its class with the wrapper
 * of the same native object as that field's type, so the forwarding members and the conversions reach the levels
 * above. ReleaseWrappee undoes both and frees the native object when the wrapper manages its lifetime. The
 * factories, type tests and casts of the wrapper types go through the generic helpers below; a native object
 * knows the C++ classes it is an instance of by the names of the wrapper types along its base links.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using LugEngine;

namespace Torderel.Pws.Lug.Wrap
{
    public abstract partial class WrapperBase
    {
        /// <summary>
        /// Bytes of a new native record block: more than the greatest offset that a wrapper reads.
        /// </summary>
        private const int RecordSize = 128;

        private static readonly Dictionary<Type, FieldInfo[]> baseLinks = new Dictionary<Type, FieldInfo[]>();
        private static readonly Dictionary<Type, string[]> typeChains = new Dictionary<Type, string[]>();
        private static readonly MethodInfo getOrCreateWrapper = typeof(WrapperBase).GetMethod("GetOrCreateWrapper");

        /// <summary>
        /// The engine object behind this wrapper; null once the wrapper has released it.
        /// </summary>
        internal EngineObject NativeObject
        {
            get { return NativeHeap.Get(this.GetWrappedNativeInstance()); }
        }

        internal T Native<T>() where T : EngineObject
        {
            return (T)this.NativeObject;
        }

        /// <summary>
        /// The engine object behind a wrapper that may be null.
        /// </summary>
        internal static T NativeOf<T>(WrapperBase wrapper) where T : EngineObject
        {
            return wrapper == null ? null : wrapper.NativeObject as T;
        }

        protected void AttachWrappee(IntPtr nativeInst)
        {
            if (nativeInst == IntPtr.Zero)
            {
                return;
            }
            RegisterWrapper(this.GetType().FullName, nativeInst, this);
            foreach (FieldInfo link in BaseLinks(this.GetType()))
            {
                if (GetRegisteredWrapper(link.FieldType.FullName, nativeInst) != null)
                {
                    this.borrowedLinks.Add(link);
                }
                link.SetValue(this, getOrCreateWrapper.MakeGenericMethod(link.FieldType).Invoke(null, new object[] { link.FieldType.FullName, nativeInst, false }));
            }
        }

        /// <summary>
        /// The base links that hold a wrapper of somebody else (one that was there before this wrapper, as the
        /// handle a cast is made of): releasing this wrapper leaves them alone.
        /// </summary>
        private readonly List<FieldInfo> borrowedLinks = new List<FieldInfo>();

        protected void ReleaseWrappee(IntPtr nativeInst)
        {
            if (nativeInst == IntPtr.Zero)
            {
                return;
            }
            UnregisterWrapper(this.GetType().FullName, nativeInst);
            foreach (FieldInfo link in this.borrowedLinks)
            {
                link.SetValue(this, null);
            }
            this.DisposeBaseTypes();
            this.FreeAllRegisteredPChars();
            if (this.IsManagingWrappeeLifetime())
            {
                NativeHeap.Free(nativeInst);
            }
        }

        /// <summary>
        /// A wrapper of a new native object of the type's class, which the wrapper owns.
        /// </summary>
        internal static TWrapper CreateWrapper<TWrapper>() where TWrapper : WrapperBase
        {
            return Own<TWrapper>(NewNative(typeof(TWrapper)));
        }

        /// <summary>
        /// A new value of the type holding the number.
        /// </summary>
        internal static TWrapper Number<TWrapper>(long number) where TWrapper : WrapperBase
        {
            Value value = new Value(TypeChain(typeof(TWrapper)));
            value.SetNumber(number);
            return Own<TWrapper>(value);
        }

        /// <summary>
        /// The wrapper of a native object that the wrapper owns; null for none.
        /// </summary>
        internal static TWrapper Own<TWrapper>(EngineObject native) where TWrapper : WrapperBase
        {
            return Wrap<TWrapper>(native, true);
        }

        /// <summary>
        /// The wrapper of a native object that somebody else owns; null for none.
        /// </summary>
        internal static TWrapper Borrow<TWrapper>(EngineObject native) where TWrapper : WrapperBase
        {
            return Wrap<TWrapper>(native, false);
        }

        /// <summary>
        /// A wrapper of the type for a native address; null for a zero address.
        /// </summary>
        internal static TWrapper WrapperOf<TWrapper>(IntPtr nativeInst, bool manage) where TWrapper : WrapperBase
        {
            return GetOrCreateWrapper<TWrapper>(typeof(TWrapper).FullName, nativeInst, manage);
        }

        /// <summary>
        /// Whether the native object of the wrapper is an instance of the type's class.
        /// </summary>
        internal static bool IsWrappeeOfType(Type type, WrapperBase wrapper)
        {
            EngineObject native = NativeOf<EngineObject>(wrapper);
            return native != null && native.IsOfType(type.Name);
        }

        /// <summary>
        /// The wrapper of the type for the same native object; null when there is none or, checked, when
        /// the native object is no instance of the type's class.
        /// </summary>
        internal static TWrapper CastWrapper<TWrapper>(WrapperBase wrapper, bool check) where TWrapper : WrapperBase
        {
            if (wrapper == null || (check && !IsWrappeeOfType(typeof(TWrapper), wrapper)))
            {
                return null;
            }
            return WrapperOf<TWrapper>(wrapper.GetWrappedNativeInstance(), false);
        }

        /// <summary>
        /// The C++ classes of a wrapper type, most derived first: its classes up to the native holder and,
        /// at each, the classes of its base link.
        /// </summary>
        internal static string[] TypeChain(Type type)
        {
            lock (typeChains)
            {
                string[] chain;
                if (!typeChains.TryGetValue(type, out chain))
                {
                    List<string> names = new List<string>();
                    for (Type level = type; level != null && level.BaseType != typeof(WrapperBase) && level != typeof(WrapperBase); level = level.BaseType)
                    {
                        names.Add(level.Name);
                        FieldInfo link = DeclaredBaseLink(level);
                        if (link != null)
                        {
                            names.AddRange(TypeChain(link.FieldType));
                        }
                    }
                    chain = names.Distinct().ToArray();
                    typeChains[type] = chain;
                }
                return chain;
            }
        }

        /// <summary>
        /// A new engine object of the type's class: a reference, a cursor for a persistent aggregate, a process,
        /// a free record for a parameter record or an aggregate, a set, a value, or a plain record block.
        /// </summary>
        internal static EngineObject NewNative(Type type)
        {
            string[] chain = TypeChain(type);
            if (chain.Contains("OMCoPersAgg"))
            {
                return new Reference(chain);
            }
            if (chain.Contains("OMPersAgg"))
            {
                return new Cursor(chain);
            }
            if (chain.Contains("VgBasis"))
            {
                return new Process(chain, null, null);
            }
            if (chain.Any(name => name.StartsWith("VaParamIn", StringComparison.Ordinal) || name.StartsWith("VgParameterBasis", StringComparison.Ordinal) || name == "WorkOrderParameterBasisIn" || name == "SerAbleObParameterBnrMdt"))
            {
                return new Aggregate(new Record { Class = chain[0] }, chain);
            }
            if (chain.Contains("OMAggregate"))
            {
                return new Aggregate(new Record { Class = chain[0] }, chain);
            }
            if (chain.Contains("OMStorableSet"))
            {
                return new OwnerSet(chain);
            }
            if (chain.Contains("OMDataType") || chain.Contains("OMKeyId") || chain.Contains("OMUniqueId"))
            {
                return new Value(chain);
            }
            return new Block(chain);
        }

        /// <summary>
        /// The value of an enumeration as its EValues; EValueUndefined (32767) while it is undefined.
        /// </summary>
        internal TEnum EnumValue<TEnum>() where TEnum : struct
        {
            Value value = Native<Value>();
            return (TEnum)System.Enum.ToObject(typeof(TEnum), value.IsDefined() ? value.GetNumber() : 32767);
        }

        /// <summary>
        /// Sets an enumeration to the code of one of its EValues.
        /// </summary>
        internal void AssignEnumValue(int code)
        {
            Native<Value>().SetNumber(code);
        }

        private static TWrapper Wrap<TWrapper>(EngineObject native, bool manage) where TWrapper : WrapperBase
        {
            if (native == null)
            {
                return null;
            }
            IntPtr nativeInst = native.Address != IntPtr.Zero ? native.Address : NativeHeap.Alloc(native, native is Block ? RecordSize : 8);
            return WrapperOf<TWrapper>(nativeInst, manage);
        }

        private static FieldInfo[] BaseLinks(Type type)
        {
            lock (baseLinks)
            {
                FieldInfo[] links;
                if (!baseLinks.TryGetValue(type, out links))
                {
                    List<FieldInfo> found = new List<FieldInfo>();
                    for (Type level = type; level != null && level != typeof(WrapperBase); level = level.BaseType)
                    {
                        FieldInfo link = DeclaredBaseLink(level);
                        if (link != null)
                        {
                            found.Add(link);
                        }
                    }
                    links = found.ToArray();
                    baseLinks[type] = links;
                }
                return links;
            }
        }

        private static FieldInfo DeclaredBaseLink(Type level)
        {
            return level.GetFields(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                .FirstOrDefault(f => (f.Name == "base" || f.Name == "_base") && typeof(WrapperBase).IsAssignableFrom(f.FieldType));
        }
    }
}
