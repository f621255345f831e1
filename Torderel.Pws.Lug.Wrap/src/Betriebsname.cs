/*
 * Wraps a string value held by a DTString in @base, over BetriebsnameWrapperBase. Assign stores
 * through @base, and Value and the string conversion read back through it. The object conversions
 * return @base, @base.Base or @base.Base.Base, and DisposeBaseTypes disposes @base.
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
					public class Betriebsname : BetriebsnameWrapperBase, System.IDisposable
					{
						protected Betriebsname() : base()
						{
						}

						public static implicit operator Torderel.Pws.Lug.Wrap.OM.DTString(Betriebsname inst)
						{
							// A null wrapper yields a null DTString instead of an exception.
							return ReferenceEquals(null, inst) ? null : inst.@base;
						}

						public static implicit operator Torderel.Pws.Lug.Wrap.OM.OMDataType(Betriebsname inst)
						{
							return ReferenceEquals(null, inst) ? null : inst.@base.Base;
						}

						public static implicit operator Torderel.Pws.Lug.Wrap.OM.OMObject(Betriebsname inst)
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
							// The IDisposable-typed local reaches Dispose even for an explicit
							// interface implementation; a null @base is skipped.
							System.IDisposable disposableBase = @base;

							if (null != disposableBase)
							{
								disposableBase.Dispose();
							}
						}

						public Betriebsname Assign(string input)
						{
							@base.Assign(input);
							return this;
						}
						public string Value()
						{
							return @base.Value();
						}
						public static implicit operator String(Betriebsname inst)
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
