/*
 * Hist_Beitragsgruppenschl adds a Historische_Felder object, held in _base, to the wrapper it
 * derives from. Its implicit conversions hand out _base or an object further down the Base chain
 * of _base, and DisposeBaseTypes disposes _base.
 */
using Torderel.Pws.Lug.Wrap.DT;

namespace Torderel.Pws.Lug.Wrap.DT {

  public class Hist_Beitragsgruppenschl : HistBeitragsgruppenschlWrapper
  {
    /// <summary>
    /// Every conversion and Gueltig_ab read through this field, so it must be set before any of
    /// them is used.
    /// </summary>
    private Historische_Felder _base;
    public Historische_Felder Base
    {
      get
      {
        return _base;
      }
    }

    protected Hist_Beitragsgruppenschl()
    {
    }
    public static implicit operator Historische_Felder(Hist_Beitragsgruppenschl inst)
    {
      // A null wrapper converts to null, and a non-null wrapper whose _base is null also yields
      // null here.
      return object.ReferenceEquals(null, inst) ? null : inst._base;
    }
    public static implicit operator OM.OMHistCollectionElement(Hist_Beitragsgruppenschl inst)
    {
      // Each conversion below walks one more Base step than the one before, so a null link along
      // the chain throws NullReferenceException.
      return object.ReferenceEquals(null, inst) ? null : inst._base.Base;
    }
    public static implicit operator OM.OMAggregate(Hist_Beitragsgruppenschl inst)
    {
      return object.ReferenceEquals(null, inst) ? null : inst._base.Base.Base;
    }
    public static implicit operator OM.OMOwner(Hist_Beitragsgruppenschl inst)
    {
      return object.ReferenceEquals(null, inst) ? null : inst._base.Base.Base.Base;
    }
    public static implicit operator OM.OMAddressable(Hist_Beitragsgruppenschl inst)
    {
      return object.ReferenceEquals(null, inst) ? null : inst._base.Base.Base.Base.Base;
    }
    public static implicit operator OM.OMObject(Hist_Beitragsgruppenschl inst)
    {
      return object.ReferenceEquals(null, inst) ? null : inst._base.Base.Base.Base.Base.Base;
    }
    protected override void DisposeBaseTypes()
    {
      System.IDisposable disposable = _base;
      if (disposable != null)
        disposable.Dispose();
    }

    public Abrechnungsdatum Gueltig_ab
    {
      get
      {
        return _base.Gueltig_ab;
      }
    }
  } //class Hist_Beitragsgruppenschl
} //namespace Torderel.Pws.Lug.Wrap.DT
