/*
 * Wraps an OMHistCollectionElement and offers no value accessors, only conversions along its base
 * chain and disposal. The implicit operators return the element or one of its bases by following
 * Base: OMAggregate after one hop, OMOwner after two, OMAddressable after three and OMObject after
 * four. Each operator returns null for a null wrapper. DisposeBaseTypes disposes the wrapped
 * element.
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
    public class Historische_Felder : HistoricalFieldsNative
    {
        private OMHistCollectionElement @base;

        #region Constructors
           
        /// <summary>c'tor</summary>
        protected Historische_Felder()
        {
        }
           
        #endregion
           
        #region Type Conversion Operators
           
        #region Owner: DT::Historische_Felder

        public static implicit operator OMHistCollectionElement( Historische_Felder inst )
        {
            // A null Historische_Felder converts to null instead of throwing.
            return ( (null==inst) ? null : inst.@base );
        }
              
        #endregion
           
        #region Base: ::OMAggregate

        public static implicit operator OMAggregate( Historische_Felder inst )
        {
            return ( (null==inst) ? null : inst.@base.Base );
        }
              
        #endregion
           
        #region Base: ::OMOwner

        public static implicit operator OMOwner( Historische_Felder inst )
        {
            // Two Base hops: element to OMAggregate, then OMAggregate to OMOwner.
            return ( (null==inst) ? null : inst.@base.Base.Base );
        }
              
        #endregion
           
        #region Base: ::OMAddressable

        public static implicit operator OMAddressable( Historische_Felder inst )
        {
            return ( (null==inst) ? null : inst.@base.Base.Base.Base );
        }
              
        #endregion
           
        #region Unique Base: ::OMObject

        public static implicit operator OMObject( Historische_Felder inst )
        {
            // The longest chain here: four Base hops through OMAggregate, OMOwner and
            // OMAddressable end at OMObject.
            return ( (null==inst) ? null : inst.@base.Base.Base.Base.Base );
        }
              
        #endregion
           
        #endregion

		#region Access to Bases Attributes (read-only)
           
           

        /// <summary>Access is read-only</summary>
        /// <value>Unmanaged type: DT::Historische_Felder::OMHistCollectionElement</value>
        public OMHistCollectionElement Base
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
            // Skips disposal when no element is held.
            if ( disposable != null )
                   disposable.Dispose();
           }
           
        #endregion
           
        #endregion
	}
}
