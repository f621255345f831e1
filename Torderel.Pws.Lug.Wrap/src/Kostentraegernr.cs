/*
 * Wraps a string held in a DTString object, @base, over KostentraegernrWrapperBase. Assign writes
 * through @base. Value, the string conversion and ToString all read @base.Value(), so the text
 * form is the raw value with no formatting. The object conversions return @base or its Base
 * layers, and DisposeBaseTypes disposes @base.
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
					public class Kostentraegernr : KostentraegernrWrapperBase, System.IDisposable
					{
						protected Kostentraegernr() : base()
						{
						}

						public static implicit operator Torderel.Pws.Lug.Wrap.OM.DTString(Kostentraegernr inst)
						{
							// Null converts to null; each wider conversion adds one Base step.
							return ReferenceEquals(null, inst) ? null : inst.@base;
						}

						public static implicit operator Torderel.Pws.Lug.Wrap.OM.OMDataType(Kostentraegernr inst)
						{
							return ReferenceEquals(null, inst) ? null : inst.@base.Base;
						}

						public static implicit operator Torderel.Pws.Lug.Wrap.OM.OMObject(Kostentraegernr inst)
						{
							return ReferenceEquals(null, inst) ? null : inst.@base.Base.Base;
						}

						// OM concatenated native class
						private Torderel.Pws.Lug.Wrap.OM.DTString @base;

						public Torderel.Pws.Lug.Wrap.OM.DTString Base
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

						public Kostentraegernr Assign(string input)
						{
							// Returns this so an assignment can be chained.
							@base.Assign(input);
							return this;
						}
						public string Value()
						{
							return @base.Value();
						}
						public static implicit operator String(Kostentraegernr inst)
						{
							return ReferenceEquals(null, inst) ? null : inst.@base.Value();
						}
						public override string ToString()
						{
							// Gives the same text as Value(), unlike Betriebsnummer, which formats
							// through ConvToStr.
							return @base.Value();
						}
					}
				}
			}
		}
	}
}
