/*
 * Wraps a DTLong as an int-valued field with string formatting. Assign and Value act on the
 * DTLong. ConvToStr and ToString go one hop down to the OMDataType, with ToString always passing a
 * null format. Implicit operators expose DTLong → OMDataType → OMObject and map null to null.
 * DisposeBaseTypes disposes the wrapped DTLong.
 */
using System;
using System.Runtime.ExceptionServices;
using Torderel.Pws.Lug.Wrap.OM;
using Torderel.Pws.Lug.Wrap.TC;
using Torderel.Pws.Lug.Wrap.USR;
using Torderel.Pws.Lug.Wrap.UT;
using Torderel.Pws.Lug.Cnet;
using Torderel.Pws.Lug.Wrap.TL;

namespace Torderel.Pws.Lug.Wrap.DT
{
    public class Betriebsstaettennr : OperatingSiteNative
    {
        private DTLong @base;

        #region Constructors
           
        /// <summary>c'tor</summary>
        protected Betriebsstaettennr()
        {
        }
           
        #endregion
           
        #region Type Conversion Operators
           
        #region Owner: DT::Betriebsstaettennr

        public static implicit operator DTLong( Betriebsstaettennr inst )
        {
            // Maps a null Betriebsstaettennr to null instead of dereferencing it.
            return ( (null==inst) ? null : inst.@base );
        }
              
        #endregion
           
        #region Base: ::OMDataType

        public static implicit operator OMDataType( Betriebsstaettennr inst )
        {
            return ( (null==inst) ? null : inst.@base.Base );
        }
              
        #endregion
           
        #region Unique Base: ::OMObject

        public static implicit operator OMObject( Betriebsstaettennr inst )
        {
            // Two hops: DTLong.Base is the OMDataType, and its Base is the OMObject.
            return ( (null==inst) ? null : inst.@base.Base.Base );
        }
              
        #endregion
           
        #endregion

		#region Access to Bases Attributes (read-only)
           
           

        /// <summary>Access is read-only</summary>
        /// <value>Unmanaged type: DT::Betriebsstaettennr::DTLong</value>
        public DTLong Base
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
            // The null check leaves an unset field alone.
            if ( disposable != null )
                   disposable.Dispose();
           }
           
        #endregion
           
        #endregion

		#region Standard Methods
           
           

        /// <summary>Betriebsstaettennr Assign(int)</summary>
        public Betriebsstaettennr Assign( int input )
        {
            // Stores the int and returns this for chaining, e.g. b.Assign(7).ToString().
            @base.Assign( input );

            return this;
        }

           
           
        /// <summary>int Value()</summary>
        public int Value()
        {
            return @base.Value();
        }
           
           
        /// <summary>int DT::Betriebsstaettennr::Value()</summary>
        public static implicit operator int( Betriebsstaettennr inst )
        {
            // Same value as Value(). Unlike the reference operators, this one has no null check.
            return inst.@base.Value();
        }
           
           

        /// <summary>string ConvToStr(string)</summary>
        public string ConvToStr( string format )
        {
            // Formatting lives on the OMDataType level, one Base hop below the DTLong, so the
            // format string is passed on unchanged.
            return @base.Base.ConvToStr( format );
        }

           
        /// <summary>
        /// conversion function to string. appropriate converting function will be invoked
        /// </summary>
        /// <returns>string representing the object value</returns>
        public override string ToString()
        {
            // Because ToString is overridden, string concatenation and interpolation of a
            // Betriebsstaettennr produce ConvToStr(null) rather than the type name.
            return @base.Base.ConvToStr( null );
        }

		#endregion
	}
}
