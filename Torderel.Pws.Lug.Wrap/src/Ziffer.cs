/*
 * Wraps a 16-bit signed value kept in a DTShort object, the @base field, on top of
 * ZifferWrapperBase, which holds the native pointer. Assign, Value and the short conversion
 * forward to @base, the object conversions return @base or its Base layers, and DisposeBaseTypes
 * disposes @base separately from the native release.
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
					public class Ziffer : ZifferWrapperBase, System.IDisposable
					{
						protected Ziffer() : base()
						{
						}

						public static implicit operator Torderel.Pws.Lug.Wrap.OM.DTShort(Ziffer inst)
						{
							// Null maps to null, so an absent wrapper converts to an absent
							// DTShort.
							return ReferenceEquals(null, inst) ? null : inst.@base;
						}

						public static implicit operator Torderel.Pws.Lug.Wrap.OM.OMDataType(Ziffer inst)
						{
							return ReferenceEquals(null, inst) ? null : inst.@base.Base;
						}

						public static implicit operator Torderel.Pws.Lug.Wrap.OM.OMObject(Ziffer inst)
						{
							return ReferenceEquals(null, inst) ? null : inst.@base.Base.Base;
						}

						// OM concatenated native class
						private Torderel.Pws.Lug.Wrap.OM.DTShort @base;

						public Torderel.Pws.Lug.Wrap.OM.DTShort Base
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

						public Ziffer Assign(short input)
						{
							// Stored only in @base; returning this lets calls chain, as in
							// z.Assign(3).Value().
							@base.Assign(input);
							return this;
						}
						public short Value()
						{
							return @base.Value();
						}
						public static implicit operator short(Ziffer inst)
						{
							// inst must not be null, because it is dereferenced directly.
							return inst.@base.Value();
						}
					}
				}
			}
		}
	}
}
