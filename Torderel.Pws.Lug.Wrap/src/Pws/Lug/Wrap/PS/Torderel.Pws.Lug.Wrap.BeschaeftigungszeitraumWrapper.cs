/*
 * Beschaeftigungszeitraum wraps a Persistente_Aggregate and exposes each of the seven types in its
 * Base chain, down to OMObject, as an implicit conversion. Every database method forwards to the
 * OMPersAgg level, reached as @base.Base.Base, and returns that level's short status unchanged.
 * These are attaching to a set, the three selection forms, detaching and saving. Save with
 * currentObject true writes onto the current object, so a successful select comes first.
 * DisposeBaseTypes releases the wrapped aggregate when the object is disposed.
 */
namespace Torderel.Pws.Lug.Wrap.PS
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.ExceptionServices;
    using System.Runtime.InteropServices;
    using System.Runtime.Versioning;
    using Torderel.Pws.Lug.Wrap;
    using Torderel.Pws.Lug.Wrap.TL;
    using Torderel.Pws.Lug.Wrap.BWBA;
    using Torderel.Pws.Lug.Wrap.OM;

    /// <summary><para>
    ///  Datenbankstruktur fuer die Laenge des Beschaeftigungszeitraums und Zeitwerten. Mitarbeitern und Organisationseinheiten. </para>
    /// <para />
    /// </summary>
    public class Beschaeftigungszeitraum : Torderel.Pws.Lug.Wrap.EmploymentPeriodNativeWrapper
    {
        /// <summary>
        /// Root of the chain. Every forwarded database call and every conversion past the first
        /// dereference it, so it must be set before any of them are used.
        /// </summary>
        private Torderel.Pws.Lug.Wrap.BWBA.Persistente_Aggregate @base;

        public static implicit operator Torderel.Pws.Lug.Wrap.BWBA.Persistente_Aggregate(Beschaeftigungszeitraum inst)
        {
            return object.ReferenceEquals(null, inst) ? null : inst.@base;
        }

        public static implicit operator Torderel.Pws.Lug.Wrap.BWBA.Protokoll_Persistente_Aggregate(Beschaeftigungszeitraum inst)
        {
            // A null inst yields null. Each conversion below adds one more Base step, so OMObject
            // lies six steps below @base.
            return object.ReferenceEquals(null, inst) ? null : inst.@base.Base;
        }

        public static implicit operator Torderel.Pws.Lug.Wrap.OM.OMPersAgg(Beschaeftigungszeitraum inst)
        {
            // OMPersAgg is the level that every database method in this class forwards to.
            return object.ReferenceEquals(null, inst) ? null : inst.@base.Base.Base;
        }

        public static implicit operator Torderel.Pws.Lug.Wrap.OM.OMAggregate(Beschaeftigungszeitraum inst)
        {
            return object.ReferenceEquals(null, inst) ? null : inst.@base.Base.Base.Base;
        }

        public static implicit operator Torderel.Pws.Lug.Wrap.OM.OMOwner(Beschaeftigungszeitraum inst)
        {
            return object.ReferenceEquals(null, inst) ? null : inst.@base.Base.Base.Base.Base;
        }

        public static implicit operator Torderel.Pws.Lug.Wrap.OM.OMAddressable(Beschaeftigungszeitraum inst)
        {
            return object.ReferenceEquals(null, inst) ? null : inst.@base.Base.Base.Base.Base.Base;
        }

        public static implicit operator Torderel.Pws.Lug.Wrap.OM.OMObject(Beschaeftigungszeitraum inst)
        {
            return object.ReferenceEquals(null, inst) ? null : inst.@base.Base.Base.Base.Base.Base.Base;
        }

        /// <summary> intern </summary>
        public Torderel.Pws.Lug.Wrap.BWBA.Persistente_Aggregate Base
        {
            get { return this.@base; }
        }
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA1816:CallGCSuppressFinalizeCorrectly", Justification = "Generated code.")]
        protected override void DisposeBaseTypes()
        {
            // The implicit conversion to IDisposable shows Persistente_Aggregate implements it.
            // The null check skips release when @base is null.
            IDisposable disposableBase = @base;
            if (disposableBase != null) disposableBase.Dispose();
        }
        /// <summary>
        /// Protected, so instances are created only through derived types.
        /// </summary>
        protected Beschaeftigungszeitraum()
        {
        }
        /// <summary> Object selektiert aus einem Set
        /// <para />
        /// 
        /// <para />
        /// </summary>
        /// <param name="set"><para>
        ///  das Set </para>
        /// <para />
        /// </param>
        public void Attach(Torderel.Pws.Lug.Wrap.OM.OMStorableSet set)
        {
            // Passes the set straight to OMPersAgg.Attach. This wrapper changes none of its own
            // fields, so all attachment state lives in the OMPersAgg object.
            this.@base.Base.Base.Attach(set);
        }

        /// <summary> FilterSelection
        /// <para />
        /// 
        /// <para />
        /// </summary>
        /// <param name="keyNr"><para>
        ///  die KeyNummer des Schluessels, aufgrund dessen selektiert werden soll </para>
        /// <para />
        /// </param>
        /// <param name="filterString"><para>
        ///  der Filterstring </para>
        /// <para />
        /// </param>
        /// <param name="pos"><para>
        ///  die Position </para>
        /// <para />
        /// </param>
        /// <param name="update"><para>
        ///  wird ueber die erfolgreiche Selektion das Update-Flag gesetzt? </para>
        /// <para />
        /// </param>
        /// <returns><para>
        ///  END_OF_DATA soll nicht mehr gelesen werden, sondern Selektion wiederholen </para>
        /// <para />
        /// </returns>
        public short SelectFilter(Torderel.Pws.Lug.Wrap.OM.OMKeyId keyNr, string filterString, Torderel.Pws.Lug.Wrap.TL.EPosition pos, [MarshalAs(UnmanagedType.U1)] bool update)
        {
            // Arguments pass through in the same order: keyNr, filterString, pos, update.
            // MarshalAs U1 marshals update as a single byte, and the status short comes back
            // unchanged.
            return this.@base.Base.Base.SelectFilter(keyNr, filterString, pos, update);
        }

        /// <summary> Object selektiert aus der Datenbank
        /// <para />
        /// 
        /// <para />
        /// </summary>
        /// <param name="pos"><para>
        ///  Position, von der aus gelesen wird (FIRST, LAST, NEXT, BEFORE, CURRENT) </para>
        /// <para />
        /// </param>
        /// <param name="keyNr"><para>
        ///  der Schluessel, nach dem sortiert und geschlueselt werden soll. </para>
        /// <para />
        /// </param>
        /// <param name="update"><para>
        ///  wird ueber die erfolgreiche Selektion das Update-Flag gesetzt? </para>
        /// <para />
        /// </param>
        /// <returns><para>
        ///  END_OF_DATA soll nicht mehr gelesen werden, sondern Selektion wiederholen </para>
        /// <para />
        /// </returns>
        public short SelectPosition(Torderel.Pws.Lug.Wrap.TL.EPosition pos, Torderel.Pws.Lug.Wrap.OM.OMKeyId keyNr, [MarshalAs(UnmanagedType.U1)] bool update)
        {
            // The parameter order differs from SelectFilter: the position comes first and the key
            // second. Both forward unchanged to OMPersAgg.
            return this.@base.Base.Base.SelectPosition(pos, keyNr, update);
        }

        /// <summary> Object selektiert aus der Datenbank
        /// <para />
        /// 
        /// <para />
        /// </summary>
        /// <param name="pos"><para>
        ///  Position, von der aus gelesen wird (FIRST, LAST, NEXT oder BEFORE) </para>
        /// <para />
        /// </param>
        /// <returns><para>
        ///  END_OF_DATA soll nicht mehr gelesen werden, sondern Selektion wiederholen </para>
        /// <para />
        /// </returns>
        public short SelectStep(Torderel.Pws.Lug.Wrap.TL.EPosition pos)
        {
            // Takes only a position, passes it to OMPersAgg.SelectStep and returns that status as
            // is.
            return this.@base.Base.Base.SelectStep(pos);
        }

        /// <summary> Object detachen
        /// <para />
        /// 
        /// <para />
        /// </summary>
        public void Detach()
        {
            // Detaching goes to OMPersAgg only. The @base reference stays in place, so a later
            // Dispose still releases the aggregate.
            this.@base.Base.Base.Detach();
        }

        /// <summary> Persistente Struktur schreiben
        /// <para />
        /// 
        /// <para />
        /// </summary>
        /// <param name="part"><para>
        ///  auf welchen Teil des Objectes setzt das Schreiben auf ? </para>
        /// <Ptr> Ist der Pointer auf NULL gesetzt, wird das gesamt Object erzeugt </Ptr>
        /// <para />
        /// </param>
        /// <param name="currentObject"><para>
        ///  soll auf das aktuelle Object geschrieben werden?  </para>
        /// <Ptr> TRUE -> vorher gibt es eine erfolgreiche Select-Operation (WORM!) </Ptr>
        /// <Ptr> FALSE -> setzt auf das Object auf, vorher muss der Pointer "part" auf das entsprechende Struct des Objects setzen </Ptr>
        /// <Ptr> z.B.dient als Parameter zum Loeschen von Struct-Systemfelder </Ptr>
        /// <para />
        /// </param>
        /// <returns><para>
        ///  OM_NO_PROBLEM oder Fehlercode </para>
        /// <para />
        /// </returns>
        public short Save(Torderel.Pws.Lug.Wrap.OM.OMOwner part, [MarshalAs(UnmanagedType.U1)] bool currentObject)
        {
            // Both arguments pass through unchanged. Any wrapper with an implicit OMOwner
            // conversion, such as this class, can be passed as part.
            return this.@base.Base.Base.Save(part, currentObject);
        }

        public short Save(Torderel.Pws.Lug.Wrap.OM.OMOwner part)
        {
            // Shorthand for Save(part, true), so it writes onto the current object and relies on
            // an earlier successful select.
            return this.@base.Base.Base.Save(part, true);
        }

        public short Save()
        {
            // Shorthand for Save(null, true): the whole object, written onto the current one. For
            // example, SelectPosition returning success followed by Save() writes the selected
            // record back.
            return this.@base.Base.Base.Save(null, true);
        }
    }
}
