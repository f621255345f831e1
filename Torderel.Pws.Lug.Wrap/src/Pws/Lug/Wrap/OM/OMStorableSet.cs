/*
 * Wraps the storable-set level on top of StorableSetWrapper and links it to an OMDataType
 * supertype, through which OMObject is reached. The casts return either level, Base exposes the
 * direct one, and DisposeBaseTypes disposes it. The class is not partial, so any set operations
 * are inherited from StorableSetWrapper.
 */
using System;
using System.Runtime.ExceptionServices;

using Torderel.Wrap.CppCli;
using Torderel.Pws.Lug.Wrap;

namespace Torderel.Pws.Lug.Wrap.OM
{
    /// <summary>
    /// <HTML>
    /// OMStorableSet serves as an ancestor class for <A HREF="OMObjectSet">OMObjectSet</A>
    /// and <A HREF="OMOwnerSet">OMOwnerSet</A> classes.The implementation of the
    /// basic set logic is located in this class. The set logic was developed in
    /// order to store arbitrary object types - as long as a given type supports the
    /// set logic minimal coding requirements, that means the type is at least an
    /// "OMContainer" with value semantics (copy/equality operators) for the classes
    /// that need to be stored in a set.
    /// </HTML>
    /// </summary>
    public class OMStorableSet : StorableSetWrapper
    {
        /// <summary>
        /// Direct supertype; OMOwnerSet keeps an OMStorableSet as its own supertype, so its casts
        /// to OMDataType and OMObject also pass through this field.
        /// </summary>
        private OMDataType @base = null;


        protected OMStorableSet() : base()
        {
        }
        // ================================================
        //  Cast operators
        // ================================================
        public static implicit operator OMDataType(OMStorableSet inst)
            { return ((object.ReferenceEquals(null, inst))?((OMDataType)null):(inst.@base)); }
        /// <summary>
        /// Two steps: the OMDataType supertype, then its OMObject.
        /// </summary>
        public static implicit operator OMObject(OMStorableSet inst)
            { return ((object.ReferenceEquals(null, inst))?((OMObject)null):(inst.@base.Base)); }

        // ================================================
        //  Base supertype, if any
        // ================================================
        public OMDataType Base
        { get { return @base; } }

        // ================================================
        //  do not forget to Dispose any base types, if any:
        // ================================================
        protected override void DisposeBaseTypes()
        {
            // Disposes only the OMDataType level; a null field is skipped.
            IDisposable disposable = @base;
            if (disposable != null) disposable.Dispose();
        }
    }
}
