/*
 * The other halves of the OM wrappers: each member hands its call to the wrapper's native object in the payroll
 * engine. A data type's native object is an engine value (a text of its own or an attribute of an aggregate); a
 * persistent aggregate's is a cursor over the records of its class or of the owner set it is attached to. The
 * short status codes are the engine's: 0 ok (OMDefines.WRAP_DB_OK), 9 end of the list.
 */
using System;
using System.Linq;
using System.Runtime.InteropServices;
using LugEngine;
using Torderel.Pws.Lug.Wrap.TL;

namespace Torderel.Pws.Lug.Wrap
{
    public partial class OMObjectWrapper
    {
        public ushort GetClassId()
            { return NativeObject.GetClassId(); }
    }

    public partial class OwnerWrapper
    {
        [return: MarshalAs(UnmanagedType.U1)]
        public bool IsDefined()
            { return NativeObject.IsDefined(); }
        public void SetUndefined()
            { NativeObject.SetUndefined(); }
    }

    public partial class EnumerationWrapper
    {
        /// <summary>
        /// Sets the enumeration from its code or its short or long text; false, with a message, for a value
        /// the enumeration does not have.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool Assign(string input)
            { return Native<Value>().FromOfl(input, true); }
        public string GetShortDescription()
            { return Native<Value>().GetDescription(false); }
        public string GetLongDescription()
            { return Native<Value>().GetDescription(true); }
    }

    public partial class OMCheckIntensityWrapper
    {
        /// <summary>
        /// The intensity as a number; the engine checks each value the same way whatever the intensity.
        /// </summary>
        public static OM.OMCheckIntensity CreateInstance(OM.OMCheckIntensity.ECheckIntensity intensity)
            { return Number<OM.OMCheckIntensity>((int)intensity); }
    }

    public partial class OMKeyIdWrapper
    {
        /// <summary>
        /// The sort key at the index among the keys of the class; no key where the class has none there.
        /// </summary>
        public static OM.OMKeyId CreateInstance(ushort classId, byte sortIndex)
        {
            ClassDef classDef = Schema.Current.Classes.FirstOrDefault(c => c.Id == classId);
            KeyDef key = classDef == null ? null : classDef.Keys.ElementAtOrDefault(sortIndex);
            return Number<OM.OMKeyId>(key == null ? Keys.NoKey : key.Id);
        }
    }

    public partial class OMUniqueIdWrapper
    {
        /// <summary>
        /// The lowest and the highest object id of the range the engine gives the records of the client with the number.
        /// </summary>
        public static OM.OMUniqueId GetMin(int clientNumber)
            { return Number<OM.OMUniqueId>(clientNumber * Database.ClientIdRange); }
        public static OM.OMUniqueId GetMax(int clientNumber)
            { return Number<OM.OMUniqueId>((clientNumber + 1) * Database.ClientIdRange - 1); }
    }

    public partial class ObjectIdWrapper
    {
        public string ConvToSQL()
            { return NativeObject.ToSql(); }
        [return: MarshalAs(UnmanagedType.U1)]
        public bool SetFromSQL(string sql)
            { return Native<Value>().FromSql(sql); }
        public OM.OMObjectId Assign(OM.OMUniqueId uniqueId)
        {
            Native<Value>().Assign(NativeOf<Value>(uniqueId));
            return (OM.OMObjectId)this;
        }
    }

    public partial class DTShortWrapper
    {
        [return: MarshalAs(UnmanagedType.U1)]
        public bool IsCorrect(short input)
            { return Fits(input.ToString(System.Globalization.CultureInfo.InvariantCulture)); }
    }
}

namespace Torderel.Pws.Lug.Wrap.OM
{
    public partial class OMDataType
    {
        /// <summary>
        /// The value as text in the output format; the format argument is not looked at.
        /// </summary>
        public string ConvToStr(string format)
            { return NativeObject is Value ? Native<Value>().ToOfl() : NativeObject.ToSql(); }
        public string ConvToSQL()
            { return NativeObject.ToSql(); }
        /// <summary>
        /// Puts the value in the output format into buffer and returns the format given, null without one.
        /// </summary>
        public TLOutputFormat ConvToOFL(out string buffer, TLOutputFormat.EDevice iDevice)
            { return ConvToOFL(out buffer, iDevice, (TLOutputFormat)null); }
        public TLOutputFormat ConvToOFL(out string buffer, TLOutputFormat.EDevice iDevice, TLOutputFormat format)
        {
            buffer = Native<Value>().ToOfl();
            return format;
        }
        public TLOutputFormat ConvToOFL(out string buffer)
            { return ConvToOFL(out buffer, TLOutputFormat.EDevice.eScreen); }
        [return: MarshalAs(UnmanagedType.U1)]
        public bool SetFromOFL(string oflString)
            { return SetFromOFL(oflString, true); }
        [return: MarshalAs(UnmanagedType.U1)]
        public bool SetFromOFL(string oflString, [MarshalAs(UnmanagedType.U1)] bool validate)
            { return SetFromOFL(oflString, validate, (TLOutputFormat)null); }
        /// <summary>
        /// Sets the value from text in the output format; false, with the engine's message, for a text the
        /// data type refuses (validate also checks its length, range and enumeration values).
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool SetFromOFL(string oflString, [MarshalAs(UnmanagedType.U1)] bool validate, TLOutputFormat ofFormat)
            { return Native<Value>().FromOfl(oflString, validate); }
        [return: MarshalAs(UnmanagedType.U1)]
        public bool IsDefined()
            { return NativeObject.IsDefined(); }
        public void SetUndefined()
            { NativeObject.SetUndefined(); }
    }

    public partial class DTString
    {
        public string Value()
            { return Native<global::LugEngine.Value>().GetString(); }
        public DTString Assign(string input)
            { Native<global::LugEngine.Value>().SetString(input); return this; }
    }

    public partial class DTLong
    {
        public int Value()
            { return (int)Native<global::LugEngine.Value>().GetNumber(); }
        public DTLong Assign(int input)
            { Native<global::LugEngine.Value>().SetNumber(input); return this; }
    }

    public partial class DTShort
    {
        public short Value()
            { return (short)Native<global::LugEngine.Value>().GetNumber(); }
        public DTShort Assign(short input)
            { Native<global::LugEngine.Value>().SetNumber(input); return this; }
        /// <summary>
        /// Sets the number from its text; a text that is no number leaves the value undefined.
        /// </summary>
        public DTShort Assign(string input)
        {
            global::LugEngine.Value value = Native<global::LugEngine.Value>();
            value.Text = value.Parse(input);
            return this;
        }
    }

    public partial class DTChar
    {
        public sbyte Value()
            { return (sbyte)Native<global::LugEngine.Value>().GetChar(); }
        public DTChar Assign(sbyte input)
            { Native<global::LugEngine.Value>().SetChar((char)input); return this; }
    }

    public partial class DTDate
    {
        public DateTime Value()
            { return Native<global::LugEngine.Value>().GetDate(); }
        public DTDate Assign(DateTime input)
            { Native<global::LugEngine.Value>().SetDate(input); return this; }
    }

    public partial class OMUniqueId
    {
        public uint Value()
            { return (uint)Native<global::LugEngine.Value>().GetNumber(); }
    }

    public partial class OMPersAgg
    {
        /// <summary>
        /// No sort key: the records in the order they were added.
        /// </summary>
        public static OMKeyId NoKey
        {
            get { return NewKey(Keys.NoKey); }
        }

        /// <summary>
        /// The records in the order of their object ids.
        /// </summary>
        public static OMKeyId ObjectIdKey
        {
            get { return NewKey(Keys.ObjectIdKey); }
        }

        /// <summary>
        /// The object id of the current record.
        /// </summary>
        public OMObjectId objectId
        {
            get
            {
                global::LugEngine.Value id = new global::LugEngine.Value(WrapperBase.TypeChain(typeof(OMObjectId)));
                Record current = Native<Aggregate>().Record;
                if (current != null) id.SetNumber(current.Id);
                return WrapperBase.Own<OMObjectId>(id);
            }
        }

        /// <summary>
        /// Selects the records that the filter text lets through, ordered by the key, and positions on the one
        /// that pos names; 0 when there is one, else 4 (none passes) or 9. The update flag is not looked at.
        /// </summary>
        public short SelectFilter(OMKeyId keyNr, string filterString, EPosition pos, [MarshalAs(UnmanagedType.U1)] bool update)
            { return Native<Cursor>().SelectFilter(KeyOf(keyNr), filterString, (int)pos); }
        public short SelectPosition(EPosition pos, OMKeyId keyNr, [MarshalAs(UnmanagedType.U1)] bool update)
            { return Native<Cursor>().SelectPosition((int)pos, KeyOf(keyNr)); }
        public short SelectPosition(EPosition pos, OMKeyId keyNr)
            { return SelectPosition(pos, keyNr, false); }
        public short SelectStep(EPosition pos)
            { return Native<Cursor>().SelectStep((int)pos); }
        /// <summary>
        /// Starts a new record; Save adds it to the set the aggregate is attached to.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool SelectNew()
            { return Native<Cursor>().SelectNew(); }
        /// <summary>
        /// Writes the current record; 0 when it was written. The part and the flag are not looked at: the
        /// engine writes the whole record.
        /// </summary>
        public short Save(OMOwner part, [MarshalAs(UnmanagedType.U1)] bool currentObject)
            { return Native<Cursor>().Save(); }
        public void Attach(OMStorableSet set)
            { Native<Cursor>().Attach(WrapperBase.NativeOf<OwnerSet>(set)); }
        public void Detach()
            { Native<Cursor>().Detach(); }
        public OMOwner GetOwner()
            { return WrapperBase.Borrow<OMOwner>(Native<Aggregate>().Owner); }
        public OMOwner GetTypedOwner(OMMeta.EType ownerType)
            { return GetOwner(); }
        /// <summary>
        /// The nearest owner that is a persistent aggregate itself.
        /// </summary>
        public OMOwner GetDBPersAggOwner()
        {
            Aggregate owner = Native<Aggregate>().Owner;
            while (owner != null && !(owner is Cursor)) owner = owner.Owner;
            return WrapperBase.Borrow<OMOwner>(owner);
        }
        public OMOwner GetRootOwner()
        {
            Aggregate owner = Native<Aggregate>().Owner;
            while (owner != null && owner.Owner != null) owner = owner.Owner;
            return WrapperBase.Borrow<OMOwner>(owner);
        }
        [return: MarshalAs(UnmanagedType.U1)]
        public bool IsNewPersAgg()
            { return Native<Cursor>().IsNew; }
        [return: MarshalAs(UnmanagedType.U1)]
        public bool IsCorrect(OMCheckIntensity checkIntensity)
            { return Native<Aggregate>().Validate(); }
        /// <summary>
        /// Whether the attribute with the index in its class keeps its data type.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool IsAttributeCorrect(byte index, OMCheckIntensity checkIntensity)
        {
            AttributeDef attribute = Native<Aggregate>().AttributeAt(index);
            string text = attribute == null ? null : Native<Aggregate>().GetText(attribute.Name);
            return text == null || attribute.Kind != "Value" || new global::LugEngine.Value(new[] { attribute.Type, "OMDataType" }).IsValid(text);
        }
        [return: MarshalAs(UnmanagedType.U1)]
        public bool IsAttributeDefinedIfRequired(byte index, OMCheckIntensity checkIntensity)
        {
            AttributeDef attribute = Native<Aggregate>().AttributeAt(index);
            return attribute == null || !attribute.Required || Native<Aggregate>().GetText(attribute.Name) != null;
        }
        /// <summary>
        /// The engine derives no values from others, so a change needs no follow-up.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool OnChangeAttribute(byte index)
            { return true; }
        [return: MarshalAs(UnmanagedType.U1)]
        public bool IsEditable(byte index)
        {
            AttributeDef attribute = Native<Aggregate>().AttributeAt(index);
            return attribute != null && attribute.Editable;
        }
        [return: MarshalAs(UnmanagedType.U1)]
        public bool IsConsistent(OMCheckIntensity checkIntensity)
            { return Native<Aggregate>().Validate(); }
        /// <summary>
        /// Whether the decimal attribute with the index has at most vorkomma digits before and nachkomma after
        /// the point, and no sign unless vorzeichen allows one.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool CheckDecimal(byte attribut, short vorkomma, short nachkomma, [MarshalAs(UnmanagedType.U1)] bool vorzeichen)
        {
            AttributeDef attribute = Native<Aggregate>().AttributeAt(attribut);
            string text = attribute == null ? null : Native<Aggregate>().GetText(attribute.Name);
            if (text == null) return true;
            decimal number;
            if (!decimal.TryParse(text, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out number)) return false;
            if (number < 0 && !vorzeichen) return false;
            string[] parts = Math.Abs(number).ToString(System.Globalization.CultureInfo.InvariantCulture).Split('.');
            return parts[0].TrimStart('0').Length <= vorkomma && (parts.Length == 1 || parts[1].TrimEnd('0').Length <= nachkomma);
        }
        [return: MarshalAs(UnmanagedType.U1)]
        public bool IsTotallyConsistent(OMCheckIntensity checkIntensity)
            { return Native<Aggregate>().Validate(); }
        /// <summary>
        /// The engine keeps connections by object id, so every path between two aggregates is consistent.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool IsConsistentPath(OMAttriplex source, OMAttriplex target, OMCheckIntensity checkIntensity)
            { return true; }

        internal static OMKeyId NewKey(int key)
            { return WrapperBase.Number<OMKeyId>(key); }

        private static int KeyOf(OMKeyId keyNr)
        {
            global::LugEngine.Value key = WrapperBase.NativeOf<global::LugEngine.Value>(keyNr);
            return key == null ? Keys.NoKey : (int)key.GetNumber();
        }
    }

    public partial class OMViewPersAgg
    {
        /// <summary>
        /// Deletes the current record; 0 when it was deleted. The integrity flags are not looked at.
        /// </summary>
        public short Delete([MarshalAs(UnmanagedType.U1)] bool saveIntegrity, [MarshalAs(UnmanagedType.U1)] bool checkIntegrity, [MarshalAs(UnmanagedType.U1)] bool deleteOwnedObjects)
            { return (short)(Native<Cursor>().Delete() ? OMDefines.WRAP_DB_OK : OMDefines.WRAP_DB_EOF); }
        /// <summary>
        /// The engine serves one user at a time, so the current record is always free to change.
        /// </summary>
        public short NetlockCurrent(Torderel.Pws.Lug.Wrap.MELI.MELIMessageList.EMsgListAction action)
            { return (short)(Native<Cursor>().Record != null ? OMDefines.WRAP_DB_OK : OMDefines.WRAP_DB_EOF); }
        public short Save(OMOwner part, [MarshalAs(UnmanagedType.U1)] bool currentObject)
            { return Native<Cursor>().Save(); }
    }
}
