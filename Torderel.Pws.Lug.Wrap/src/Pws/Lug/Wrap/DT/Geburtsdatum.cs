/*
 * Wraps a Datum as a DateTime-valued field. The wrapper adds forwarding calls to the Datum that
 * return Monatstag, Jahresmonat and Jahre values. Assign and Value act on the DTDate (@base.Base),
 * while IsDefined and ConvToOFL act on the OMDataType two hops down. Implicit operators cover the
 * chain Datum → DTDate → OMDataType → OMObject, and a null wrapper maps to null at each step.
 * DisposeBaseTypes disposes only the wrapped Datum.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using Torderel.Pws.Lug.Wrap.OM;
using Torderel.Pws.Lug.Wrap.TC;
using Torderel.Pws.Lug.Wrap.USR;
using Torderel.Pws.Lug.Wrap.UT;
using Torderel.Pws.Lug.Cnet;
using Torderel.Pws.Lug.Wrap.TL;

namespace Torderel.Pws.Lug.Wrap.DT
{
    /// <summary>
    /// Lifetime handling comes from BirthDateNative. The wrapped Datum is the only state this class
    /// adds.
    /// </summary>
    public class Geburtsdatum : BirthDateNative
    {
        private Datum @base;

        #region Constructors
           
        /// <summary>c'tor</summary>
        protected Geburtsdatum()
        {
        }
           
        #endregion
           
        #region Type Conversion Operators
           
        #region Owner: DT::Geburtsdatum

        public static implicit operator Datum( Geburtsdatum inst )
        {
            return ( (null==inst) ? null : inst.@base );
        }
              
        #endregion
           
        #region Base: DT::Datum

        public static implicit operator DTDate( Geburtsdatum inst )
        {
            // The null check stops the hop to @base.Base from running on a null wrapper, so the
            // result is null rather than an exception.
            return ( (null==inst) ? null : inst.@base.Base );
        }
              
        #endregion
           
        #region Base: ::OMDataType

        public static implicit operator OMDataType( Geburtsdatum inst )
        {
            return ( (null==inst) ? null : inst.@base.Base.Base );
        }
              
        #endregion
           
        #region Unique Base: ::OMObject

        public static implicit operator OMObject( Geburtsdatum inst )
        {
            // Three Base hops reach the OMObject: Datum to DTDate, DTDate to OMDataType, and
            // OMDataType to OMObject.
            return ( (null==inst) ? null : inst.@base.Base.Base.Base );
        }
              
        #endregion
           
        #endregion

		#region Access to Bases Attributes (read-only)
           
           

        /// <summary>Access is read-only</summary>
        /// <value>Unmanaged type: DT::Geburtsdatum::Datum</value>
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
               
            // Disposes the wrapped Datum only when the field is set.
            IDisposable disposable = @base;
            if ( disposable != null )
                   disposable.Dispose();
           }
           
        #endregion
           
        #endregion

		#region Standard Methods
           
           

        /// <summary>Geburtsdatum Assign(System.DateTime)</summary>
        public Geburtsdatum Assign( DateTime input )
        {
            // Stores the DateTime in the DTDate and returns this Geburtsdatum, which allows calls
            // like g.Assign(d).IsDefined().
            @base.Base.Assign( input );

            return this;
        }

           
           

        /// <summary>Monatstag liefere_Tag()</summary>
        public Monatstag liefere_Tag()
        {
            // Unlike Assign and Value, this call and the two after it go to the Datum itself, not
            // down its Base chain.
            return @base.liefere_Tag();
        }

           
           

        /// <summary>Jahresmonat liefere_Monat()</summary>
        public Jahresmonat liefere_Monat()
        {
            return @base.liefere_Monat();
        }

           
           

        /// <summary>Jahre liefere_Jahr()</summary>
        public Jahre liefere_Jahr()
        {
            return @base.liefere_Jahr();
        }

        /// <summary>TLOutputFormat ConvToOFL(string&amp;, TLOutputFormat.EDevice, TLOutputFormat)</summary>
        public TLOutputFormat ConvToOFL( out string buffer, TLOutputFormat.EDevice iDevice, TLOutputFormat format )
        {
            // Only the overload that takes an explicit TLOutputFormat is offered here. The call
            // goes to the OMDataType level.
            return @base.Base.Base.ConvToOFL( out buffer, iDevice, format );
        }

           
           
        /// <summary>System.DateTime Value()</summary>
        public DateTime Value()
        {
            // Reads from the DTDate, the same source as the implicit DateTime operator below.
            return @base.Base.Value();
        }
           
           
           
        /// <summary>System.DateTime DT::Datum::Value()</summary>
        public static implicit operator DateTime( Geburtsdatum inst )
        {
            return inst.@base.Base.Value();
        }
           
           
           
        /// <summary>bool IsDefined()</summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool IsDefined()
        {
            // The bool return is marshaled as one byte, per the U1 attribute above the method.
            return @base.Base.Base.IsDefined();
        }
           
           

		#endregion
	}
}
