/*
 * Wraps the person-group code type as an OMEnumeration and converts it to OMDataType and OMObject
 * along the Base chain. It also defines EValues, the list of codes, and EValueUndefined, a value
 * that matches none of them. DisposeBaseTypes disposes the wrapped enumeration.
 */
namespace Torderel.Pws.Lug.Wrap.DT
{
    using Torderel.Pws.Lug.Wrap;
    using Torderel.Pws.Lug.Wrap.OM;
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.ExceptionServices;

    public class Personengruppenschluessel : PersonengruppenschluesselNativeBase
    {
        /// <summary>
        /// The enumeration layer. OMDataType is one Base step below it and OMObject two.
        /// </summary>
        private OMEnumeration @base;

        protected Personengruppenschluessel()
        {
        }

        public static implicit operator OMEnumeration(Personengruppenschluessel inst)
        {
            if (ReferenceEquals(null, inst))
            {
                return null;
            }
            return inst.@base;
        }

        public static implicit operator OMDataType(Personengruppenschluessel inst)
        {
            if (ReferenceEquals(null, inst))
            {
                return null;
            }
            return inst.@base.Base;
        }

        public static implicit operator OMObject(Personengruppenschluessel inst)
        {
            if (ReferenceEquals(null, inst))
            {
                return null;
            }
            return inst.@base.Base.Base;
        }

        public OMEnumeration Base
        {
            get
            {
                return this.@base;
            }
        }

        protected override void DisposeBaseTypes()
        {
            IDisposable disposable = this.@base;
            if (disposable != null)
            {
                disposable.Dispose();
            }
        }

        /// <summary>
        /// 32767 is short.MaxValue and equals no EValues member. The cast compiles and runs because
        /// a C# enum accepts any value of its underlying int type.
        /// </summary>
        public static EValues EValueUndefined
        {
            get
            {
                return (EValues)32767;
            }
        }

        /// <summary>
        /// Each member's value equals the number in its name, mostly written in hex: for example
        /// 0x65 is 101 and 0x8c is 140. The list has gaps such as 115, 117 and 125 to 139. Casting
        /// one of those numbers gives an unnamed value for which Enum.IsDefined returns false.
        /// </summary>
        public enum EValues
        {
            Code101 = 0x65,

            Code102 = 0x66,

            Code103 = 0x67,

            Code104 = 0x68,

            Code105 = 0x69,

            Code106 = 0x6a,

            Code107 = 0x6b,

            Code108 = 0x6c,

            Code109 = 0x6d,

            Code110 = 0x6e,

            Code111 = 0x6f,

            Code112 = 0x70,

            Code113 = 0x71,

            Code114 = 0x72,

            Code116 = 0x74,

            Code118 = 0x76,

            Code119 = 0x77,

            /// <summary>
            /// Code120, Code190 and Code900 are written in decimal. Code900 is far above the other
            /// codes but still below EValueUndefined.
            /// </summary>
            Code120 = 120,

            Code121 = 0x79,

            Code122 = 0x7a,

            Code123 = 0x7b,

            Code124 = 0x7c,

            Code127 = 0x7f,

            Code140 = 0x8c,

            Code141 = 0x8d,

            Code142 = 0x8e,

            Code143 = 0x8f,

            Code144 = 0x90,

            Code149 = 0x95,

            Code190 = 190,

            Code900 = 900,
            Code130 = 130,
            Value101 = Code101,
            Value102 = Code102,
            Value103 = Code103,
            Value104 = Code104,
            Value105 = Code105,
            Value106 = Code106,
            Value107 = Code107,
            Value108 = Code108,
            Value109 = Code109,
            Value110 = Code110,
            Value111 = Code111,
            Value112 = Code112,
            Value113 = Code113,
            Value114 = Code114,
            Value116 = Code116,
            Value118 = Code118,
            Value119 = Code119,
            Value120 = Code120,
            Value121 = Code121,
            Value122 = Code122,
            Value123 = Code123,
            Value124 = Code124,
            Value127 = Code127,
            Value140 = Code140,
            Value141 = Code141,
            Value142 = Code142,
            Value143 = Code143,
            Value144 = Code144,
            Value149 = Code149,
            Value190 = Code190,
            Value900 = Code900,
            Normalfall__Arbeitnehmer_ohne_besondere_Merkmale = Code101,
            Mehrfachbeschäftigung_als_Minijobber____McB = Code106,
            Bezieher_von_Arbeitslosengeld_I__Arbeitslosengeld_Kurzarbeitergeld_Eingliederungszuschuss = Code108,
            Bezieher_von_Krankengeld = Code109,
            Bezieher_von_Übergangsgeld = Code110,
            Bezieher_von_Mutterschaftsgeld = Code119,
            Aushilfe_in_der_Land__und_Forstwirtschaft = Code120,
            Helfender_Familienangehöriger_in_der_Land__und_Forstwirtschaft = Code130
        }
    }
}
