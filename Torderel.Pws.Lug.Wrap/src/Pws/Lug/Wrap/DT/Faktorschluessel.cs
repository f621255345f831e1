/*
 * Faktorschluessel wraps an OM.OMEnumeration in _base and pairs it with the EValues enum, whose
 * members carry fixed integer codes. Implicit conversions return _base, its OMDataType or the
 * OMObject below that. The short and long description methods forward to _base. EValueUndefined
 * gives a value that lies outside every declared member.
 */
using Torderel.Pws.Lug.Wrap;
using Torderel.Pws.Lug.Wrap.OM;

namespace Torderel.Pws.Lug.Wrap.DT {

  public class Faktorschluessel : FaktorschluesselWrapper
  {
    /// <summary>
    /// Every conversion and both description methods go through this field, which stays null until
    /// it is assigned after construction.
    /// </summary>
    private OM.OMEnumeration _base;
    public OM.OMEnumeration Base
    {
      get
      {
        return _base;
      }
    }

    /// <summary>
    /// Protected, so only derived types can create an instance.
    /// </summary>
    protected Faktorschluessel()
    {
    }
    public static implicit operator OM.OMEnumeration(Faktorschluessel inst)
    {
      // A null wrapper converts to null, while the deeper conversions dereference _base and throw
      // if it is null.
      return object.ReferenceEquals(null, inst) ? null : inst._base;
    }
    public static implicit operator OM.OMDataType(Faktorschluessel inst)
    {
      return object.ReferenceEquals(null, inst) ? null : inst._base.Base;
    }
    public static implicit operator OM.OMObject(Faktorschluessel inst)
    {
      // Two Base steps, going from OMEnumeration to OMDataType to OMObject.
      return object.ReferenceEquals(null, inst) ? null : inst._base.Base.Base;
    }
    protected override void DisposeBaseTypes()
    {
      // Only _base is disposed here, and only if it is set.
      System.IDisposable disposable = _base;
      if (disposable != null)
        disposable.Dispose();
    }

    /// <summary>
    /// The codes are not contiguous. 12, 28, 29, 31 to 34, 36 to 39, 43 to 49, 51, 56 to 59 and 63
    /// have no member, so casting one of them, for example (EValues)12, gives a value that equals
    /// no member and for which Enum.IsDefined returns false. Code that visits every member should
    /// use Enum.GetValues rather than counting through a numeric range.
    /// </summary>
    public enum EValues
    {
      /// <summary>
      /// ZU00
      /// </summary>
      e_ZU00 = 0,

      /// <summary>
      /// ST01
      /// </summary>
      e_ST01 = 1,

      /// <summary>
      /// ST02
      /// </summary>
      e_ST02 = 2,

      /// <summary>
      /// ST03
      /// </summary>
      e_ST03 = 3,

      /// <summary>
      /// ST04
      /// </summary>
      e_ST04 = 4,

      /// <summary>
      /// ST05
      /// </summary>
      e_ST05 = 5,

      /// <summary>
      /// TG01
      /// </summary>
      e_TG01 = 6,

      /// <summary>
      /// TG02
      /// </summary>
      e_TG02 = 7,

      /// <summary>
      /// TG03
      /// </summary>
      e_TG03 = 8,

      /// <summary>
      /// TG04
      /// </summary>
      e_TG04 = 9,

      /// <summary>
      /// TG05
      /// </summary>
      e_TG05 = 10,

      /// <summary>
      /// BT00
      /// </summary>
      e_BT00 = 11,

      /// <summary>
      /// DU01
      /// </summary>
      e_DU01 = 13,

      /// <summary>
      /// DU02
      /// </summary>
      e_DU02 = 14,

      /// <summary>
      /// DU03
      /// </summary>
      e_DU03 = 15,

      /// <summary>
      /// DU04
      /// </summary>
      e_DU04 = 16,

      /// <summary>
      /// DU05
      /// </summary>
      e_DU05 = 17,

      /// <summary>
      /// DU06
      /// </summary>
      e_DU06 = 18,

      /// <summary>
      /// DU07
      /// </summary>
      e_DU07 = 19,

      /// <summary>
      /// DU08
      /// </summary>
      e_DU08 = 20,

      /// <summary>
      /// DU09
      /// </summary>
      e_DU09 = 21,

      /// <summary>
      /// DU10
      /// </summary>
      e_DU10 = 22,

      /// <summary>
      /// DU11
      /// </summary>
      e_DU11 = 23,

      /// <summary>
      /// DU12
      /// </summary>
      e_DU12 = 24,

      /// <summary>
      /// DU13
      /// </summary>
      e_DU13 = 25,

      /// <summary>
      /// DU14
      /// </summary>
      e_DU14 = 26,

      /// <summary>
      /// DU15
      /// </summary>
      e_DU15 = 27,

      /// <summary>
      /// SO01
      /// </summary>
      e_SO01 = 30,

      /// <summary>
      /// AZ01
      /// </summary>
      e_AZ01 = 35,

      /// <summary>
      /// UTKR
      /// </summary>
      e_UTKR = 40,

      /// <summary>
      /// UTKB
      /// </summary>
      e_UTKB = 41,

      /// <summary>
      /// UTWE
      /// </summary>
      e_UTWE = 42,

      /// <summary>
      /// USKR
      /// </summary>
      e_USKR = 50,

      /// <summary>
      /// USWE
      /// </summary>
      e_USWE = 52,

      /// <summary>
      /// USWA
      /// </summary>
      e_USWA = 53,

      /// <summary>
      /// USKU
      /// </summary>
      e_USKU = 54,

      /// <summary>
      /// USUG
      /// </summary>
      e_USUG = 55,

      /// <summary>
      /// UWKR
      /// </summary>
      e_UWKR = 60,

      /// <summary>
      /// UWKB
      /// </summary>
      e_UWKB = 61,

      /// <summary>
      /// UWWE
      /// </summary>
      e_UWWE = 62,

      /// <summary>
      /// UWKU
      /// </summary>
      e_UWKU = 64,

      /// <summary>
      /// UWSK
      /// </summary>
      e_UWSK = 65,

      /// <summary>
      /// UWMS
      /// </summary>
      e_UWMS = 66,

      /// <summary>
      /// UWWB
      /// </summary>
      e_UWWB = 67,

      /// <summary>
      /// UTSO
      /// </summary>
      e_UTSO = 68,

      /// <summary>
      /// BUGW
      /// </summary>
      e_BUGW = 69,

      /// <summary>
      /// MD
      /// </summary>
      e_MD = 70,
      Eins = 1,
      Zwei = 2,
      Drei = 3,
      Vier = 4,
      Fuenf = 5,
      Sechs = 6,
      Sieben = 7,
      Acht = 8,
      Neun = 9,
      Zehn = 10,

    } //enum EValues

    /// <summary>
    /// Returns 32767 cast to EValues. That is above the highest member, e_MD at 70, so it never
    /// equals a declared value and Enum.IsDefined reports false for it.
    /// </summary>
    public static EValues EValueUndefined
    {
      get
      {
        return unchecked((EValues)32767);
      }
    }

    /// <summary>
    /// Forwards to _base, so the text comes entirely from the OMEnumeration and a null _base throws
    /// NullReferenceException.
    /// </summary>
    public string GetShortDescription()
    {
      return _base.GetShortDescription();
    }

    /// <summary>
    /// Forwards in the same way as GetShortDescription and returns the long text of _base.
    /// </summary>
    public string GetLongDescription()
    {
      return _base.GetLongDescription();
    }

  } //class Faktorschluessel
} //namespace Torderel.Pws.Lug.Wrap.DT
