/*
 * Wraps a 32-bit int kept in a DTLong object, @base, over BetriebsnummerWrapperBase. Assign, Value
 * and the int conversion forward to @base. Text comes from the OMDataType layer: ConvToStr passes
 * the caller's format to @base.Base.ConvToStr, and ToString passes null. The object conversions
 * return @base or its Base layers, and DisposeBaseTypes disposes @base.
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
					public class Betriebsnummer : BetriebsnummerWrapperBase, System.IDisposable
					{
						protected Betriebsnummer() : base()
						{
						}

						public string ConvToStr(String format = null)
						{
							// Formatting is done by @base.Base, the OMDataType layer, not by the
							// DTLong itself.
							return @base.Base.ConvToStr(format);
						}

						public static implicit operator Torderel.Pws.Lug.Wrap.OM.DTLong(Betriebsnummer inst)
						{
							return ReferenceEquals(null, inst) ? null : inst.@base;
						}

						public static implicit operator Torderel.Pws.Lug.Wrap.OM.OMDataType(Betriebsnummer inst)
						{
							return ReferenceEquals(null, inst) ? null : inst.@base.Base;
						}

						public static implicit operator Torderel.Pws.Lug.Wrap.OM.OMObject(Betriebsnummer inst)
						{
							return ReferenceEquals(null, inst) ? null : inst.@base.Base.Base;
						}

						// OM concatenated native class
						private Torderel.Pws.Lug.Wrap.OM.DTLong @base;

						public Torderel.Pws.Lug.Wrap.OM.DTLong Base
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

						public Betriebsnummer Assign(int input)
						{
							@base.Assign(input);
							return this;
						}
						public int Value()
						{
							return @base.Value();
						}
						public static implicit operator int(Betriebsnummer inst)
						{
							// inst is dereferenced directly, so it must not be null.
							return inst.@base.Value();
						}

						public override string ToString()
						{
							// A null format leaves the layout to ConvToStr's own default, so
							// ToString() equals ConvToStr(null).
							return @base.Base.ConvToStr(null);
						}
					}
				}
			}
		}
	}
}
