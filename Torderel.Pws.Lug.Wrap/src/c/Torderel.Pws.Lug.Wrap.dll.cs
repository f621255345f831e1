/*
 * Two internal subclasses, one for each vector wrapper over VaParamInImportiereSofortmeldung, each
 * with a method that calls the static factories and then every vector operation of its base type
 * in a fixed order. Every result is discarded.
 */
namespace c {
    using Torderel.Pws.Lug.Wrap.VAST;
    using Torderel.Pws.Lug.Wrap;
    
    internal class dummy_references_for_dotnet_metadata_class_XmlSerializeableVector_VaParamInImportiereSofortmeldung : XmlSerializeableVector_VaParamInImportiereSofortmeldung {
        public dummy_references_for_dotnet_metadata_class_XmlSerializeableVector_VaParamInImportiereSofortmeldung() {
        }
        /// <summary>
        /// The order is: wrap its own native instance, reinterpret Base, create a new instance,
        /// then empty, reserve(0), push_back(null), size, clear, pop_back, Add(null) and
        /// DeleteLast.
        /// </summary>
        public void DummyMethod() {
            Torderel.Pws.Lug.Wrap.SADT.PointerVectorBase.CreateInstance(this.GetWrappedNativeInstance());
            Torderel.Pws.Lug.Wrap.SADT.PointerVectorBase.ReinterpretCast(this.Base);
            Torderel.Pws.Lug.Wrap.SADT.PointerVectorBase.CreateInstance();
            empty();
            reserve(0u);
            push_back(null);
            size();
            clear();
            pop_back();
            this.Add(null);
            this.DeleteLast();
        }
    }
    
    internal class dummy_references_for_dotnet_metadata_class_TLPointerVector_VaParamInImportiereSofortmeldung : TLPointerVector_VaParamInImportiereSofortmeldung {
        public dummy_references_for_dotnet_metadata_class_TLPointerVector_VaParamInImportiereSofortmeldung() {
        }
        /// <summary>
        /// Same sequence as the serializeable vector's method, without a ReinterpretCast step. The
        /// parameterless CreateInstance here resolves to TLPointerVectorBase's own version, which
        /// passes true.
        /// </summary>
        public void DummyMethod() {
            Torderel.Pws.Lug.Wrap.TL.TLPointerVectorBase.CreateInstance(this.GetWrappedNativeInstance());
            Torderel.Pws.Lug.Wrap.TL.TLPointerVectorBase.CreateInstance();
            empty();
            reserve(0u);
            push_back(null);
            size();
            clear();
            pop_back();
            this.Add(null);
            this.DeleteLast();
        }
    }
}
