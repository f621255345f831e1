/*
 * Wraps an enumeration field kept in an OMEnumeration object, @base, over
 * AenderungsquelleWrapperBase. EValues lists the named values, and EValueUndefined gives a
 * sentinel outside them. The object conversions return @base, @base.Base or @base.Base.Base with
 * null mapped to null, and DisposeBaseTypes disposes @base.
 */
using System;
using Torderel.Pws.Lug.Wrap.OM;

namespace Torderel
{
	namespace Pws
	{
		namespace Lug
		{
			namespace Wrap
			{
				namespace DT
				{
					public class Aenderungsquelle : AenderungsquelleWrapperBase, System.IDisposable
					{
						protected Aenderungsquelle() : base()
						{
						}

						/// <summary>
						/// Backed by int; the named members run contiguously from 0 to 16, with
						/// Zero and One holding 0 and 1.
						/// </summary>
						public enum EValues
						{
							Zero = 0,
							One = 1,
							e_PmscImport = 2,
							e_RekiImport = 3,
							e_ImportAssi = 4,
							e_StammImp = 5,
							OleImport = 6,
							e_VorerfOnline = 7,
							e_Erbe = 8,
							e_KkrMaGrUebern = 9,
							e_KostStUebern = 10,
							e_KostTrUebern = 11,
							e_SddAbgleich = 12,
							e_MdtMaGrUebern = 13,
							e_LAAssistent = 14,
							e_Connect = 15,
							e_LOVI = 16,
        LUG = One,
        LohnDecoupledAPI = e_Connect,
						}

						public static EValues EValueUndefined
						{
							get
							{
								// 32767 lies above every named member (0 to 16), so it never
								// collides with one, and Enum.IsDefined returns false for it.
								return (EValues) 32767;
							}
						}

						public static implicit operator OMEnumeration(Aenderungsquelle inst)
						{
							// A null wrapper yields a null OMEnumeration.
							return ReferenceEquals(null, inst) ? null : inst.@base;
						}

						public static implicit operator OMDataType(Aenderungsquelle inst)
						{
							return ReferenceEquals(null, inst) ? null : inst.@base.Base;
						}

						public static implicit operator OMObject(Aenderungsquelle inst)
						{
							return ReferenceEquals(null, inst) ? null : inst.@base.Base.Base;
						}

						// OM concatenated native class
						private OMEnumeration @base;

						public OMEnumeration Base
						{
							get { return @base; }
						}

						/// <summary>
						/// Method that's called by Dispose() i.e. by derived class(s).
						/// This is responsible for releasing the memory(s) of all inner the object(s)
						/// that's also a dependent type(s).
						/// </summary>
						protected override void DisposeBaseTypes()
						{
							System.IDisposable disposableBase = @base;

							if (null != disposableBase)
							{
								disposableBase.Dispose();
							}
						}
					}
				}
			}
		}
	}
}
