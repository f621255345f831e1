/*
 * Wraps a one-byte signed value kept in a DTChar object, the @base field, on a class that also
 * derives from IndicatorNative. Assign, Value and the sbyte conversion all forward to @base, the
 * object conversions expose @base or its Base layers, and DisposeBaseTypes disposes @base.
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
					public class Kennzeichen : IndicatorNative, System.IDisposable
					{
						protected Kennzeichen() : base()
						{
						}

						public static implicit operator Torderel.Pws.Lug.Wrap.OM.DTChar(Kennzeichen inst)
						{
							return ReferenceEquals(null, inst) ? null : inst.@base;
						}

						public static implicit operator Torderel.Pws.Lug.Wrap.OM.OMDataType(Kennzeichen inst)
						{
							// Each wider conversion takes one more Base step, and null still maps
							// to null.
							return ReferenceEquals(null, inst) ? null : inst.@base.Base;
						}

						public static implicit operator Torderel.Pws.Lug.Wrap.OM.OMObject(Kennzeichen inst)
						{
							return ReferenceEquals(null, inst) ? null : inst.@base.Base.Base;
						}

						// OM concatenated native class
						private Torderel.Pws.Lug.Wrap.OM.DTChar @base;

						public Torderel.Pws.Lug.Wrap.OM.DTChar Base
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
							// Typing the local as IDisposable reaches Dispose even if DTChar
							// implements it explicitly; a null @base means nothing to release.
							System.IDisposable disposableBase = @base;

							if (null != disposableBase)
							{
								disposableBase.Dispose();
							}
						}

						public Kennzeichen Assign(sbyte input)
						{
							@base.Assign(input);
							return this;
						}
						public sbyte Value()
						{
							return @base.Value();
						}
						public static implicit operator sbyte(Kennzeichen inst)
						{
							// Unlike the object conversions, inst is dereferenced directly, so it
							// must not be null.
							return inst.@base.Value();
						}
					}
				}
			}
		}
	}
}
