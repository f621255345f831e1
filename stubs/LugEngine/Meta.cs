/*
 * Stand-in for the native payroll engine: its schema metadata as the MOFL records (StimMeta) give it out, built
 * from the schema. A group holds one persistent aggregate record per class and, for each, its attributes: the
 * values of the class and of its embedded parts under their full attriplex ("Familienname von Name von
 * MA_Allgemeine_Daten"), and for a history array or a reference an owner attribute whose sub-attributes are
 * named relative to the entry or the referenced record (a history entry's attributes have the aggregate as their
 * attriplex root, a referenced record's none). Each record keeps its fields in its block at the offsets
 * of the native 32-bit layout (strings as 4-byte handles of the heap).
 */
using System.Collections.Generic;
using System.Linq;

namespace LugEngine
{
    public class MetaGroup : EngineObject
    {
        public MetaGroup(string[] types) : base(types)
        {
        }

        public List<MetaPersagg> Persaggs { get; } = new List<MetaPersagg>();

        public IEnumerable<MetaAttribute> AllAttributes => this.Persaggs.SelectMany(p => p.Attributes).SelectMany(a => a.WithSubAttributes());

        /// <summary>The metadata of every persistent class of the schema (one with a class id).</summary>
        public static MetaGroup Create(string[] types)
        {
            var group = new MetaGroup(types);
            NativeHeap.Alloc(group);
            foreach (var cls in Schema.Current.Classes.Where(c => c.Id != 0))
            {
                var persagg = new MetaPersagg(group, cls);
                NativeHeap.Alloc(persagg, 32);
                group.Persaggs.Add(persagg);
                persagg.AddAttributes(cls, string.Empty, null);
            }
            return group;
        }

        public MetaAttribute FindAttributeByFieldId(int fieldId)
        {
            return this.AllAttributes.FirstOrDefault(a => a.FieldId == fieldId);
        }

        /// <summary>The attribute with the attriplex, searched among the owner attributes too when withSubAttributes.</summary>
        public MetaAttribute FindAttributeByAttriplex(string attriplex, bool withSubAttributes)
        {
            var attributes = withSubAttributes ? this.AllAttributes : this.Persaggs.SelectMany(p => p.Attributes);
            return attributes.FirstOrDefault(a => a.Attriplex == attriplex);
        }

        public MetaPersagg GetMetaPersAgg(string name)
        {
            return this.Persaggs.FirstOrDefault(p => p.Name == name);
        }
    }

    /// <summary>Name at 0, class id at 4, set attriplex at 12, select filter at 16.</summary>
    public class MetaPersagg : Block
    {
        private readonly ClassDef cls;

        public MetaPersagg(MetaGroup group, ClassDef cls) : base(new[] { "StimMetaPersagg" })
        {
            this.Group = group;
            this.cls = cls;
        }

        public MetaGroup Group { get; }

        public string Name => this.cls.Name;

        public List<MetaAttribute> Attributes { get; } = new List<MetaAttribute>();

        public List<MetaKeySegment> KeySegments { get; } = new List<MetaKeySegment>();

        public override void AfterAlloc(System.IntPtr block)
        {
            this.WriteString(0, this.cls.Name);
            this.WriteInt32(4, this.cls.Id);
            this.WriteString(12, this.cls.SetAttriplex);
            this.WriteString(16, this.cls.SelectFilter);
            foreach (var segment in this.cls.KeySegments)
            {
                var attribute = this.cls.Attributes.FirstOrDefault(a => a.Name == segment);
                var keySegment = new MetaKeySegment(segment, attribute?.FieldId ?? -1);
                NativeHeap.Alloc(keySegment, 24);
                this.KeySegments.Add(keySegment);
            }
        }

        /// <summary>Adds the attributes of a class: those of its parts under the part's attriplex, the others with an owner.</summary>
        internal void AddAttributes(ClassDef source, string ownerPath, MetaAttribute owner)
        {
            foreach (var attribute in source.Attributes)
            {
                var attriplex = ownerPath.Length == 0 ? attribute.Name : attribute.Name + " von " + ownerPath;
                if (attribute.Kind == "Part")
                {
                    var part = Schema.Current.Class(attribute.Type);
                    if (part != null)
                    {
                        this.AddAttributes(part, attriplex, owner);
                    }
                    continue;
                }
                var meta = new MetaAttribute(this, attribute, attriplex, this.Name, owner);
                NativeHeap.Alloc(meta, 96);
                if (owner == null)
                {
                    this.Attributes.Add(meta);
                }
                else
                {
                    owner.SubAttributes.Add(meta);
                }
                if (attribute.Kind == "Hist")
                {
                    var entry = Schema.Current.Class(attribute.Type);
                    if (entry != null)
                    {
                        // The array may give an entry attribute a field id of its own (one entry class, two arrays).
                        var entryAttributes = entry.Attributes.Select(e => attribute.Attributes.FirstOrDefault(o => o.Name == e.Name) ?? e).ToList();
                        this.AddAttributes(new ClassDef { Name = entry.Name, Attributes = entryAttributes }, string.Empty, meta);
                    }
                }
                else if (attribute.Kind == "Reference")
                {
                    foreach (var sub in attribute.Attributes)
                    {
                        var subMeta = new MetaAttribute(this, sub, sub.Name, string.Empty, meta);
                        NativeHeap.Alloc(subMeta, 96);
                        meta.SubAttributes.Add(subMeta);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Field id at 4, editable at 12, name at 16, long name at 20, class id of the data type at 24, attribute
    /// type at 28 (0 value, 1 connection, 2 history array), attriplex at 32, attriplex root at 36, enumeration
    /// short field id at 48; a connection's special kind at 84, and for a referenced class whose records lie in a
    /// set, the class that holds the set (parent class) at 88 and the set's attriplex at 92.
    /// </summary>
    public class MetaAttribute : Block
    {
        private readonly AttributeDef attribute;
        private readonly string root;

        public MetaAttribute(MetaPersagg persagg, AttributeDef attribute, string attriplex, string root, MetaAttribute owner)
            : base(new[] { attribute.Kind == "Reference" ? "StimMetaConnectionAttribute" : "StimMetaAttribute", "StimMetaAttribute" })
        {
            this.Persagg = persagg;
            this.attribute = attribute;
            this.Attriplex = attriplex;
            this.root = root;
            this.Owner = owner;
        }

        public MetaPersagg Persagg { get; }

        public MetaAttribute Owner { get; }

        public string Attriplex { get; }

        public int FieldId => this.attribute.FieldId;

        public List<MetaAttribute> SubAttributes { get; } = new List<MetaAttribute>();

        /// <summary>A connection's special attributes; the engine's connections have none.</summary>
        public List<Block> SpecialAttributes { get; } = new List<Block>();

        public IEnumerable<MetaAttribute> WithSubAttributes()
        {
            return new[] { this }.Concat(this.SubAttributes.SelectMany(s => s.WithSubAttributes()));
        }

        public override void AfterAlloc(System.IntPtr block)
        {
            var kind = this.attribute.Kind == "Reference" ? 1 : this.attribute.Kind == "Hist" ? 2 : 0;
            this.WriteInt32(4, this.attribute.FieldId);
            this.WriteByte(12, (byte)(this.attribute.Editable ? 1 : 0));
            this.WriteString(16, this.attribute.Name);
            this.WriteString(20, this.attribute.LongName ?? this.attribute.Name);
            this.WriteInt32(24, Schema.Current.ClassIdOf(this.attribute.Type));
            this.WriteInt32(28, kind);
            this.WriteString(32, this.Attriplex);
            this.WriteString(36, this.root);
            this.WriteInt32(48, this.attribute.EnumShortFieldId);
            if (kind == 1)
            {
                this.WriteInt32(84, 0);
                var owner = OwnerOf(this.attribute.Type);
                this.WriteString(88, owner?.Name);
                this.WriteString(92, owner == null ? null : Schema.Current.Class(this.attribute.Type)?.SetAttriplex);
            }
        }

        /// <summary>The persistent class whose record holds the set of the records of a class (in itself or a part); null for none.</summary>
        private static ClassDef OwnerOf(string type)
        {
            var holder = Schema.Current.Classes.FirstOrDefault(c => c.Attributes.Any(a => a.Kind == "Set" && a.Type == type));
            while (holder != null && holder.Id == 0)
            {
                var part = holder.Name;
                holder = Schema.Current.Classes.FirstOrDefault(c => c.Attributes.Any(a => a.Kind == "Part" && a.Type == part));
            }

            return holder;
        }
    }

    /// <summary>Attriplex at 4, field id at 16.</summary>
    public class MetaKeySegment : Block
    {
        private readonly string attriplex;
        private readonly int fieldId;

        public MetaKeySegment(string attriplex, int fieldId) : base(new[] { "StimMetaKeySegment" })
        {
            this.attriplex = attriplex;
            this.fieldId = fieldId;
        }

        public override void AfterAlloc(System.IntPtr block)
        {
            this.WriteString(4, this.attriplex);
            this.WriteInt32(16, this.fieldId);
        }
    }
}
