/*
 * Wraps a string held in DTString @base, over KostenstellennrWrapperBase. Assign stores through
 * @base and returns this. Value, the implicit string conversion and ToString all return
 * @base.Value(), so printing the wrapper gives exactly the stored text. The DTString, OMDataType
 * and OMObject conversions return @base, @base.Base and @base.Base.Base, and DisposeBaseTypes
 * disposes @base.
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
					public class Kostenstellennr : KostenstellennrWrapperBase, System.IDisposable
					{
						protected Kostenstellennr() : base()
						{
						}

						public static implicit operator Torderel.Pws.Lug.Wrap.OM.DTString(Kostenstellennr inst)
						{
							// A null wrapper maps to null rather than throwing.
							return ReferenceEquals(null, inst) ? null : inst.@base;
						}

						public static implicit operator Torderel.Pws.Lug.Wrap.OM.OMDataType(Kostenstellennr inst)
						{
							return ReferenceEquals(null, inst) ? null : inst.@base.Base;
						}

						public static implicit operator Torderel.Pws.Lug.Wrap.OM.OMObject(Kostenstellennr inst)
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
							// The IDisposable local reaches Dispose even if DTString implements it
							// explicitly; null is skipped.
							System.IDisposable disposableBase = @base;

							if (null != disposableBase)
							{
								disposableBase.Dispose();
							}
						}

						public Kostenstellennr Assign(string input)
						{
							@base.Assign(input);
							return this;
						}
						public string Value()
						{
							return @base.Value();
						}
						public static implicit operator String(Kostenstellennr inst)
						{
							// A null inst gives null.
							return ReferenceEquals(null, inst) ? null : inst.@base.Value();
						}
						public override string ToString()
						{
							return @base.Value();
						}
					}
				}
			}
		}
	}
}
