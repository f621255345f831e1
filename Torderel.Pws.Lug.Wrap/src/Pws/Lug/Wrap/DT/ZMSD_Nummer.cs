/*
 * Wraps a DTLong as an int-valued field. Assign stores an int in the DTLong and returns the
 * wrapper, and Value and the implicit int operator read the stored value back. Implicit operators
 * expose DTLong → OMDataType → OMObject, each one a Base hop further, and each maps null to null.
 * DisposeBaseTypes disposes the DTLong.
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
    public class ZMSD_Nummer : NumberNative
    {
        private DTLong @base;

        #region Constructors
           
        /// <summary>c'tor</summary>
        protected ZMSD_Nummer()
        {
        }
           
        #endregion
           
        #region Type Conversion Operators
           
        #region Owner: DT::ZMSD_Nummer

        public static implicit operator DTLong( ZMSD_Nummer inst )
        {
            // A null wrapper converts to null, so it can be passed where a DTLong is optional.
            return ( (null==inst) ? null : inst.@base );
        }
              
        #endregion
           
        #region Base: ::OMDataType

        public static implicit operator OMDataType( ZMSD_Nummer inst )
        {
            return ( (null==inst) ? null : inst.@base.Base );
        }
              
        #endregion
           
        #region Unique Base: ::OMObject

        public static implicit operator OMObject( ZMSD_Nummer inst )
        {
            // Reaches OMObject through two Base hops, via OMDataType.
            return ( (null==inst) ? null : inst.@base.Base.Base );
        }
              
        #endregion
           
        #endregion

		#region Access to Bases Attributes (read-only)
           
           

        /// <summary>Access is read-only</summary>
        /// <value>Unmanaged type: DT::ZMSD_Nummer::DTLong</value>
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
               
            // Skips disposal when no DTLong is held.
            IDisposable disposable = @base;
            if ( disposable != null )
                   disposable.Dispose();
           }
           
        #endregion
           
        #endregion

		#region Standard Methods
           
           

        /// <summary>ZMSD_Nummer Assign(int)</summary>
        public ZMSD_Nummer Assign( int input )
        {
            // Returns this so that an assignment can be chained with a read, e.g.
            // n.Assign(42).Value().
            @base.Assign( input );

            return this;
        }

           
           
        /// <summary>int Value()</summary>
        public int Value()
        {
            return @base.Value();
        }
           
           
        /// <summary>int DT::ZMSD_Nummer::Value()</summary>
        public static implicit operator int( ZMSD_Nummer inst )
        {
            // Lets a ZMSD_Nummer be used directly in int arithmetic. It does not guard against a
            // null inst.
            return inst.@base.Value();
        }
           
           

		#endregion
	}
}
