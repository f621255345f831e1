/*
 * Input contract for a local export. It holds optional Beraternummer and MandantenNummer values, a
 * date range from DatumVon to DatumBis, a list of years, and the OutputPath, Password and
 * TreeSelection strings. Nullable numbers and dates arrive as null when left out.
 */
namespace Torderel.Pws.LugPro.Vorgangsparameter
{ 
    using System;
    using System.Runtime.Serialization;
    using System.ServiceModel;

    [DataContract()]
    public  class VgGdPDUExportLokalParamIn : VgParameterBasisIn
{
        #region
        [DataMember()]
        public int? Beraternummer {get; set; }
        #endregion
        #region
        [DataMember()]
        public DateTime? DatumBis {get; set; }
        #endregion
        #region
        [DataMember()]
        public DateTime? DatumVon {get; set; }
        #endregion
        #region
        [DataMember()]
        public int? MandantenNummer {get; set; }
        #endregion
        #region
        [DataMember()]
        public string OutputPath {get; set; }
        #endregion
        #region
        [DataMember()]
        public string Password {get; set; }
        #endregion
        #region
        [DataMember()]
        public string TreeSelection {get; set; }
        #endregion
        #region
        /// <summary>
        /// A null array and an empty array are written differently, so the two states stay distinct
        /// after deserialization.
        /// </summary>
        [DataMember()]
        public int[] VectorJahre {get; set; }
        #endregion
} 
}
