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

            Code900 = 900
        }
    }
}
