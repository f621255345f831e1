/*
 * Wraps a text value kept in a DTString object, the @base field, on top of
 * VorUndNachnameWrapperBase. Strings go in through Assign and come back through Value or the
 * implicit string conversion, each forwarding to @base. The object conversions return @base or its
 * Base layers, and DisposeBaseTypes disposes @base.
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
					public class Vor_und_Nachname : VorUndNachnameWrapperBase, System.IDisposable
					{
						protected Vor_und_Nachname() : base()
						{
						}

						public static implicit operator Torderel.Pws.Lug.Wrap.OM.DTString(Vor_und_Nachname inst)
						{
							return ReferenceEquals(null, inst) ? null : inst.@base;
						}

						public static implicit operator Torderel.Pws.Lug.Wrap.OM.OMDataType(Vor_und_Nachname inst)
						{
							// One Base step per wider type, with null wrappers mapping to null.
							return ReferenceEquals(null, inst) ? null : inst.@base.Base;
						}

						public static implicit operator Torderel.Pws.Lug.Wrap.OM.OMObject(Vor_und_Nachname inst)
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

						public Vor_und_Nachname Assign(string input)
						{
							// The wrapper adds no checks of its own and returns this for chaining.
							@base.Assign(input);
							return this;
						}
						public string Value()
						{
							return @base.Value();
						}
						public static implicit operator String(Vor_und_Nachname inst)
						{
							// A null wrapper gives null.
							return ReferenceEquals(null, inst) ? null : inst.@base.Value();
						}
					}
				}
			}
		}
	}
}
