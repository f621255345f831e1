/*
 * Wraps a DTString as a string field. Assign writes through to the DTString and returns this, and
 * Value and the implicit string conversion return the stored string. Implicit operators reach
 * DTString, OMDataType and OMObject by zero, one and two Base hops, and a null wrapper yields
 * null. DisposeBaseTypes disposes the DTString.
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
    public class Nachnamen : SurnameNative
    {
        private DTString @base;

        #region Constructors
           
        /// <summary>c'tor</summary>
        protected Nachnamen()
        {
        }
           
        #endregion
           
        #region Type Conversion Operators
           
        #region Owner: DT::Nachnamen

        public static implicit operator DTString( Nachnamen inst )
        {
            // Returns null for a null Nachnamen, so callers can convert without checking first.
            return ( (null==inst) ? null : inst.@base );
        }
              
        #endregion
           
        #region Base: ::OMDataType

        public static implicit operator OMDataType( Nachnamen inst )
        {
            return ( (null==inst) ? null : inst.@base.Base );
        }
              
        #endregion
           
        #region Unique Base: ::OMObject

        public static implicit operator OMObject( Nachnamen inst )
        {
            // Goes from the DTString through OMDataType to OMObject by two Base hops.
            return ( (null==inst) ? null : inst.@base.Base.Base );
        }
              
        #endregion
           
        #endregion

		#region Access to Bases Attributes (read-only)
           
           

        /// <summary>Access is read-only</summary>
        /// <value>Unmanaged type: DT::Nachnamen::DTString</value>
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
            // Leaves an unset @base alone.
            if ( disposable != null )
                   disposable.Dispose();
           }
           
        #endregion
           
        #endregion

		#region Standard Methods
           
           

        /// <summary>Nachnamen Assign(const string&amp;)</summary>
        public Nachnamen Assign( string input )
        {
            @base.Assign( input );

            // Returning this lets an assignment be chained, e.g. n.Assign(s).Value().
            return this;
        }

           
           
        /// <summary>const string&amp; Value()</summary>
        public string Value()
        {
            return @base.Value();
        }
           
           
        /// <summary>const string&amp; DT::Nachnamen::Value()</summary>
        public static implicit operator string( Nachnamen inst )
        {
            // Same string as Value(). A null inst gives null.
            return ( (null==inst) ? null : inst.@base.Value() );
        }
           
           

		#endregion
	}
}
