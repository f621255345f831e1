/*
 * Wraps a one-byte signed value in a DTChar object, @base, over WahrheitWrapperBase. Assign, Value
 * and the sbyte conversion forward to @base, so the sbyte is kept exactly as passed. The object
 * conversions return @base or its Base layers, and DisposeBaseTypes disposes @base.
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
					public class Wahrheit : WahrheitWrapperBase, System.IDisposable
					{
						protected Wahrheit() : base()
						{
						}

						public static implicit operator Torderel.Pws.Lug.Wrap.OM.DTChar(Wahrheit inst)
						{
							return ReferenceEquals(null, inst) ? null : inst.@base;
						}

						public static implicit operator Torderel.Pws.Lug.Wrap.OM.OMDataType(Wahrheit inst)
						{
							// One Base step per wider type; null maps to null.
							return ReferenceEquals(null, inst) ? null : inst.@base.Base;
						}

						public static implicit operator Torderel.Pws.Lug.Wrap.OM.OMObject(Wahrheit inst)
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
							System.IDisposable disposableBase = @base;

							if (null != disposableBase)
							{
								disposableBase.Dispose();
							}
						}

						public Wahrheit Assign(sbyte input)
						{
							// Stored unchanged in @base; returning this allows
							// w.Assign(1).Value().
							@base.Assign(input);
							return this;
						}
						public sbyte Value()
						{
							return @base.Value();
						}
						public static implicit operator sbyte(Wahrheit inst)
						{
							// inst is dereferenced directly and must not be null.
							return inst.@base.Value();
						}
					}
				}
			}
		}
	}
}
