/*
 * Wraps a DTString as a string-valued field. Assign writes through to the DTString and returns the
 * wrapper so calls chain, and Value and the implicit string operator read it back. Implicit
 * operators expose the chain DTString → OMDataType → OMObject, and a null wrapper maps to null.
 * DisposeBaseTypes disposes the wrapped DTString.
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
    public class ZMSD_MDTname : MdtNameNative
    {
        private DTString @base;

        #region Constructors
           
        /// <summary>c'tor</summary>
        protected ZMSD_MDTname()
        {
        }
           
        #endregion
           
        #region Type Conversion Operators
           
        #region Owner: DT::ZMSD_MDTname

        public static implicit operator DTString( ZMSD_MDTname inst )
        {
            // A null ZMSD_MDTname yields a null DTString instead of an exception.
            return ( (null==inst) ? null : inst.@base );
        }
              
        #endregion
           
        #region Base: ::OMDataType

        public static implicit operator OMDataType( ZMSD_MDTname inst )
        {
            return ( (null==inst) ? null : inst.@base.Base );
        }
              
        #endregion
           
        #region Unique Base: ::OMObject

        public static implicit operator OMObject( ZMSD_MDTname inst )
        {
            // Two Base hops: DTString to OMDataType, then to OMObject.
            return ( (null==inst) ? null : inst.@base.Base.Base );
        }
              
        #endregion
           
        #endregion

		#region Access to Bases Attributes (read-only)
           
           

        /// <summary>Access is read-only</summary>
        /// <value>Unmanaged type: DT::ZMSD_MDTname::DTString</value>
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
               
            // Disposes the DTString only when @base has been set.
            IDisposable disposable = @base;
            if ( disposable != null )
                   disposable.Dispose();
           }
           
        #endregion
           
        #endregion

		#region Standard Methods
           
           

        /// <summary>ZMSD_MDTname Assign(const string&amp;)</summary>
        public ZMSD_MDTname Assign( string input )
        {
            @base.Assign( input );

            // Returning this allows chained calls, e.g. n.Assign(s).Value().
            return this;
        }

           
           
        /// <summary>const string&amp; Value()</summary>
        public string Value()
        {
            return @base.Value();
        }
           
           
        /// <summary>const string&amp; DT::ZMSD_MDTname::Value()</summary>
        public static implicit operator string( ZMSD_MDTname inst )
        {
            // Gives the same string as Value(). A null inst gives null, as in the reference
            // conversions.
            return ( (null==inst) ? null : inst.@base.Value() );
        }
           
           

		#endregion
	}
}
