/*
 * Stand-in for the native payroll engine: its schema metadata, read from LugEngine.Schema.json beside this
 * assembly. Data types carry their class id, kind, length and enumeration values; classes carry their class id,
 * attributes (a value of a data type, an embedded part, an owner set, a history array or a reference to another
 * class; a value may show one stored at another path), key segments and sort keys. Field ids tie attributes to the
 * fields the callers name.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Newtonsoft.Json;

namespace LugEngine
{
    public class Schema
    {
        public const string FileName = "LugEngine.Schema.json";
        private static Schema current;

        public static Schema Current => current ?? Load();

        /// <summary>Reads the schema file (again).</summary>
        public static Schema Load()
        {
            var path = Path.Combine(Path.GetDirectoryName(typeof(Schema).Assembly.Location) ?? ".", FileName);
            current = JsonConvert.DeserializeObject<Schema>(File.ReadAllText(path));
            return current;
        }

        /// <summary>The installed program: its name, variant and version.</summary>
        public ProgramDef Program { get; set; } = new ProgramDef();

        public List<DataTypeDef> DataTypes { get; set; } = new List<DataTypeDef>();

        public List<ClassDef> Classes { get; set; } = new List<ClassDef>();

        public ClassDef Class(string name)
        {
            return this.Classes.FirstOrDefault(c => c.Name == name);
        }

        public ClassDef Class(int id)
        {
            return this.Classes.FirstOrDefault(c => c.Id == id);
        }

        public DataTypeDef DataType(string name)
        {
            return this.DataTypes.FirstOrDefault(d => d.Name == name);
        }

        public DataTypeDef DataType(int id)
        {
            return this.DataTypes.FirstOrDefault(d => d.Id == id);
        }

        /// <summary>The class id of a class or data type; 0 when the schema has neither.</summary>
        public ushort ClassIdOf(string name)
        {
            return (ushort)(this.Class(name)?.Id ?? this.DataType(name)?.Id ?? 0);
        }

        /// <summary>The attribute at a dotted path below a class, through its parts, sets and references; null when there is none.</summary>
        public AttributeDef Resolve(string className, string path)
        {
            var cls = this.Class(className);
            AttributeDef attribute = null;
            foreach (var name in path.Split('.'))
            {
                attribute = cls?.Attributes.FirstOrDefault(a => a.Name == name);
                if (attribute == null)
                {
                    return null;
                }
                cls = this.Class(attribute.Type);
            }
            return attribute;
        }

        /// <summary>The sort key with this id, in whichever class it is declared; null for none.</summary>
        public KeyDef Key(int keyId)
        {
            return this.Classes.SelectMany(c => c.Keys).FirstOrDefault(k => k.Id == keyId);
        }
    }

    public class ProgramDef
    {
        public string Name { get; set; }

        /// <summary>The abbreviation of the application: the component its permissions are given for.</summary>
        public string Application { get; set; }

        /// <summary>The variant group, as TLProgVariantenInfo names it.</summary>
        public string Variant { get; set; }

        public string Version { get; set; }

        /// <summary>1 the name, 2 the variant, 3 the version; null for another piece.</summary>
        public string Get(int type)
        {
            return type == 1 ? this.Name : type == 2 ? this.Variant : type == 3 ? this.Version : null;
        }
    }

    public class DataTypeDef
    {
        public string Name { get; set; }

        public int Id { get; set; }

        /// <summary>String, Long, Short, Char, Date, Month, Decimal, Time, Enum or ObjectId.</summary>
        public string Kind { get; set; }

        /// <summary>The greatest length of a text, the number of digits of a number; 0 for no limit.</summary>
        public int Length { get; set; }

        /// <summary>A text of digits is a number, stored with leading zeros to the length (a personnel number: 42 is 00042).</summary>
        public bool LeadingZeros { get; set; }

        /// <summary>Decimal places of a decimal.</summary>
        public int Decimals { get; set; }

        /// <summary>The smallest and greatest value of a number; both 0 for no range.</summary>
        public double Min { get; set; }

        public double Max { get; set; }

        public List<EnumValueDef> Values { get; set; } = new List<EnumValueDef>();
    }

    public class EnumValueDef
    {
        public int Code { get; set; }

        public string Short { get; set; }

        public string Long { get; set; }
    }

    public class ClassDef
    {
        public string Name { get; set; }

        public int Id { get; set; }

        public List<AttributeDef> Attributes { get; set; } = new List<AttributeDef>();

        /// <summary>The owner set (attriplex) the records of the class lie in; null for a class of its own list.</summary>
        public string SetAttriplex { get; set; }

        /// <summary>The filter every selection of the class adds; null for none.</summary>
        public string SelectFilter { get; set; }

        /// <summary>Attributes that identify a record of the class, in order.</summary>
        public List<string> KeySegments { get; set; } = new List<string>();

        public List<KeyDef> Keys { get; set; } = new List<KeyDef>();
    }

    public class AttributeDef
    {
        public string Name { get; set; }

        public string LongName { get; set; }

        /// <summary>The data type of a value; the class of a part, set, history array or reference.</summary>
        public string Type { get; set; }

        /// <summary>Value, Part, Set, Hist or Reference.</summary>
        public string Kind { get; set; } = "Value";

        public int FieldId { get; set; } = -1;

        /// <summary>The path of the stored value that the attribute shows under its own name (an employee's entry and exit as the selection view names them); null for its own.</summary>
        public string Path { get; set; }

        /// <summary>The field id of the enumeration's short text; -1 for none.</summary>
        public int EnumShortFieldId { get; set; } = -1;

        public bool Editable { get; set; } = true;

        public bool Required { get; set; }

        /// <summary>The stored value a new record starts with; none when null.</summary>
        public string Default { get; set; }

        /// <summary>A counter: a new record that has none gets the next number of its list when it is saved.</summary>
        public bool Counter { get; set; }

        /// <summary>A reference's attributes of the referenced class that the metadata names, with their field ids; a history array's entry attributes that take other field ids in it.</summary>
        public List<AttributeDef> Attributes { get; set; } = new List<AttributeDef>();
    }

    public class KeyDef
    {
        public int Id { get; set; }

        /// <summary>The attribute the key sorts by.</summary>
        public string Path { get; set; }
    }
}
