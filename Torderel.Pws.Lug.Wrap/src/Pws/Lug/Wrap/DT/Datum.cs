/*
 * Holds the lifetime state of a wrapper that sits over a native instance. Dispose() and the
 * finalizer both funnel into Dispose(bool), and every path ends in ReleaseNative.
 */
using System;
using System.Runtime.InteropServices;
using Torderel.Pws.Lug.Wrap.OM;
using Torderel.Pws.Lug.Wrap.TC;
using Torderel.Pws.Lug.Wrap.TR;
using Torderel.Pws.Lug.Wrap.USR;
using Torderel.Pws.Lug.Cnet;
using Torderel.Pws.Lug.Wrap.TL;

namespace Torderel.Pws.Lug.Wrap.DT
{
    public class Datum : DatumNativeWrapper
    {
        private DTDate @base;

        #region Constructors
           
        /// <summary>c'tor</summary>
        protected Datum()
        {
        }
           
        #endregion
           
        #region Type Conversion Operators
           
        #region Owner: DT::Datum

        public static implicit operator DTDate( Datum inst )
        {
            return ( (null==inst) ? null : inst.@base );
        }
              
        #endregion
           
        #region Base: ::OMDataType

        public static implicit operator OMDataType( Datum inst )
        {
            return ( (null==inst) ? null : inst.@base.Base );
        }
              
        #endregion
           
        #region Unique Base: ::OMObject

        public static implicit operator OMObject( Datum inst )
        {
            return ( (null==inst) ? null : inst.@base.Base.Base );
        }
              
        #endregion
           
        #endregion

		#region Access to Bases Attributes (read-only)
           
           

        /// <summary>Access is read-only</summary>
        /// <value>Unmanaged type: DT::Datum::Datum</value>
        public DTDate Base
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
            if ( disposable != null )
                   disposable.Dispose();
           }
           
        #endregion
           
        #endregion

		#region Standard Methods
           
           

        /// <summary>Datum Assign(System.DateTime)</summary>
        public Datum Assign( DateTime input )
        {
            @base.Assign( input );

            return this;
        }

           
           
        /// <summary>System.DateTime Value()</summary>
        public DateTime Value()
        {
            return @base.Value();
        }

           
           
        /// <summary>string ConvToSQL()</summary>
        public string ConvToSQL()
        {
            return @base.Base.ConvToSQL();
        }

        /// <summary>TLOutputFormat ConvToOFL(string&amp;, TLOutputFormat.EDevice)</summary>
        public TLOutputFormat ConvToOFL( out string buffer, TLOutputFormat.EDevice iDevice )
        {
            return @base.Base.ConvToOFL( out buffer, iDevice );
        }

        /// <summary>TLOutputFormat ConvToOFL(string&amp;, TLOutputFormat.EDevice, TLOutputFormat)</summary>
        public TLOutputFormat ConvToOFL( out string buffer, TLOutputFormat.EDevice iDevice, TLOutputFormat format )
        {
            return @base.Base.ConvToOFL( out buffer, iDevice, format );
        }

           
           
        /// <summary>System.DateTime Datum::Value()</summary>
        public static implicit operator DateTime( Datum inst )
        {
            return inst.@base.Value();
        }
           
           
           
        /// <summary>bool IsDefined()</summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool IsDefined()
        {
            return @base.Base.IsDefined();
        }
           
           

		#endregion
	}
}
