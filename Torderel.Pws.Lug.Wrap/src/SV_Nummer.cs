/*
 * Wraps a field whose @base is a plain OMDataType, so it has no typed Assign or Value. It renders
 * its content as output text through ConvToOFL and as SQL text through ConvToSQL, both forwarded
 * unchanged to @base. Its conversions are one step shorter than in the other wrappers: @base is
 * the OMDataType and @base.Base the OMObject.
 */
using System;
using Torderel.Pws.Lug.Wrap.OM;
using Torderel.Pws.Lug.Wrap.TL;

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
					public class SV_Nummer : SvNummerWrapperBase, System.IDisposable
					{
						protected SV_Nummer() : base()
						{
						}

						public TLOutputFormat ConvToOFL(out string buffer, TLOutputFormat.EDevice device, TLOutputFormat format)
						{
							return @base.ConvToOFL(out buffer, device, format);
						}

						public string ConvToSQL()
						{
							return @base.ConvToSQL();
						}

						public static implicit operator Torderel.Pws.Lug.Wrap.OM.OMDataType(SV_Nummer inst)
						{
							return ReferenceEquals(null, inst) ? null : inst.@base;
						}

						public static implicit operator Torderel.Pws.Lug.Wrap.OM.OMObject(SV_Nummer inst)
						{
							return ReferenceEquals(null, inst) ? null : inst.@base.Base;
						}

						// OM concatenated native class
						private Torderel.Pws.Lug.Wrap.OM.OMDataType @base;

						public Torderel.Pws.Lug.Wrap.OM.OMDataType Base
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
