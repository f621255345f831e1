/*
 * Wraps a string in a DTString object, @base, over Bezeichnung5000WrapperBase. Assign passes
 * inputString to @base and returns this, while Value and the String conversion read it back; the
 * wrapper itself makes no length or content checks. The object conversions return @base or its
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
					public class Bezeichnung_5000 : Bezeichnung5000WrapperBase, System.IDisposable
					{
						protected Bezeichnung_5000() : base()
						{
						}

						public static implicit operator Torderel.Pws.Lug.Wrap.OM.DTString(Bezeichnung_5000 inst)
						{
							return ReferenceEquals(null, inst) ? null : inst.@base;
						}

						public static implicit operator Torderel.Pws.Lug.Wrap.OM.OMDataType(Bezeichnung_5000 inst)
						{
							// Each wider conversion goes one Base deeper; null stays null.
							return ReferenceEquals(null, inst) ? null : inst.@base.Base;
						}

						public static implicit operator Torderel.Pws.Lug.Wrap.OM.OMObject(Bezeichnung_5000 inst)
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
							// An IDisposable local reaches Dispose even for an explicit
							// implementation; null means nothing to release.
							System.IDisposable disposableBase = @base;

							if (null != disposableBase)
							{
								disposableBase.Dispose();
							}
						}

						public Bezeichnung_5000 Assign(String inputString)
						{
							@base.Assign(inputString);
							return this;
						}
						public String Value()
						{
							return @base.Value();
						}
						public static implicit operator String(Bezeichnung_5000 inst)
						{
							// A null inst gives null.
							return ReferenceEquals(null, inst) ? null : inst.@base.Value();
						}
					}
				}
			}
		}
	}
}
