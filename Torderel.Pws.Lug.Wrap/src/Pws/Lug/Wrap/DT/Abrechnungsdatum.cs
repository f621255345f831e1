/*
 * Wraps a Datum and exposes it as a DateTime-valued field, reaching the value through one more
 * Base hop than Datum itself. Assign and Value go directly to the DTDate (@base.Base), skipping
 * the Datum's own Assign and Value. Checks and formatting go to the OMDataType level
 * (@base.Base.Base). Implicit operators let an Abrechnungsdatum stand in for any type in its chain
 * Datum → DTDate → OMDataType → OMObject, each one a further Base hop. Its DisposeBaseTypes
 * disposes only the wrapped Datum.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;
using Torderel.Pws.Lug.Wrap.OM;
using Torderel.Pws.Lug.Wrap.TC;
using Torderel.Pws.Lug.Wrap.USR;
using Torderel.Pws.Lug.Cnet;
using Torderel.Pws.Lug.Wrap.TL;

namespace Torderel.Pws.Lug.Wrap.DT
{
    public class Abrechnungsdatum : BillingDateNative
    {
        private Datum @base;

        #region Constructors
           
        /// <summary>c'tor</summary>
        protected Abrechnungsdatum()
        {
        }
           
        #endregion
           
        #region Type Conversion Operators
           
        #region Owner: DT::Abrechnungsdatum

        public static implicit operator Datum( Abrechnungsdatum inst )
        {
            // A null Abrechnungsdatum converts to null rather than throwing. The conversions below
            // do the same before they follow Base.
            return ( (null==inst) ? null : inst.@base );
        }
              
        #endregion
           
        #region Base: DT::Datum

        public static implicit operator DTDate( Abrechnungsdatum inst )
        {
            return ( (null==inst) ? null : inst.@base.Base );
        }
              
        #endregion
           
        #region Base: ::OMDataType

        public static implicit operator OMDataType( Abrechnungsdatum inst )
        {
            return ( (null==inst) ? null : inst.@base.Base.Base );
        }
              
        #endregion
           
        #region Unique Base: ::OMObject

        public static implicit operator OMObject( Abrechnungsdatum inst )
        {
            // Follows three Base hops: Datum to DTDate to OMDataType to OMObject. For example, the
            // DTDate operator above stops after the first hop.
            return ( (null==inst) ? null : inst.@base.Base.Base.Base );
        }
              
        #endregion
           
        #endregion

		#region Access to Bases Attributes (read-only)
           
           

        /// <summary>Access is read-only</summary>
        /// <value>Unmanaged type: DT::Abrechnungsdatum::Datum</value>
        public Datum Base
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
               
            // The null check skips disposal when @base was never set. Disposing the Datum is left
            // to the Datum's own override.
            IDisposable disposable = @base;
            if ( disposable != null )
                   disposable.Dispose();
           }
           
        #endregion
           
        #endregion

		#region Standard Methods
           
           

        /// <summary>Abrechnungsdatum Assign(System.DateTime)</summary>
        public Abrechnungsdatum Assign( DateTime input )
        {
            // Writes to the DTDate that the Datum wraps and returns this Abrechnungsdatum, not the
            // Datum, so chained calls stay on this type.
            @base.Base.Assign( input );

            return this;
        }

           
           
        /// <summary>System.DateTime Value()</summary>
        public DateTime Value()
        {
            return @base.Base.Value();
        }

           
           
        /// <summary>bool IsDefined()</summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool IsDefined()
        {
            // Both IsDefined and the conversions below are OMDataType members, two hops below this
            // wrapper.
            return @base.Base.Base.IsDefined();
        }

        /// <summary>string ConvToSQL()</summary>
        public string ConvToSQL()
        {
            return @base.Base.Base.ConvToSQL();
        }

        /// <summary>string ConvToStr()</summary>
        public string ConvToStr()
        {
            // Always passes null as the format argument, so callers of this overload cannot pick a
            // format.
            return @base.Base.Base.ConvToStr( null );
        }

        /// <summary>TLOutputFormat ConvToOFL(string&amp;, TLOutputFormat.EDevice)</summary>
        public TLOutputFormat ConvToOFL( out string buffer, TLOutputFormat.EDevice iDevice )
        {
            return @base.Base.Base.ConvToOFL( out buffer, iDevice );
        }

        /// <summary>TLOutputFormat ConvToOFL(string&amp;, TLOutputFormat.EDevice, TLOutputFormat)</summary>
        public TLOutputFormat ConvToOFL( out string buffer, TLOutputFormat.EDevice iDevice, TLOutputFormat format )
        {
            return @base.Base.Base.ConvToOFL( out buffer, iDevice, format );
        }

           
           
        /// <summary>System.DateTime DT::Datum::Value()</summary>
        public static implicit operator DateTime( Abrechnungsdatum inst )
        {
            // Reads the same DTDate value as Value(). It has no null guard like the reference
            // conversions above have.
            return inst.@base.Base.Value();
        }
           
           

		#endregion
	}
}
