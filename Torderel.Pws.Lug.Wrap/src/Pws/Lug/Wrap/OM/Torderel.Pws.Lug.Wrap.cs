/*
 * Wraps a native OMCoPersAgg reference and types its connected object as Lohnart. Every public
 * method forwards to the OMCoPersAgg held in the private @base field, and the methods differ in
 * how far down its Base chain they go. Key and reference operations run on @base itself. Owner
 * lookups and consistency checks go one Base step down. The defined-status calls go three steps
 * down, to the same OMObject the implicit conversion returns. DisposeBaseTypes releases the held
 * object, and OMTypedCoPersAgg_Lohnart adds nothing beyond a protected constructor.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;
namespace Torderel.Pws.Lug.Wrap.OM
{
    #region Definition of C# wrapper type OMCoPersAgg:OMPersAgg
    // If you can't find the destructor or the Finalize method, look at OMPersAgg

    public class CoPersAggWrapper : PersAggWrapperBase
    {
        protected CoPersAggWrapper()
        {
        }
        /// <summary>
        /// Lets a wrapper be passed wherever an OMObject is expected, without an explicit cast.
        /// </summary>
        public static implicit operator Torderel.Pws.Lug.Wrap.OM.OMObject(CoPersAggWrapper inst)
        {
            // A null wrapper converts to null instead of throwing; otherwise three Base steps from
            // @base lead to the OMObject level, the same object IsDefined and SetUndefined act on.
            return (object.ReferenceEquals(null, inst) ? null : inst.@base.Base.Base.Base);
        }
        /// <summary>
        /// Shared state for every forwarding method and for DisposeBaseTypes; each of them needs it
        /// to hold a live OMCoPersAgg before it is called.
        /// </summary>
        private OMCoPersAgg @base;
        /// <summary>
        /// Hands out the held object as is, so callers can reach OMCoPersAgg members this class
        /// does not forward; a reference taken here is the one DisposeBaseTypes later disposes.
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
            // Reads the field once into a local, so the null test and the Dispose call act on the
            // same reference.
            System.IDisposable disposable = this.@base;
            // With no held object there is nothing to release, and the method returns without
            // doing anything.
            if (disposable != null)
            {
                // Release is left entirely to the held OMCoPersAgg; this override frees nothing
                // else itself.
                disposable.Dispose();
            }
        }
    #endregion // Destructor method of wrapper type OMCoPersAgg:OMPersAgg

    #region Implementation of functions from OMCoPersAgg:OMPersAgg
    // Class OMCoPersAgg is derived from OMPersAgg
    // using functions from OMPersAgg ...
    // OMCoPersAgg is derived from OMAggregation
    //OMCoPersAgg: Bekanntes Objekt anfordern
    public Torderel.Pws.Lug.Wrap.PS.Lohnart GetConnectedObject()
    {
        // Calls the overload that takes a bool, always passing true; the declared return type
        // Lohnart is what sets this wrapper apart from a plain OMCoPersAgg.
        return this.GetConnectedObject(true); //OMCoPersAgg: Bekanntes Objekt anfordern
    }
    // OMCoPersAgg is derived from OMReference
    //OMCoPersAgg: Kennung des aktuell bekannten Verweisobjekts anfordern
    public Torderel.Pws.Lug.Wrap.OM.OMKeyId GetConnectedKeyId()
    {
        // Runs on @base itself, with no Base step, like the other reference and key operations up
        // to SetEditKey.
        return this.@base.GetConnectedKeyId(); //OMCoPersAgg: Kennung des aktuell bekannten Verweisobjekts
    }

    //OMCoPersAgg: Beziehungsattributwert (Verweisobjekt-Fremdschlssel) anfordern
    public Torderel.Pws.Lug.Wrap.OM.OMKeyValue GetForeignKeyValue()
    {
        return this.@base.GetForeignKeyValue(); //OMCoPersAgg: Beziehungsattributwert (Verweisobjekt-Fremdschlssel)
    }

    //OMCoPersAgg: Verweis neu bestimmen
    [return: MarshalAs(UnmanagedType.U1)]
    public bool AssignConnectedObject(Torderel.Pws.Lug.Wrap.OM.OMPersAgg @object)
    {
        // The held object's answer comes back unchanged; the marshaling attribute makes the bool a
        // single byte for native callers.
        return this.@base.AssignConnectedObject(@object); //OMCoPersAgg: Verweis neu bestimmen
    }
    // OMCoPersAgg is derived from OMAccessible
    //OMCoPersAgg: Anfordern der Klassenkennung des referenzierten Objekts.
    public ushort GetConnectedClassId()
    {
        // The class id is an unsigned 16-bit value, so it ranges from 0 to 65535.
        return this.@base.GetConnectedClassId(); //OMCoPersAgg: Anfordern der Klassenkennung des referenzierten Objekts.
    }
    // OMCoPersAgg is derived from OMActivity
    //OMCoPersAgg: Schlsselfestlegung
    public void SetEditKey(OMKeyId keyId)
    {
        // keyId passes through untouched; nothing here checks it before it reaches the held
        // object.
        this.@base.SetEditKey(keyId); //OMCoPersAgg: Schlsselfestlegung
    }
    // OMCoPersAgg is derived from OMConsistable
    //OMCoPersAgg: Beteiligungsbezug-Objekt anfordern
    //C++:	inline OMOwner OMConsistable::GetOwner() const
    public Torderel.Pws.Lug.Wrap.OM.OMOwner GetOwner()
    {
        // From here down to IsConsistentPath, every call takes one Base step from @base, to the
        // level that supplies owner lookup and consistency checks.
        return this.@base.Base.GetOwner(); //OMCoPersAgg: Beteiligungsbezug-Objekt 
    }

    //OMCoPersAgg: getypten Beteiligungsbezug-Objekt anfordern
    public Torderel.Pws.Lug.Wrap.OM.OMOwner GetTypedOwner(OMMeta.EType ownerType)
    {
        // ownerType is forwarded as given; this wrapper adds no mapping or validation of it.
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
        // checkIntensity passes straight through, as it does for every check method in this class.
        return this.@base.Base.IsCorrect(checkIntensity); //OMCoPersAgg: ist Inhalt konsistent? (Inhalt: alle Attribute, Beziehungssichten, Teilaggregatsichten) (nur laufzeitrelevante Inhalte!)
    }

    //OMCoPersAgg: ist Attribut konsistent?
    //C++:	inline bool OMConsistable::IsAttributeCorrect(unsigned char index, OMCheckIntensity checkIntensity)
    [return: MarshalAs(UnmanagedType.U1)]
    public bool IsAttributeCorrect(byte index, OMCheckIntensity checkIntensity)
    {
        // index is a byte, so only attribute positions 0 to 255 can be named; no further range
        // check is made here.
        return this.@base.Base.IsAttributeCorrect(index, checkIntensity); //OMCoPersAgg: ist Attribut konsistent?
    }

    //OMCoPersAgg: ist Attribut definiert wenn die Konsistenz das verlangt?
    //C++:	inline bool OMConsistable::IsAttributeDefinedIfRequired(unsigned char index, OMCheckIntensity checkIntensity)
    [return: MarshalAs(UnmanagedType.U1)]
    public bool IsAttributeDefinedIfRequired(byte index, OMCheckIntensity checkIntensity)
    {
        return this.@base.Base.IsAttributeDefinedIfRequired(index, checkIntensity); //OMCoPersAgg: ist Attribut definiert wenn die Konsistenz das verlangt?
    }

    //OMCoPersAgg: wird Aufrufen, wenn ein Attribut direkt geandert wird (falls dieser Mechanismus aktiviert ist)
    //C++:	inline bool OMConsistable::OnChangeAttribute(unsigned char index)
    [return: MarshalAs(UnmanagedType.U1)]
    public bool OnChangeAttribute(byte index)
    {
        // Returns the lower level's answer unchanged; this wrapper records nothing about the
        // change itself.
        return this.@base.Base.OnChangeAttribute(index); //OMCoPersAgg: wird Aufrufen, wenn ein Attribut direkt geandert wird (falls dieser Mechanismus aktiviert ist)
    }

    //OMCoPersAgg: TargetMethod IsEditable
    //C++:	inline bool OMConsistable::IsEditable(unsigned char index)
    [return: MarshalAs(UnmanagedType.U1)]
    public bool IsEditable(byte index)
    {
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
        // All four arguments go through in the same order; vorzeichen, like the return value, is
        // marshaled as one byte.
        return this.@base.Base.CheckDecimal(attribut, vorkomma, nachkomma, vorzeichen); //OMCoPersAgg: checkt OpenMaster Decimal auf zulssige Bounds
    }

    /// <summary>
    /// Forwards one Base step down exactly like IsConsistent, differing only in the method it calls
    /// there.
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
        // source and target are forwarded in the given order, together with checkIntensity.
        return this.@base.Base.IsConsistentPath(source, target, checkIntensity); //OMCoPersAgg: usage: target:=source.<at:some_assoc>.<at:other_assoc> return true : consistent
    }
    // OMCoPersAgg is derived from OMObject
    //OMCoPersAgg: Anfordern des Defined-Status
    //C++:	inline bool OMObject::IsDefined() const
    [return: MarshalAs(UnmanagedType.U1)]
    public bool IsDefined()
    {
        // Three Base steps reach the OMObject level, so this call and IsDefined on the converted
        // OMObject query the same object.
        return this.@base.Base.Base.Base.IsDefined(); //OMCoPersAgg: Anfordern des Defined-
    }

    //OMCoPersAgg: Zurcksetzen des Defined-Status
    //C++:	inline void OMObject::SetUndefined()
    public void SetUndefined()
    {
        // Acts at the same OMObject level as IsDefined.
        this.@base.Base.Base.Base.SetUndefined(); //OMCoPersAgg: Zurcksetzen des Defined-
    }
    #endregion // Implementation of OMCoPersAgg:OMPersAgg functions
    }
}

namespace Torderel.Pws.Lug.Wrap.PS
{
    #region Definition of C# wrapper type OMTypedCoPersAgg_Lohnart:OMCoPersAgg
    // If you can't find the destructor or the Finalize method, look at OMCoPersAgg:OMPersAgg


    //!!! The class itself needs only to define the conversions,
    //!!! the object's fields and the construction methods.

    public class OMTypedCoPersAgg_Lohnart : Torderel.Pws.Lug.Wrap.OM.CoPersAggWrapper
    {
        /// <summary>
        /// Adds no members: the Lohnart typing and all forwarding come from CoPersAggWrapper, and
        /// the protected constructor limits creation to this class and its subclasses.
        /// </summary>
        protected OMTypedCoPersAgg_Lohnart()
        {
        }
    }
    #endregion // wrapper type definition
}
