/*
 * Hist_Mitarbeiter_Ges_KK, in the PS namespace, pairs its wrapper base with a
 * DT.Historische_Felder object in _base. It converts implicitly along the Base chain of _base and
 * reads Gueltig_ab through _base. It also forwards InitialisiereVerbindungen to the historical
 * collection element one level down.
 */
using Torderel.Pws.Lug.Wrap;

namespace Torderel.Pws.Lug.Wrap.PS
{

  public class Hist_Mitarbeiter_Ges_KK : HistMitarbeiterGesKKWrapper
  {
    private DT.Historische_Felder _base;
    public DT.Historische_Felder Base
    {
      get
      {
        return _base;
      }
    }

    protected Hist_Mitarbeiter_Ges_KK()
    {
    }
    public static implicit operator DT.Historische_Felder(Hist_Mitarbeiter_Ges_KK inst)
    {
      // Returns null only for a null wrapper or an unset _base. The deeper conversions throw on a
      // null link instead.
      return object.ReferenceEquals(null, inst) ? null : inst._base;
    }
    public static implicit operator OM.OMHistCollectionElement(Hist_Mitarbeiter_Ges_KK inst)
    {
      return object.ReferenceEquals(null, inst) ? null : inst._base.Base;
    }
    public static implicit operator OM.OMAggregate(Hist_Mitarbeiter_Ges_KK inst)
    {
      return object.ReferenceEquals(null, inst) ? null : inst._base.Base.Base;
    }
    public static implicit operator OM.OMOwner(Hist_Mitarbeiter_Ges_KK inst)
    {
      return object.ReferenceEquals(null, inst) ? null : inst._base.Base.Base.Base;
    }
    public static implicit operator OM.OMAddressable(Hist_Mitarbeiter_Ges_KK inst)
    {
      return object.ReferenceEquals(null, inst) ? null : inst._base.Base.Base.Base.Base;
    }
    public static implicit operator OM.OMObject(Hist_Mitarbeiter_Ges_KK inst)
    {
      return object.ReferenceEquals(null, inst) ? null : inst._base.Base.Base.Base.Base.Base;
    }
    protected override void DisposeBaseTypes()
    {
      System.IDisposable disposable = _base;
      if (disposable != null)
        disposable.Dispose();
    }

    /// <summary>
    /// Read-only, and the value is fetched from _base on each call, with nothing cached in the
    /// wrapper.
    /// </summary>
    public DT.Abrechnungsdatum Gueltig_ab
    {
      get
      {
        return _base.Gueltig_ab;
      }
    }

    /// <summary>
    /// Passes the collection unchanged to _base.Base, the OMHistCollectionElement, so _base must be
    /// set before this is called.
    /// </summary>
    public void InitialisiereVerbindungen(OM.OMHistCollection histCollectionMitInitialisiertenVerbindungen)
    {
      _base.Base.InitialisiereVerbindungen(histCollectionMitInitialisiertenVerbindungen);
    }
  } //class Hist_Mitarbeiter_Ges_KK
} //namespace Torderel.Pws.Lug.Wrap.PS
