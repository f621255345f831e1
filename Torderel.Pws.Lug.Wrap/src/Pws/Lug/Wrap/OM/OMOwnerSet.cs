/*
 * Wraps an owner set on top of OwnerSetWrapper and chains it to an OMStorableSet supertype, then
 * to OMDataType and OMObject. Each cast takes one Base step per level up that chain.
 * DisposeBaseTypes disposes only the OMStorableSet. No further members are declared here.
 */
using System;
using System.Runtime.ExceptionServices;

using Torderel.Wrap.CppCli;
using Torderel.Pws.Lug.Wrap;

namespace Torderel.Pws.Lug.Wrap.OM
{
    /// <summary>
    /// <HTML>
    /// OMOwnerSet serves as an ancestor class for <A HREF="OMObjectSet">OMObjectSet</A>.
    /// is a set of OMOwner, which has an owner semantics. It still serves no useful purpose,
    /// but it is here to provide a common ancestor better than OMGenecis
    /// </HTML>
    /// </summary>
    public class OMOwnerSet : Torderel.Pws.Lug.Wrap.OwnerSetWrapper
    {
        /// <summary>
        /// Direct supertype; all three casts start from it.
        /// </summary>
        private OMStorableSet @base = null;


        protected OMOwnerSet() : base()
        {
        }
        // ================================================
        //  Cast operators
        // ================================================
        public static implicit operator OMStorableSet(OMOwnerSet inst)
            { return ((object.ReferenceEquals(null, inst))?((OMStorableSet)null):(inst.@base)); }
        /// <summary>
        /// Two steps: the OMStorableSet, then its OMDataType.
        /// </summary>
        public static implicit operator OMDataType(OMOwnerSet inst)
            { return ((object.ReferenceEquals(null, inst))?((OMDataType)null):(inst.@base.Base)); }
        /// <summary>
        /// Three steps, owner set to OMStorableSet to OMDataType to OMObject; a null owner set
        /// gives null.
        /// </summary>
        public static implicit operator OMObject(OMOwnerSet inst)
            { return ((object.ReferenceEquals(null, inst))?((OMObject)null):(inst.@base.Base.Base)); }

        // ================================================
        //  Base supertype, if any
        // ================================================
        public OMStorableSet Base
        { get { return @base; } }

        // ================================================
        //  do not forget to Dispose any base types, if any:
        // ================================================
        protected override void DisposeBaseTypes()
        {
            // A null supertype is skipped, so no disposal is attempted.
            IDisposable disposable = @base;
            if (disposable != null) disposable.Dispose();
        }
    }
}
