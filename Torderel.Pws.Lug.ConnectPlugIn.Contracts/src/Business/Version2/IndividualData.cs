/*
 * Exposes eight sets of free-form individual data for the v2-only hr individual-data resource.
 * Each set is a long name, a short name, a nullable Date and a nullable amount, and each field is
 * bound to its own payroll field identifier. The type shares class identifier 6993 with TaxCard.
 * Nothing ties the four fields of a set together beyond their numeric suffix, so any subset may be
 * filled.
 */
namespace Torderel.Pws.Lug.ConnectPlugIn.Contracts.Business.Version2
{
    using System;
    using System.Runtime.Serialization;
    using Torderel.Connect.Contracts;
    using Torderel.Connect.Contracts.Rest;
    using Torderel.Framework.ServiceBus;
    using Torderel.Pws.Lug.GenericDataExchange.Contracts.Attributes;

    [Serializable]
    [DataContract]
    [CLSCompliant(false)]
    [DsbKnownType]
    [RestResourceObject("hr", "v2", "individual-data")]
    [ApiVersion(2)]
    [LugFieldInfoAttribute(6993, true, false)]
    public sealed class IndividualData : ServiceBusObject
    {
        /// <summary>
        /// The names and date of set n take consecutive identifiers starting at 7074 + 3(n - 1):
        /// set 1 uses 7074, 7075 and 7076, and set 2 uses 7077, 7078 and 7079.
        /// </summary>
        [DataMember]
        [LugFieldInfoAttribute(7074, true, false)]
        public string LongFieldName
        {
            get;
            set;
        }

        [DataMember]
        [LugFieldInfoAttribute(7075, true, false)]
        public string ShortFieldName
        {
            get;
            set;
        }

        /// <summary>
        /// Dates use the contracts' Date type, not DateTime, wrapped in Nullable so that an absent
        /// date is null.
        /// </summary>
        [DataMember]
        [LugFieldInfoAttribute(7076, true, false)]
        public Date? Date
        {
            get;
            set;
        }

        /// <summary>
        /// Amounts run in a separate sequence at 9337 + n, so set 1 maps to 9338 and set 8 to 9345;
        /// they are not interleaved with the name and date identifiers.
        /// </summary>
        [DataMember]
        [LugFieldInfoAttribute(9338, true, false)]
        public double? Amount
        {
            get;
            set;
        }

        /// <summary>
        /// The first set has no suffix and later sets append 2 to 8, so any name pattern over these
        /// members has to treat set 1 separately.
        /// </summary>
        [DataMember]
        [LugFieldInfoAttribute(7077, true, false)]
        public string LongFieldName2
        {
            get;
            set;
        }

        [DataMember]
        [LugFieldInfoAttribute(7078, true, false)]
        public string ShortFieldName2
        {
            get;
            set;
        }

        [DataMember]
        [LugFieldInfoAttribute(7079, true, false)]
        public Date? Date2
        {
            get;
            set;
        }

        /// <summary>
        /// Each amount is a double?, so values are binary floating point and a decimal such as 0.1
        /// is not stored exactly.
        /// </summary>
        [DataMember]
        [LugFieldInfoAttribute(9339, true, false)]
        public double? Amount2
        {
            get;
            set;
        }

        [DataMember]
        [LugFieldInfoAttribute(7080, true, false)]
        public string LongFieldName3
        {
            get;
            set;
        }

        [DataMember]
        [LugFieldInfoAttribute(7081, true, false)]
        public string ShortFieldName3
        {
            get;
            set;
        }

        [DataMember]
        [LugFieldInfoAttribute(7082, true, false)]
        public Date? Date3
        {
            get;
            set;
        }

        [DataMember]
        [LugFieldInfoAttribute(9340, true, false)]
        public double? Amount3
        {
            get;
            set;
        }

        /// <summary>
        /// Set 4 follows the same pattern: 7074 + 9 gives 7083 for the long name, then 7084 and
        /// 7085, with amount 9337 + 4 = 9341.
        /// </summary>
        [DataMember]
        [LugFieldInfoAttribute(7083, true, false)]
        public string LongFieldName4
        {
            get;
            set;
        }

        [DataMember]
        [LugFieldInfoAttribute(7084, true, false)]
        public string ShortFieldName4
        {
            get;
            set;
        }

        [DataMember]
        [LugFieldInfoAttribute(7085, true, false)]
        public Date? Date4
        {
            get;
            set;
        }

        [DataMember]
        [LugFieldInfoAttribute(9341, true, false)]
        public double? Amount4
        {
            get;
            set;
        }

        [DataMember]
        [LugFieldInfoAttribute(7086, true, false)]
        public string LongFieldName5
        {
            get;
            set;
        }

        [DataMember]
        [LugFieldInfoAttribute(7087, true, false)]
        public string ShortFieldName5
        {
            get;
            set;
        }

        [DataMember]
        [LugFieldInfoAttribute(7088, true, false)]
        public Date? Date5
        {
            get;
            set;
        }

        [DataMember]
        [LugFieldInfoAttribute(9342, true, false)]
        public double? Amount5
        {
            get;
            set;
        }

        /// <summary>
        /// Set 6 starts at 7074 + 15 = 7089.
        /// </summary>
        [DataMember]
        [LugFieldInfoAttribute(7089, true, false)]
        public string LongFieldName6
        {
            get;
            set;
        }

        [DataMember]
        [LugFieldInfoAttribute(7090, true, false)]
        public string ShortFieldName6
        {
            get;
            set;
        }

        [DataMember]
        [LugFieldInfoAttribute(7091, true, false)]
        public Date? Date6
        {
            get;
            set;
        }

        [DataMember]
        [LugFieldInfoAttribute(9343, true, false)]
        public double? Amount6
        {
            get;
            set;
        }

        [DataMember]
        [LugFieldInfoAttribute(7092, true, false)]
        public string LongFieldName7
        {
            get;
            set;
        }

        [DataMember]
        [LugFieldInfoAttribute(7093, true, false)]
        public string ShortFieldName7
        {
            get;
            set;
        }

        [DataMember]
        [LugFieldInfoAttribute(7094, true, false)]
        public Date? Date7
        {
            get;
            set;
        }

        [DataMember]
        [LugFieldInfoAttribute(9344, true, false)]
        public double? Amount7
        {
            get;
            set;
        }

        /// <summary>
        /// Set 8 closes both runs, with names and date at 7095 to 7097 and the amount at 9345.
        /// </summary>
        [DataMember]
        [LugFieldInfoAttribute(7095, true, false)]
        public string LongFieldName8
        {
            get;
            set;
        }

        [DataMember]
        [LugFieldInfoAttribute(7096, true, false)]
        public string ShortFieldName8
        {
            get;
            set;
        }

        [DataMember]
        [LugFieldInfoAttribute(7097, true, false)]
        public Date? Date8
        {
            get;
            set;
        }

        [DataMember]
        [LugFieldInfoAttribute(9345, true, false)]
        public double? Amount8
        {
            get;
            set;
        }
    }
}
