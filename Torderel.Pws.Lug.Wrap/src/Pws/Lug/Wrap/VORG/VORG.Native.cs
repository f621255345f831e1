/*
 * The other halves of the process (VORG) and parameter (SADT, VAST) wrappers. A process is an engine process
 * that runs its work on Execute; its parameter records are engine records whose fields the members read and
 * write by name (flags as 1 and 0). The pointer vectors of parameter records are engine vectors; the flag
 * whether the vector deletes its elements lies in its block (at 0, at 20 for the serializeable one).
 */
using System.Runtime.InteropServices;
using LugEngine;
using Torderel.Pws.Lug.Wrap.DT;

namespace Torderel.Pws.Lug.Wrap
{
    public partial class VgBasisWrapper
    {
        /// <summary>
        /// Start, Execute and the queries below go straight to the engine Process this wrapper
        /// holds. None of them keeps state on the wrapper.
        /// </summary>
        public void Start()
            { Native<Process>().Start(); }
        /// <summary>
        /// MarshalAs U1 makes the bool cross native calls as one byte. The other bool members here
        /// carry the same attribute.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool IsSilent()
            { return Native<Process>().IsSilent(); }
        [return: MarshalAs(UnmanagedType.U1)]
        public bool IsExecutable()
            { return Native<Process>().IsExecutable(); }
        public void Execute()
            { Native<Process>().Execute(); }
        /// <summary>
        /// Copies the process number into a fresh engine value of the LongNumber9 type on each call
        /// and wraps it with Own.
        /// </summary>
        public LongNumber9 LiefereVorgangsNummer()
        {
            global::LugEngine.Value number = new global::LugEngine.Value(TypeChain(typeof(LongNumber9)));
            number.SetNumber(Native<Process>().Number);
            return Own<LongNumber9>(number);
        }
        [return: MarshalAs(UnmanagedType.U1)]
        public bool LiefereProtokollEnthaeltFehler()
            { return Native<Process>().ProtocolHasErrors; }
        /// <summary>
        /// True as soon as the protocol holds any entry, whereas LiefereProtokollEnthaeltFehler
        /// reports ProtocolHasErrors.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool ProtokolleintraegeVorhanden()
            { return Native<Process>().Protocol.Count > 0; }
    }

    public partial class ParameterBasisOutBase
    {
        public LongNumber9 m_VorgangsNr
        {
            get { return Own<LongNumber9>(Native<Aggregate>().Member("m_VorgangsNr", TypeChain(typeof(LongNumber9)))); }
            // The setter stores the text of the given value, not the value object. The getter
            // looks the member up again on each read.
            set { Native<Aggregate>().SetText("m_VorgangsNr", NativeOf<global::LugEngine.Value>(value)?.Text); }
        }

        public bool m_bIsExecuteableErfolgreich
        {
            // The flags here are written inline with the same "1" and "0" texts as
            // WrapperBase.Flag, and any other text reads false.
            [return: MarshalAs(UnmanagedType.U1)]
            get { return Native<Aggregate>().GetText("m_bIsExecuteableErfolgreich") == "1"; }
            [param: MarshalAs(UnmanagedType.U1)]
            set { Native<Aggregate>().SetText("m_bIsExecuteableErfolgreich", value ? "1" : "0"); }
        }

        public bool m_bVerarbeitungsprotokollAnzeigen
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get { return Native<Aggregate>().GetText("m_bVerarbeitungsprotokollAnzeigen") == "1"; }
            [param: MarshalAs(UnmanagedType.U1)]
            set { Native<Aggregate>().SetText("m_bVerarbeitungsprotokollAnzeigen", value ? "1" : "0"); }
        }
    }

    public partial class WorkOrderParameterBase
    {
        public bool m_bSilentModus
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get { return Native<Aggregate>().GetText("m_bSilentModus") == "1"; }
            [param: MarshalAs(UnmanagedType.U1)]
            set { Native<Aggregate>().SetText("m_bSilentModus", value ? "1" : "0"); }
        }
    }

    public partial class VectorWrapperBase
    {
        /// <summary>
        /// A vector that deletes its elements when it is released.
        /// </summary>
        public static SADT.PointerVectorBase CreateInstance()
            { return Own<SADT.PointerVectorBase>(new Vector(TypeChain(typeof(SADT.PointerVectorBase)), 20, true)); }
        /// <summary>
        /// Wraps a vector the engine already holds, found by its address, instead of making a new
        /// one.
        /// </summary>
        public static SADT.PointerVectorBase CreateInstance(System.IntPtr nativeInst)
            { return WrapperOf<SADT.PointerVectorBase>(nativeInst, false); }
        /// <summary>
        /// Reinterprets a TL vector wrapper as this vector type through CastWrapper. No new vector
        /// is made.
        /// </summary>
        public static SADT.PointerVectorBase ReinterpretCast(TL.TLPointerVectorBase vector)
            { return CastWrapper<SADT.PointerVectorBase>(vector, false); }
        public bool empty()
            { return Native<Vector>().Items.Count == 0; }
        /// <summary>
        /// The capacity is never set below the current count. With 5 items, reserve(2) sets 5 and
        /// reserve(8) sets 8.
        /// </summary>
        public void reserve(uint capacity)
            { Native<Vector>().Items.Capacity = (int)System.Math.Max(capacity, (uint)Native<Vector>().Items.Count); }
        /// <summary>
        /// The element's engine object, not its wrapper, goes into the vector.
        /// </summary>
        public void push_back(WrapperBase element)
            { Native<Vector>().Items.Add(NativeOf<EngineObject>(element)); }
        public uint size()
            { return (uint)Native<Vector>().Items.Count; }
        public void clear()
            { Native<Vector>().Items.Clear(); }
        /// <summary>
        /// pop_back and DeleteLast remove through the engine vector's RemoveLast rather than from
        /// Items directly.
        /// </summary>
        public void pop_back()
            { Native<Vector>().RemoveLast(); }
        public void Add(WrapperBase element)
            { push_back(element); }
        public void DeleteLast()
            { pop_back(); }
    }

    public partial class TLVectorWrapperBase
    {
        /// <summary>
        /// The TL methods match VectorWrapperBase. Only CreateInstance(bool) differs, with 0 in
        /// place of 20 and the caller's choice of deleteElements.
        /// </summary>
        public static TL.TLPointerVectorBase CreateInstance(System.IntPtr nativeInst)
            { return WrapperOf<TL.TLPointerVectorBase>(nativeInst, false); }
        /// <summary>
        /// A vector that, with deleteElements, deletes its elements when it is released.
        /// </summary>
        public static TL.TLPointerVectorBase CreateInstance(bool deleteElements)
            { return Own<TL.TLPointerVectorBase>(new Vector(TypeChain(typeof(TL.TLPointerVectorBase)), 0, deleteElements)); }
        public bool empty()
            { return Native<Vector>().Items.Count == 0; }
        /// <summary>
        /// Same clamp as VectorWrapperBase.reserve: the capacity never drops below the count.
        /// </summary>
        public void reserve(uint capacity)
            { Native<Vector>().Items.Capacity = (int)System.Math.Max(capacity, (uint)Native<Vector>().Items.Count); }
        public void push_back(WrapperBase element)
            { Native<Vector>().Items.Add(NativeOf<EngineObject>(element)); }
        public uint size()
            { return (uint)Native<Vector>().Items.Count; }
        public void clear()
            { Native<Vector>().Items.Clear(); }
        public void pop_back()
            { Native<Vector>().RemoveLast(); }
        public void Add(WrapperBase element)
            { push_back(element); }
        public void DeleteLast()
            { pop_back(); }
    }
}

