/*
 * Wraps a DTLong as an int-valued field that can also be shown as text. Assign and Value read and
 * write the DTLong. ConvToStr and ToString format through the OMDataType one Base hop below it,
 * and ToString always supplies a null format. Implicit operators expose DTLong → OMDataType →
 * OMObject and turn a null wrapper into null. DisposeBaseTypes disposes the DTLong.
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
    public class Mandantennummer : ClientNumberNative
    {
        private DTLong @base;

        #region Constructors
           
        /// <summary>c'tor</summary>
        protected Mandantennummer()
        {
        }
           
        #endregion
           
        #region Type Conversion Operators
           
        #region Owner: DT::Mandantennummer

        public static implicit operator DTLong( Mandantennummer inst )
        {
            // A null Mandantennummer converts to a null DTLong rather than throwing.
            return ( (null==inst) ? null : inst.@base );
        }
              
        #endregion
           
        #region Base: ::OMDataType

        public static implicit operator OMDataType( Mandantennummer inst )
        {
            return ( (null==inst) ? null : inst.@base.Base );
        }
              
        #endregion
           
        #region Unique Base: ::OMObject

        public static implicit operator OMObject( Mandantennummer inst )
        {
            // Follows Base twice, through OMDataType, to reach OMObject.
            return ( (null==inst) ? null : inst.@base.Base.Base );
        }
              
        #endregion
           
        #endregion

		#region Access to Bases Attributes (read-only)
           
           

        /// <summary>Access is read-only</summary>
        /// <value>Unmanaged type: DT::Mandantennummer::DTLong</value>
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
            // Disposal is skipped when @base is null.
            if ( disposable != null )
                   disposable.Dispose();
           }
           
        #endregion
           
        #endregion

		#region Standard Methods
           
           

        /// <summary>Mandantennummer Assign(int)</summary>
        public Mandantennummer Assign( int input )
        {
            // Returns this, so an assignment can feed straight into another call, e.g.
            // m.Assign(3).ConvToStr(f).
            @base.Assign( input );

            return this;
        }

           
           
        /// <summary>int Value()</summary>
        public int Value()
        {
            return @base.Value();
        }
           
           
        /// <summary>int DT::Mandantennummer::Value()</summary>
        public static implicit operator int( Mandantennummer inst )
        {
            // Returns the same int as Value(). A null inst is not checked here.
            return inst.@base.Value();
        }
           
           

        /// <summary>string ConvToStr(string)</summary>
        public string ConvToStr( string format )
        {
            // The caller's format string is handed unchanged to the OMDataType's ConvToStr.
            return @base.Base.ConvToStr( format );
        }

           
        /// <summary>
        /// conversion function to string. appropriate converting function will be invoked
        /// </summary>
        /// <returns>string representing the object value</returns>
        public override string ToString()
        {
            // Used implicitly by string concatenation and interpolation, which then yield
            // ConvToStr(null).
            return @base.Base.ConvToStr( null );
        }

		#endregion
	}
}
