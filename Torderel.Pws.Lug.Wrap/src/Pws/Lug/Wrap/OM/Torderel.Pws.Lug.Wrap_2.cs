/*
 * Gives a native OMCoPersAgg reference a Krankenkasse-typed face: GetConnectedObject returns
 * Torderel.Pws.Lug.Wrap.ZI.Krankenkasse, and every other member forwards to the OMCoPersAgg in
 * @base. Unlike CoPersAggWrapper, this class derives straight from NativeWrapper rather than
 * PersAggWrapperBase. It uses the same call depths: key and reference operations on @base, owner
 * and consistency checks one Base step down, and defined-status calls three steps down.
 * OMTypedCoPersAgg_Krankenkasse adds only a protected constructor.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;
namespace Torderel.Pws.Lug.Wrap.OM
{
    #region Definition of C# wrapper type OMCoPersAgg:OMPersAgg
    // If you can't find the destructor or the Finalize method, look at OMPersAgg

    public class KrankenkassePersAggWrapper : Torderel.Pws.Lug.Wrap.NativeWrapper
    {
        /// <summary>
        /// Protected and empty: no field is set, and only this class or a subclass may construct
        /// it.
        /// </summary>
        protected KrankenkassePersAggWrapper()
        {
        }
        /// <summary>
        /// Implicit, so the compiler applies it silently wherever an OMObject is required, for
        /// example when the wrapper is passed to a method that takes OMObject.
        /// </summary>
        public static implicit operator Torderel.Pws.Lug.Wrap.OM.OMObject(KrankenkassePersAggWrapper inst)
        {
            // The null test covers only the wrapper itself; for a non-null wrapper the chain
            // @base.Base.Base.Base is walked as is.
            return (object.ReferenceEquals(null, inst) ? null : inst.@base.Base.Base.Base);
        }
        /// <summary>
        /// The one piece of state in this class; all forwarding methods and DisposeBaseTypes read
        /// it.
        /// </summary>
        private OMCoPersAgg @base;
        /// <summary>
        /// Read-only access to the held object, for members not forwarded here.
        /// </summary>
        public OMCoPersAgg Base
        {
            get
            {
                return this.@base;
            }
        }
    #endregion // wrapper type definition

    #region Destructor method of wrapper type OMCoPersAgg:OMPersAgg
    // This part of the class is necessary for the wrapper instance destructor
    // to call the corresponding native instance destructor.
    //

    // OMCoPersAgg is derived from OMPersAgg
    // using the destructor of OMPersAgg ...
        protected override void DisposeBaseTypes()
        {
            // Putting the IDisposable view in a local lets one null check cover the Dispose call.
            System.IDisposable disposable = this.@base;
            if (disposable != null)
            {
                // The only release step this override performs.
                disposable.Dispose();
            }
        }
    #endregion // Destructor method of wrapper type OMCoPersAgg:OMPersAgg

    #region Implementation of functions from OMCoPersAgg:OMPersAgg
    // Class OMCoPersAgg is derived from OMPersAgg
    // using functions from OMPersAgg ...
    // OMCoPersAgg is derived from OMAggregation
    //OMCoPersAgg: Bekanntes Objekt anfordern
    public Torderel.Pws.Lug.Wrap.ZI.Krankenkasse GetConnectedObject()
    {
        // The true argument is fixed, so callers of this parameterless form cannot choose the
        // other setting; the declared result type is ZI.Krankenkasse.
        return this.GetConnectedObject(true); //OMCoPersAgg: Bekanntes Objekt anfordern
    }
    // OMCoPersAgg is derived from OMReference
    //OMCoPersAgg: Kennung des aktuell bekannten Verweisobjekts anfordern
    public Torderel.Pws.Lug.Wrap.OM.OMKeyId GetConnectedKeyId()
    {
        // Runs on @base directly, at the reference level itself.
        return this.@base.GetConnectedKeyId(); //OMCoPersAgg: Kennung des aktuell bekannten Verweisobjekts
    }

    //OMCoPersAgg: Beziehungsattributwert (Verweisobjekt-Fremdschlssel) anfordern
    public Torderel.Pws.Lug.Wrap.OM.OMKeyValue GetForeignKeyValue()
    {
        // Like GetConnectedKeyId, this needs no Base step.
        return this.@base.GetForeignKeyValue(); //OMCoPersAgg: Beziehungsattributwert (Verweisobjekt-Fremdschlssel)
    }

    //OMCoPersAgg: Verweis neu bestimmen
    [return: MarshalAs(UnmanagedType.U1)]
    public bool AssignConnectedObject(Torderel.Pws.Lug.Wrap.OM.OMPersAgg @object)
    {
        // @object is typed OMPersAgg, so any OMPersAgg or subclass may be passed; the answer is
        // returned unchanged as a one-byte bool for native callers.
        return this.@base.AssignConnectedObject(@object); //OMCoPersAgg: Verweis neu bestimmen
    }
    // OMCoPersAgg is derived from OMAccessible
    //OMCoPersAgg: Anfordern der Klassenkennung des referenzierten Objekts.
    public ushort GetConnectedClassId()
    {
        // The ushort result ranges from 0 to 65535.
        return this.@base.GetConnectedClassId(); //OMCoPersAgg: Anfordern der Klassenkennung des referenzierten Objekts.
    }
    // OMCoPersAgg is derived from OMActivity
    //OMCoPersAgg: Schlsselfestlegung
    public void SetEditKey(OMKeyId keyId)
    {
        // Returns void, so no outcome of setting the key is reported back through this wrapper.
        this.@base.SetEditKey(keyId); //OMCoPersAgg: Schlsselfestlegung
    }
    // OMCoPersAgg is derived from OMConsistable
    //OMCoPersAgg: Beteiligungsbezug-Objekt anfordern
    //C++:	inline OMOwner OMConsistable::GetOwner() const
    public Torderel.Pws.Lug.Wrap.OM.OMOwner GetOwner()
    {
        // The owner queries and consistency checks below all go through @base.Base, one level
        // down.
        return this.@base.Base.GetOwner(); //OMCoPersAgg: Beteiligungsbezug-Objekt 
    }

    //OMCoPersAgg: getypten Beteiligungsbezug-Objekt anfordern
    public Torderel.Pws.Lug.Wrap.OM.OMOwner GetTypedOwner(OMMeta.EType ownerType)
    {
        return this.@base.Base.GetTypedOwner(ownerType); //OMCoPersAgg: getypten Beteiligungsbezug-Objekt 
    }

    //OMCoPersAgg: Datenbank-Beteiligungsbezug-Objekt anfordern
    public Torderel.Pws.Lug.Wrap.OM.OMOwner GetDBPersAggOwner()
    {
        return this.@base.Base.GetDBPersAggOwner(); //OMCoPersAgg: Datenbank-Beteiligungsbezug-Objekt 
    }

    //OMCoPersAgg: Wurzelobjekt anfordern
    public Torderel.Pws.Lug.Wrap.OM.OMOwner GetRootOwner()
    {
        // Like the other owner lookups, this returns an OMOwner straight from the level one Base
        // step down.
        return this.@base.Base.GetRootOwner(); //OMCoPersAgg: Wurzelobjekt anfordern
    }

    //OMCoPersAgg: Frage ob persistentes Aggregat neu ist (nur true, falls das persistente Aggregat-Objekt angelegt wurde und noch nicht mit der Datenbank synchronisiert wurde)
    [return: MarshalAs(UnmanagedType.U1)]
    public bool IsNewPersAgg()
    {
        return this.@base.Base.IsNewPersAgg(); //OMCoPersAgg: Frage ob persistentes Aggregat neu ist (nur true, falls das persistente Aggregat-Objekt angelegt wurde und noch nicht mit der Datenbank sync
    }

    //OMCoPersAgg: ist Inhalt konsistent? (Inhalt: alle Attribute, Beziehungssichten, Teilaggregatsichten) (nur laufzeitrelevante Inhalte!)
    [return: MarshalAs(UnmanagedType.U1)]
    public bool IsCorrect(OMCheckIntensity checkIntensity)
    {
        return this.@base.Base.IsCorrect(checkIntensity); //OMCoPersAgg: ist Inhalt konsistent? (Inhalt: alle Attribute, Beziehungssichten, Teilaggregatsichten) (nur laufzeitrelevante Inhalte!)
    }

    //OMCoPersAgg: ist Attribut konsistent?
    //C++:	inline bool OMConsistable::IsAttributeCorrect(unsigned char index, OMCheckIntensity checkIntensity)
    [return: MarshalAs(UnmanagedType.U1)]
    public bool IsAttributeCorrect(byte index, OMCheckIntensity checkIntensity)
    {
        // With a byte index, attribute numbers outside 0 to 255 cannot be expressed at all.
        return this.@base.Base.IsAttributeCorrect(index, checkIntensity); //OMCoPersAgg: ist Attribut konsistent?
    }

    //OMCoPersAgg: ist Attribut definiert wenn die Konsistenz das verlangt?
    //C++:	inline bool OMConsistable::IsAttributeDefinedIfRequired(unsigned char index, OMCheckIntensity checkIntensity)
    [return: MarshalAs(UnmanagedType.U1)]
    public bool IsAttributeDefinedIfRequired(byte index, OMCheckIntensity checkIntensity)
    {
        // Takes the same index and checkIntensity pair as IsAttributeCorrect and forwards them the
        // same way.
        return this.@base.Base.IsAttributeDefinedIfRequired(index, checkIntensity); //OMCoPersAgg: ist Attribut definiert wenn die Konsistenz das verlangt?
    }

    //OMCoPersAgg: wird Aufrufen, wenn ein Attribut direkt geandert wird (falls dieser Mechanismus aktiviert ist)
    //C++:	inline bool OMConsistable::OnChangeAttribute(unsigned char index)
    [return: MarshalAs(UnmanagedType.U1)]
    public bool OnChangeAttribute(byte index)
    {
        return this.@base.Base.OnChangeAttribute(index); //OMCoPersAgg: wird Aufrufen, wenn ein Attribut direkt geandert wird (falls dieser Mechanismus aktiviert ist)
    }

    //OMCoPersAgg: TargetMethod IsEditable
    //C++:	inline bool OMConsistable::IsEditable(unsigned char index)
    [return: MarshalAs(UnmanagedType.U1)]
    public bool IsEditable(byte index)
    {
        // index is the only argument; no checkIntensity is involved here.
        return this.@base.Base.IsEditable(index); //OMCoPersAgg: TargetMethod IsEditable
    }

    //OMCoPersAgg: ist Inhalt partiell konsistent? (Inhalt: alle Attribute, Beziehungssichten, Teilaggregatsichten, Teilobjekte des persistenten Aggregats) (nur laufzeitrelevante Inhalte!)
    //C++:	inline bool OMConsistable::IsConsistent(OMCheckIntensity checkIntensity)
    [return: MarshalAs(UnmanagedType.U1)]
    public bool IsConsistent(OMCheckIntensity checkIntensity)
    {
        return this.@base.Base.IsConsistent(checkIntensity); //OMCoPersAgg: computes whether the contents is partially consistent (contents: all attributes, relationshipviews, aggregateviews, subobjects of the persistentaggregate) (only relevant at runtime!)
    }

    //OMCoPersAgg: checkt OpenMaster Decimal auf zulssige Bounds
    [return: MarshalAs(UnmanagedType.U1)]
    public bool CheckDecimal(byte attribut, short vorkomma, short nachkomma, [MarshalAs(UnmanagedType.U1)] bool vorzeichen)
    {
        // attribut, vorkomma, nachkomma and vorzeichen reach the lower level in the same order;
        // both shorts allow -32768 to 32767.
        return this.@base.Base.CheckDecimal(attribut, vorkomma, nachkomma, vorzeichen); //OMCoPersAgg: checkt OpenMaster Decimal auf zulssige Bounds
    }

    /// <summary>
    /// Same forwarding shape as IsConsistent: one Base step down, with checkIntensity unchanged.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    public bool IsTotallyConsistent(OMCheckIntensity checkIntensity)
    {
        return this.@base.Base.IsTotallyConsistent(checkIntensity);
    }

    //OMCoPersAgg: usage: target:=source.some_assoc.other_assoc return true : consistent
    [return: MarshalAs(UnmanagedType.U1)]
    public bool IsConsistentPath(OMAttriplex source, OMAttriplex target, OMCheckIntensity checkIntensity)
    {
        // Three arguments go through in order: source, target, checkIntensity.
        return this.@base.Base.IsConsistentPath(source, target, checkIntensity); //OMCoPersAgg: usage: target:=source.<at:some_assoc>.<at:other_assoc> return true : consistent
    }
    // OMCoPersAgg is derived from OMObject
    //OMCoPersAgg: Anfordern des Defined-Status
    //C++:	inline bool OMObject::IsDefined() const
    [return: MarshalAs(UnmanagedType.U1)]
    public bool IsDefined()
    {
        // Three Base steps down, to the same OMObject level the implicit conversion yields.
        return this.@base.Base.Base.Base.IsDefined(); //OMCoPersAgg: Anfordern des Defined-
    }

    //OMCoPersAgg: Zurcksetzen des Defined-Status
    //C++:	inline void OMObject::SetUndefined()
    public void SetUndefined()
    {
        // Counterpart to IsDefined, at the same level.
        this.@base.Base.Base.Base.SetUndefined(); //OMCoPersAgg: Zurcksetzen des Defined-
    }
    #endregion // Implementation of OMCoPersAgg:OMPersAgg functions
    }
}

namespace Torderel.Pws.Lug.Wrap.PS
{
    #region Definition of C# wrapper type OMTypedCoPersAgg_Krankenkasse:OMCoPersAgg
    // If you can't find the destructor or the Finalize method, look at OMCoPersAgg:OMPersAgg


    //!!! The class itself needs only to define the conversions,
    //!!! the object's fields and the construction methods.

    public class OMTypedCoPersAgg_Krankenkasse : Torderel.Pws.Lug.Wrap.OM.KrankenkassePersAggWrapper
    {
        /// <summary>
        /// An empty subclass: all behaviour, including the ZI.Krankenkasse typing, is inherited
        /// from KrankenkassePersAggWrapper.
        /// </summary>
        protected OMTypedCoPersAgg_Krankenkasse()
        {
        }
    }
    #endregion // wrapper type definition
}
