/*
 * Wraps a string held in a DTString object, @base, over BetrieblPersNrWrapperBase. Assign, Value
 * and the implicit string conversion forward to @base without adding checks. The object
 * conversions return @base or its Base layers with null mapped to null, and DisposeBaseTypes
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
					public class BetrieblPersNr : BetrieblPersNrWrapperBase, System.IDisposable
					{
						protected BetrieblPersNr() : base()
						{
						}

						public static implicit operator Torderel.Pws.Lug.Wrap.OM.DTString(BetrieblPersNr inst)
						{
							return ReferenceEquals(null, inst) ? null : inst.@base;
						}

						public static implicit operator Torderel.Pws.Lug.Wrap.OM.OMDataType(BetrieblPersNr inst)
						{
							// @base.Base is the OMDataType layer; one more Base gives the
							// OMObject.
							return ReferenceEquals(null, inst) ? null : inst.@base.Base;
						}

						public static implicit operator Torderel.Pws.Lug.Wrap.OM.OMObject(BetrieblPersNr inst)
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
							// A null @base means nothing to dispose.
							System.IDisposable disposableBase = @base;

							if (null != disposableBase)
							{
								disposableBase.Dispose();
							}
						}

						public BetrieblPersNr Assign(string input)
						{
							// Returning this lets assignment chain, for example
							// p.Assign(s).Value().
							@base.Assign(input);
							return this;
						}
						public string Value()
						{
							return @base.Value();
						}
						public static implicit operator String(BetrieblPersNr inst)
						{
							// Like the conversions above, a null inst gives null.
							return ReferenceEquals(null, inst) ? null : inst.@base.Value();
						}
					}
				}
			}
		}
	}
}
