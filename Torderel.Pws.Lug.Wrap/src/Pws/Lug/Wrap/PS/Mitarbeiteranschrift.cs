/*
 * Wraps an employee address by holding a MitarbeiteranschriftBasis wrapper rather than an
 * object-model type directly. Its conversions to OMAggregate and below therefore pass through that
 * wrapper's Base chain. The address fields are read-only pass-throughs to the held Basis object.
 * DisposeBaseTypes disposes that Basis wrapper.
 */
namespace Torderel.Pws.Lug.Wrap.PS
{
    using Torderel.Pws.Lug.Wrap;
    using Torderel.Pws.Lug.Wrap.DT;
    using Torderel.Pws.Lug.Wrap.OM;
    using Torderel.Pws.Lug.Wrap.PS;
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.ExceptionServices;

    public class Mitarbeiteranschrift : MitarbeiteranschriftNativeBase
    {
        /// <summary>
        /// The held Basis wrapper. From it, OMAggregate is one Base step away and OMObject four.
        /// </summary>
        private MitarbeiteranschriftBasis @base;

        protected Mitarbeiteranschrift()
        {
        }

        public static implicit operator MitarbeiteranschriftBasis(Mitarbeiteranschrift inst)
        {
            if (ReferenceEquals(null, inst))
            {
                return null;
            }
            return inst.@base;
        }

        public static implicit operator OMAggregate(Mitarbeiteranschrift inst)
        {
            if (ReferenceEquals(null, inst))
            {
                return null;
            }
            return inst.@base.Base;
        }

        public static implicit operator OMOwner(Mitarbeiteranschrift inst)
        {
            if (ReferenceEquals(null, inst))
            {
                return null;
            }
            return inst.@base.Base.Base;
        }

        public static implicit operator OMAddressable(Mitarbeiteranschrift inst)
        {
            if (ReferenceEquals(null, inst))
            {
                return null;
            }
            return inst.@base.Base.Base.Base;
        }

        public static implicit operator OMObject(Mitarbeiteranschrift inst)
        {
            if (ReferenceEquals(null, inst))
            {
                return null;
            }
            return inst.@base.Base.Base.Base.Base;
        }

        public Torderel.Pws.Lug.Wrap.DT.Text40 Anschriftenzusatz
        {
            get
            {
                return this.@base.Anschriftenzusatz;
            }
        }

        public Torderel.Pws.Lug.Wrap.DT.PLZ_Ausland Duevo_PLZ
        {
            get
            {
                return this.@base.Duevo_PLZ;
            }
        }

        public Torderel.Pws.Lug.Wrap.DT.Hausnummer MA_Hausnr
        {
            get
            {
                return this.@base.MA_Hausnr;
            }
        }

        public Torderel.Pws.Lug.Wrap.DT.Ortsname34 MA_Ort
        {
            get
            {
                return this.@base.MA_Ort;
            }
        }

        public Torderel.Pws.Lug.Wrap.DT.Strassenname MA_Strasse
        {
            get
            {
                return this.@base.MA_Strasse;
            }
        }

        /// <summary>
        /// Base returns the Basis wrapper, not an object-model layer. Code walking Base chains must
        /// go one level further here than in classes that hold an OMAggregate directly.
        /// </summary>
        public MitarbeiteranschriftBasis Base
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
    }
}
