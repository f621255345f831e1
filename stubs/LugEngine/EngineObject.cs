/*
 * Stand-in for the native payroll engine: the base of its objects. Each object knows the chain of C++ classes it
 * is an instance of (most derived first), as the wrappers name them, so a type test or a cast of a wrapper asks
 * its native object.
 */
using System;

namespace LugEngine
{
    public abstract class EngineObject
    {
        protected EngineObject(params string[] types)
        {
            this.Types = types;
        }

        /// <summary>The C++ classes of the object, most derived first.</summary>
        public string[] Types { get; protected set; }

        public string TypeName => this.Types[0];

        /// <summary>The address of the object's block on the native heap.</summary>
        public IntPtr Address { get; internal set; }

        public bool IsOfType(string type)
        {
            return Array.IndexOf(this.Types, type) >= 0;
        }

        public virtual bool IsDefined()
        {
            return true;
        }

        public virtual void SetUndefined()
        {
        }

        /// <summary>The class id of the object's class in the schema; 0 for a class the schema does not hold.</summary>
        public virtual ushort GetClassId()
        {
            foreach (var type in this.Types)
            {
                var id = Schema.Current.ClassIdOf(type);
                if (id != 0)
                {
                    return id;
                }
            }
            return 0;
        }

        /// <summary>The object as an SQL expression.</summary>
        public virtual string ToSql()
        {
            return "NULL";
        }

        /// <summary>Called once the object has its block, before anybody reads it.</summary>
        public virtual void AfterAlloc(IntPtr block)
        {
        }

        /// <summary>Called when the block is released.</summary>
        public virtual void Released()
        {
        }
    }
}
