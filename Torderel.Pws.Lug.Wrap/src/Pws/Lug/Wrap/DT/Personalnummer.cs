/*
 * Wraps a DTString as a string-valued field. Assign writes a string into the DTString and returns
 * the wrapper for chaining, and Value and the implicit string operator read it back. Implicit
 * operators expose DTString → OMDataType → OMObject, each mapping a null wrapper to null.
 * DisposeBaseTypes disposes the DTString.
 */
using System;
using System.Runtime.ExceptionServices;
using Torderel.Pws.Lug.Wrap.OM;
using Torderel.Pws.Lug.Wrap.TC;
using Torderel.Pws.Lug.Wrap.USR;
using Torderel.Pws.Lug.Cnet;
using Torderel.Pws.Lug.Wrap.TL;

namespace Torderel.Pws.Lug.Wrap.DT
{
    public class Personalnummer : PersonnelNumberNative
    {
        private DTString @base;

        #region Constructors
           
        /// <summary>c'tor</summary>
        protected Personalnummer()
        {
        }
           
        #endregion
           
        #region Type Conversion Operators
           
        #region Owner: DT::Personalnummer

        public static implicit operator DTString( Personalnummer inst )
        {
            // A null Personalnummer converts to null instead of throwing.
            return ( (null==inst) ? null : inst.@base );
        }
              
        #endregion
           
        #region Base: ::OMDataType

        public static implicit operator OMDataType( Personalnummer inst )
        {
            return ( (null==inst) ? null : inst.@base.Base );
        }
              
        #endregion
           
        #region Unique Base: ::OMObject

        public static implicit operator OMObject( Personalnummer inst )
        {
            // Two Base hops, through OMDataType, lead to OMObject.
            return ( (null==inst) ? null : inst.@base.Base.Base );
        }
              
        #endregion
           
        #endregion

		#region Access to Bases Attributes (read-only)
           
           

        /// <summary>Access is read-only</summary>
        /// <value>Unmanaged type: DT::Personalnummer::DTString</value>
        public DTString Base
        {
            get
            {
                return @base;
            }
        }
           
           

        #endregion

		#region Utility Methods
           
        #region DisposeBaseTypes
           
        /// <summary>dispose base types</summary>
        protected override void DisposeBaseTypes()
        {
               
            IDisposable disposable = @base;
            // The DTString is disposed only when it is present.
            if ( disposable != null )
                   disposable.Dispose();
           }
           
        #endregion
           
        #endregion

		#region Standard Methods
           
           

        /// <summary>Personalnummer Assign(const string&amp;)</summary>
        public Personalnummer Assign( string input )
        {
            // Chaining is possible because this is returned, e.g. p.Assign(s).Value().
            @base.Assign( input );

            return this;
        }

           
           
        /// <summary>const string&amp; Value()</summary>
        public string Value()
        {
            return @base.Value();
        }
           
           
        /// <summary>const string&amp; DT::Personalnummer::Value()</summary>
        public static implicit operator string( Personalnummer inst )
        {
            // Reads the same string as Value(). A null inst gives null.
            return ( (null==inst) ? null : inst.@base.Value() );
        }
           
           

		#endregion
	}
}
