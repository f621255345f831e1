/*
 * Wraps a DTString as a string-valued field. Assign stores into the DTString and returns the
 * wrapper, and Value and the implicit string operator read it. Implicit operators convert to
 * DTString, OMDataType or OMObject by following Base zero, one or two times, and a null wrapper
 * gives null. DisposeBaseTypes disposes the DTString.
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
    public class Vornamen : GivenNameNative
    {
        private DTString @base;

        #region Constructors
           
        /// <summary>c'tor</summary>
        protected Vornamen()
        {
        }
           
        #endregion
           
        #region Type Conversion Operators
           
        #region Owner: DT::Vornamen

        public static implicit operator DTString( Vornamen inst )
        {
            // Converts a null Vornamen to null instead of throwing.
            return ( (null==inst) ? null : inst.@base );
        }
              
        #endregion
           
        #region Base: ::OMDataType

        public static implicit operator OMDataType( Vornamen inst )
        {
            return ( (null==inst) ? null : inst.@base.Base );
        }
              
        #endregion
           
        #region Unique Base: ::OMObject

        public static implicit operator OMObject( Vornamen inst )
        {
            // Reaches OMObject through two Base hops, via OMDataType.
            return ( (null==inst) ? null : inst.@base.Base.Base );
        }
              
        #endregion
           
        #endregion

		#region Access to Bases Attributes (read-only)
           
           

        /// <summary>Access is read-only</summary>
        /// <value>Unmanaged type: DT::Vornamen::DTString</value>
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
            // Disposes the DTString only when one is held.
            if ( disposable != null )
                   disposable.Dispose();
           }
           
        #endregion
           
        #endregion

		#region Standard Methods
           
           

        /// <summary>Vornamen Assign(const string&amp;)</summary>
        public Vornamen Assign( string input )
        {
            @base.Assign( input );

            // Returns this so that calls chain, e.g. v.Assign(s).Value().
            return this;
        }

           
           
        /// <summary>const string&amp; Value()</summary>
        public string Value()
        {
            return @base.Value();
        }
           
           
        /// <summary>const string&amp; DT::Vornamen::Value()</summary>
        public static implicit operator string( Vornamen inst )
        {
            // Same result as Value(). A null inst gives null.
            return ( (null==inst) ? null : inst.@base.Value() );
        }
           
           

		#endregion
	}
}
