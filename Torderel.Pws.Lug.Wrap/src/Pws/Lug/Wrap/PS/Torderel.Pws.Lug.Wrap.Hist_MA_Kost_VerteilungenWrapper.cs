/*
 * Hist_MA_Kost_Verteilungen wraps a Persistente_Aggregate holding historical cost-centre
 * distributions. It exposes the seven types of that Base chain, down to OMObject, as implicit
 * conversions. Its database methods all forward to the OMPersAgg level, @base.Base.Base, and hand
 * back that level's short status untouched. These are attaching to a set, filter, position and
 * step selection, detaching and saving. The parameterless Save writes onto the current object, so
 * a successful select is expected first. DisposeBaseTypes releases the wrapped aggregate on
 * disposal.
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
    ///  Datenbankstruktur fuer die historischen Kostenstellen-Verteilungsdaten eines Mitarbeiters. </para>
    /// <para />
    /// </summary>
    public class Hist_MA_Kost_Verteilungen : Torderel.Pws.Lug.Wrap.CostDistributionNativeWrapper
    {
        /// <summary>
        /// Root of the chain. All forwarded calls and all conversions beyond Persistente_Aggregate
        /// dereference it, so it must be set first.
        /// </summary>
        private Torderel.Pws.Lug.Wrap.BWBA.Persistente_Aggregate @base;

        public static implicit operator Torderel.Pws.Lug.Wrap.BWBA.Persistente_Aggregate(Hist_MA_Kost_Verteilungen inst)
        {
            return object.ReferenceEquals(null, inst) ? null : inst.@base;
        }

        public static implicit operator Torderel.Pws.Lug.Wrap.BWBA.Protokoll_Persistente_Aggregate(Hist_MA_Kost_Verteilungen inst)
        {
            // A null inst gives null. Each following conversion goes one Base step further, ending
            // six steps down at OMObject.
            return object.ReferenceEquals(null, inst) ? null : inst.@base.Base;
        }

        public static implicit operator Torderel.Pws.Lug.Wrap.OM.OMPersAgg(Hist_MA_Kost_Verteilungen inst)
        {
            // The OMPersAgg returned here is the same object every database method below forwards
            // to.
            return object.ReferenceEquals(null, inst) ? null : inst.@base.Base.Base;
        }

        public static implicit operator Torderel.Pws.Lug.Wrap.OM.OMAggregate(Hist_MA_Kost_Verteilungen inst)
        {
            return object.ReferenceEquals(null, inst) ? null : inst.@base.Base.Base.Base;
        }

        public static implicit operator Torderel.Pws.Lug.Wrap.OM.OMOwner(Hist_MA_Kost_Verteilungen inst)
        {
            return object.ReferenceEquals(null, inst) ? null : inst.@base.Base.Base.Base.Base;
        }

        public static implicit operator Torderel.Pws.Lug.Wrap.OM.OMAddressable(Hist_MA_Kost_Verteilungen inst)
        {
            return object.ReferenceEquals(null, inst) ? null : inst.@base.Base.Base.Base.Base.Base;
        }

        public static implicit operator Torderel.Pws.Lug.Wrap.OM.OMObject(Hist_MA_Kost_Verteilungen inst)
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
            // Assigning to IDisposable without a cast shows Persistente_Aggregate implements it. A
            // null @base is skipped.
            IDisposable disposableBase = @base;
            if (disposableBase != null) disposableBase.Dispose();
        }
        /// <summary>
        /// Protected, so only derived types create instances.
        /// </summary>
        protected Hist_MA_Kost_Verteilungen()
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
            // Hands the set to OMPersAgg.Attach without touching any field of this wrapper, so the
            // attachment is held by the OMPersAgg object.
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
            // keyNr, filterString, pos and update pass through in order. MarshalAs U1 marshals
            // update as one byte, and the status returns as received.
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
            // Unlike SelectFilter, the position comes before the key here. Both go unchanged to
            // OMPersAgg.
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
            // Passes only the position on to OMPersAgg.SelectStep and returns its status
            // unchanged.
            return this.@base.Base.Base.SelectStep(pos);
        }

        /// <summary> Object detachen
        /// <para />
        /// 
        /// <para />
        /// </summary>
        public void Detach()
        {
            // Only OMPersAgg is detached. @base remains referenced, so disposal afterwards still
            // releases it.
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
            // Both arguments go through unchanged. part takes any OMOwner, so any wrapper offering
            // that implicit conversion can be passed.
            return this.@base.Base.Base.Save(part, currentObject);
        }

        public short Save(Torderel.Pws.Lug.Wrap.OM.OMOwner part)
        {
            // Equivalent to Save(part, true): writes onto the current object, which needs a prior
            // successful select.
            return this.@base.Base.Base.Save(part, true);
        }

        public short Save()
        {
            // Equivalent to Save(null, true): the whole object, written onto the current one. For
            // example, SelectStep succeeding and then Save() stores the edited record.
            return this.@base.Base.Base.Save(null, true);
        }
    }
}
