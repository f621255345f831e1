/*
 * Each class wraps one base object (a DTString, DTShort, DTTime or OMEnumeration held in the field
 * @base) and forwards every read, write and formatting call to it, so the class adds typing and
 * conversions but keeps no value of its own. Implicit operators let an instance stand in for its
 * base, for that base's OMDataType and for the OMDataType's OMObject by walking the Base chain
 * one, two or three steps, and in most classes for the plain value too. DisposeBaseTypes is the
 * override through which @base is released, while the native pointer belongs to the handle class
 * each wrapper derives from. None of the forwarding members checks @base, so every call needs it
 * to be set.
 */
using System;
using System.Runtime.CompilerServices;
using Torderel.Pws.Lug.Wrap.TL;
using Torderel.Pws.Lug.Wrap.OM;
using Torderel.Pws.Lug.Wrap.DT;

namespace Torderel.Pws.Lug.Wrap.DT
{
// disable warnings: "field not used" and "field not assigned"
#pragma warning disable 169, 649
unsafe public class Text20 : Text20Handle
{
	protected Text20()
	{
	}

	/// <summary>
	/// Returns the wrapped DTString itself rather than a copy, so changes made through the result
	/// show up in this wrapper; a null wrapper gives null instead of throwing.
	/// </summary>
	public static implicit operator DTString(Text20 inst)
	{
		if(Object.ReferenceEquals(null, inst))
            return null;
        return inst.@base;
	}
	public static implicit operator OMDataType(Text20 inst)
	{
		if(Object.ReferenceEquals(null, inst))
            return null;
        return inst.@base.Base;
	}
	/// <summary>
	/// Walks two steps, DTString to OMDataType to OMObject, with the same null handling as the
	/// conversion above.
	/// </summary>
	public static implicit operator OMObject(Text20 inst)
	{
		if(Object.ReferenceEquals(null, inst))
            return null;
        return inst.@base.Base.Base;
	}

	/// <summary>
	/// The single base object every member forwards to; because the wrapper holds no value itself,
	/// reads and writes through any route all land here.
	/// </summary>
	DTString @base;

	
	// Implicit cast operator to WrappedType
	public static implicit operator string(Text20 inst)
	{ 
		// A null Text20 gives null, as in the three object conversions above.
		return Object.ReferenceEquals(null, inst) ? null : inst.@base.Value();
	}

    // property to access base type
    
    public DTString Base
    {
        get
        {
            // Hands out the same reference the wrapper uses, so work done on it is visible through
            // Value and the conversions.
            return @base;
        }
    }

    // override Wrapper's DisposeBaseTypes
    protected override void DisposeBaseTypes()
    {
        // The null test lets disposal run on an instance whose base was never set; only @base is
        // released here, since the native pointer is owned by Text20Handle.
        if(@base != null) @base.Dispose();
    }

	/// <summary>
	/// Stores the text in the base object and returns this same instance so calls can chain, as in
	/// t.Assign("abc").Value(), which reads back what the base now holds.
	/// </summary>
	public Text20 Assign(string inputString)
	{ 
        @base.Assign(inputString);
        return this;
    }
	public string Value()
	{ 
        // Reads through to the base on each call, so it reflects the latest Assign made through
        // this wrapper or through any other holder of the same DTString.
        return @base.Value();
    }
}
#pragma warning restore 169, 649

// disable warnings: "field not used" and "field not assigned"
#pragma warning disable 169, 649
unsafe public class Text40 : Text40Handle
{
	protected Text40()
	{
	}

	/// <summary>
	/// Same layout as Text20: the DTString, its OMDataType and its OMObject are handed out by
	/// reference, with null in giving null out.
	/// </summary>
	public static implicit operator DTString(Text40 inst)
	{
		if(Object.ReferenceEquals(null, inst))
            return null;
        return inst.@base;
	}
	public static implicit operator OMDataType(Text40 inst)
	{
		if(Object.ReferenceEquals(null, inst))
            return null;
        return inst.@base.Base;
	}
	public static implicit operator OMObject(Text40 inst)
	{
		if(Object.ReferenceEquals(null, inst))
            return null;
        return inst.@base.Base.Base;
	}

	DTString @base;

	
	// Implicit cast operator to WrappedType
	public static implicit operator string(Text40 inst)
	{ 
		// A null Text40 gives null here too.
		return Object.ReferenceEquals(null, inst) ? null : inst.@base.Value();
	}

    // property to access base type
    
    public DTString Base
    {
        get
        {
            return @base;
        }
    }

    // override Wrapper's DisposeBaseTypes
    protected override void DisposeBaseTypes()
    {
        if(@base != null) @base.Dispose();
    }

	/// <summary>
	/// Passes the string unchanged to the base and returns this for chaining.
	/// </summary>
	public Text40 Assign(string inputString)
	{ 
        @base.Assign(inputString);
        return this;
    }
	public string Value()
	{ 
        return @base.Value();
    }
}
#pragma warning restore 169, 649

// disable warnings: "field not used" and "field not assigned"
#pragma warning disable 169, 649
unsafe public class Text_GUID : TextGuidHandle
{
	protected Text_GUID()
	{
	}

	/// <summary>
	/// Same three reference conversions as the other text wrappers, with the same null handling.
	/// </summary>
	public static implicit operator DTString(Text_GUID inst)
	{
		if(Object.ReferenceEquals(null, inst))
            return null;
        return inst.@base;
	}
	public static implicit operator OMDataType(Text_GUID inst)
	{
		if(Object.ReferenceEquals(null, inst))
            return null;
        return inst.@base.Base;
	}
	public static implicit operator OMObject(Text_GUID inst)
	{
		if(Object.ReferenceEquals(null, inst))
            return null;
        return inst.@base.Base.Base;
	}

	DTString @base;

	
	// Implicit cast operator to WrappedType
	public static implicit operator string(Text_GUID inst)
	{ 
		return Object.ReferenceEquals(null, inst) ? null : inst.@base.Value();
	}

    // property to access base type
    
    public DTString Base
    {
        get
        {
            return @base;
        }
    }

    // override Wrapper's DisposeBaseTypes
    protected override void DisposeBaseTypes()
    {
        if(@base != null) @base.Dispose();
    }

	/// <summary>
	/// Passes the string unchanged to the DTString; this class checks no format, so any rule on
	/// what the text may look like is left to the base.
	/// </summary>
	public Text_GUID Assign(string inputString)
	{ 
        @base.Assign(inputString);
        return this;
    }
	public string Value()
	{ 
        return @base.Value();
    }
}
#pragma warning restore 169, 649

// disable warnings: "field not used" and "field not assigned"
#pragma warning disable 169, 649
unsafe public class Ganzzahl : GanzzahlHandle
{
	protected Ganzzahl()
	{
	}

	/// <summary>
	/// Exposes a DTShort instead of a DTString, so the value conversion below yields a short.
	/// </summary>
	public static implicit operator DTShort(Ganzzahl inst)
	{
		if(Object.ReferenceEquals(null, inst))
            return null;
        return inst.@base;
	}
	public static implicit operator OMDataType(Ganzzahl inst)
	{
		if(Object.ReferenceEquals(null, inst))
            return null;
        return inst.@base.Base;
	}
	public static implicit operator OMObject(Ganzzahl inst)
	{
		if(Object.ReferenceEquals(null, inst))
            return null;
        return inst.@base.Base.Base;
	}

	DTShort @base;

	
	// Implicit cast operator to WrappedType
	public static implicit operator short(Ganzzahl inst)
	{ 
		// Reads the short from the base; a null Ganzzahl throws NullReferenceException, since the
		// result type cannot hold null.
		return inst.@base.Value();
	}

    // property to access base type
    
    public DTShort Base
    {
        get
        {
            return @base;
        }
    }

    // override Wrapper's DisposeBaseTypes
    protected override void DisposeBaseTypes()
    {
        if(@base != null) @base.Dispose();
    }

	/// <summary>
	/// Only reading is forwarded: unlike the text wrappers this class has no Assign, so writes must
	/// go through the Base property.
	/// </summary>
	public short Value()
	{ 
        return @base.Value();
    }
}
#pragma warning restore 169, 649

// disable warnings: "field not used" and "field not assigned"
#pragma warning disable 169, 649
unsafe public class Text_lang1024 : TextLang1024Handle
{
	protected Text_lang1024()
	{
	}

	/// <summary>
	/// Same reference conversions as Text20, with null in giving null out.
	/// </summary>
	public static implicit operator DTString(Text_lang1024 inst)
	{
		if(Object.ReferenceEquals(null, inst))
            return null;
        return inst.@base;
	}
	public static implicit operator OMDataType(Text_lang1024 inst)
	{
		if(Object.ReferenceEquals(null, inst))
            return null;
        return inst.@base.Base;
	}
	public static implicit operator OMObject(Text_lang1024 inst)
	{
		if(Object.ReferenceEquals(null, inst))
            return null;
        return inst.@base.Base.Base;
	}

	DTString @base;

	
	// Implicit cast operator to WrappedType
	public static implicit operator string(Text_lang1024 inst)
	{ 
		return Object.ReferenceEquals(null, inst) ? null : inst.@base.Value();
	}

    // property to access base type
    
    public DTString Base
    {
        get
        {
            return @base;
        }
    }

    // override Wrapper's DisposeBaseTypes
    protected override void DisposeBaseTypes()
    {
        if(@base != null) @base.Dispose();
    }

	/// <summary>
	/// Forwards the string unchanged and returns this for chaining.
	/// </summary>
	public Text_lang1024 Assign(string inputString)
	{ 
        @base.Assign(inputString);
        return this;
    }
	public string Value()
	{ 
        return @base.Value();
    }
}
#pragma warning restore 169, 649

// disable warnings: "field not used" and "field not assigned"
#pragma warning disable 169, 649
unsafe public class PLZ_Ausland : PlzAuslandHandle
{
	protected PLZ_Ausland()
	{
	}

	/// <summary>
	/// Same reference conversions as the other DTString wrappers.
	/// </summary>
	public static implicit operator DTString(PLZ_Ausland inst)
	{
		if(Object.ReferenceEquals(null, inst))
            return null;
        return inst.@base;
	}
	public static implicit operator OMDataType(PLZ_Ausland inst)
	{
		if(Object.ReferenceEquals(null, inst))
            return null;
        return inst.@base.Base;
	}
	public static implicit operator OMObject(PLZ_Ausland inst)
	{
		if(Object.ReferenceEquals(null, inst))
            return null;
        return inst.@base.Base.Base;
	}

	DTString @base;

	
	// Implicit cast operator to WrappedType
	public static implicit operator string(PLZ_Ausland inst)
	{ 
		return Object.ReferenceEquals(null, inst) ? null : inst.@base.Value();
	}

    // property to access base type
    
    public DTString Base
    {
        get
        {
            return @base;
        }
    }

    // override Wrapper's DisposeBaseTypes
    protected override void DisposeBaseTypes()
    {
        if(@base != null) @base.Dispose();
    }

	/// <summary>
	/// The text goes to the base untouched; the class adds no check of its own.
	/// </summary>
	public PLZ_Ausland Assign(string inputString)
	{ 
        @base.Assign(inputString);
        return this;
    }
	public string Value()
	{ 
        return @base.Value();
    }
}
#pragma warning restore 169, 649

// disable warnings: "field not used" and "field not assigned"
#pragma warning disable 169, 649
unsafe public class Hausnummer : HausnummerHandle
{
	protected Hausnummer()
	{
	}

	/// <summary>
	/// The base is a DTString, so the value is text and Assign takes a string, not a number.
	/// </summary>
	public static implicit operator DTString(Hausnummer inst)
	{
		if(Object.ReferenceEquals(null, inst))
            return null;
        return inst.@base;
	}
	public static implicit operator OMDataType(Hausnummer inst)
	{
		if(Object.ReferenceEquals(null, inst))
            return null;
        return inst.@base.Base;
	}
	public static implicit operator OMObject(Hausnummer inst)
	{
		if(Object.ReferenceEquals(null, inst))
            return null;
        return inst.@base.Base.Base;
	}

	DTString @base;

	
	// Implicit cast operator to WrappedType
	public static implicit operator string(Hausnummer inst)
	{ 
		return Object.ReferenceEquals(null, inst) ? null : inst.@base.Value();
	}

    // property to access base type
    
    public DTString Base
    {
        get
        {
            return @base;
        }
    }

    // override Wrapper's DisposeBaseTypes
    protected override void DisposeBaseTypes()
    {
        if(@base != null) @base.Dispose();
    }

	/// <summary>
	/// Forwards the string unchanged and returns this for chaining.
	/// </summary>
	public Hausnummer Assign(string inputString)
	{ 
        @base.Assign(inputString);
        return this;
    }
	public string Value()
	{ 
        return @base.Value();
    }
}
#pragma warning restore 169, 649

// disable warnings: "field not used" and "field not assigned"
#pragma warning disable 169, 649
unsafe public class Ortsname34 : Ortsname34Handle
{
	protected Ortsname34()
	{
	}

	public static implicit operator DTString(Ortsname34 inst)
	{
		if(Object.ReferenceEquals(null, inst))
            return null;
        return inst.@base;
	}
	public static implicit operator OMDataType(Ortsname34 inst)
	{
		if(Object.ReferenceEquals(null, inst))
            return null;
        return inst.@base.Base;
	}
	public static implicit operator OMObject(Ortsname34 inst)
	{
		if(Object.ReferenceEquals(null, inst))
            return null;
        return inst.@base.Base.Base;
	}

	DTString @base;

	
	// Implicit cast operator to WrappedType
	public static implicit operator string(Ortsname34 inst)
	{ 
		return Object.ReferenceEquals(null, inst) ? null : inst.@base.Value();
	}

    // property to access base type
    
    public DTString Base
    {
        get
        {
            return @base;
        }
    }

    // override Wrapper's DisposeBaseTypes
    protected override void DisposeBaseTypes()
    {
        if(@base != null) @base.Dispose();
    }

	/// <summary>
	/// Forwards the string unchanged and returns this for chaining.
	/// </summary>
	public Ortsname34 Assign(string inputString)
	{ 
        @base.Assign(inputString);
        return this;
    }
	public string Value()
	{ 
        return @base.Value();
    }
}
#pragma warning restore 169, 649

// disable warnings: "field not used" and "field not assigned"
#pragma warning disable 169, 649
unsafe public class Strassenname : StrassennameHandle
{
	protected Strassenname()
	{
	}

	public static implicit operator DTString(Strassenname inst)
	{
		if(Object.ReferenceEquals(null, inst))
            return null;
        return inst.@base;
	}
	public static implicit operator OMDataType(Strassenname inst)
	{
		if(Object.ReferenceEquals(null, inst))
            return null;
        return inst.@base.Base;
	}
	public static implicit operator OMObject(Strassenname inst)
	{
		if(Object.ReferenceEquals(null, inst))
            return null;
        return inst.@base.Base.Base;
	}

	DTString @base;

	
	// Implicit cast operator to WrappedType
	public static implicit operator string(Strassenname inst)
	{ 
		return Object.ReferenceEquals(null, inst) ? null : inst.@base.Value();
	}

    // property to access base type
    
    public DTString Base
    {
        get
        {
            return @base;
        }
    }

    // override Wrapper's DisposeBaseTypes
    protected override void DisposeBaseTypes()
    {
        if(@base != null) @base.Dispose();
    }

	/// <summary>
	/// Forwards the string unchanged and returns this for chaining.
	/// </summary>
	public Strassenname Assign(string inputString)
	{ 
        @base.Assign(inputString);
        return this;
    }
	public string Value()
	{ 
        return @base.Value();
    }
}
#pragma warning restore 169, 649

// disable warnings: "field not used" and "field not assigned"
#pragma warning disable 169, 649
unsafe public class Akademischer_Grad : AkademischerGradHandle
{
	protected Akademischer_Grad()
	{
	}

	public static implicit operator DTString(Akademischer_Grad inst)
	{
		if(Object.ReferenceEquals(null, inst))
            return null;
        return inst.@base;
	}
	public static implicit operator OMDataType(Akademischer_Grad inst)
	{
		if(Object.ReferenceEquals(null, inst))
            return null;
        return inst.@base.Base;
	}
	public static implicit operator OMObject(Akademischer_Grad inst)
	{
		if(Object.ReferenceEquals(null, inst))
            return null;
        return inst.@base.Base.Base;
	}

	DTString @base;

	
	// Implicit cast operator to WrappedType
	public static implicit operator string(Akademischer_Grad inst)
	{ 
		return Object.ReferenceEquals(null, inst) ? null : inst.@base.Value();
	}

    // property to access base type
    
    public DTString Base
    {
        get
        {
            return @base;
        }
    }

    // override Wrapper's DisposeBaseTypes
    protected override void DisposeBaseTypes()
    {
        if(@base != null) @base.Dispose();
    }

	/// <summary>
	/// Forwards the string unchanged and returns this for chaining.
	/// </summary>
	public Akademischer_Grad Assign(string inputString)
	{ 
        @base.Assign(inputString);
        return this;
    }
	public string Value()
	{ 
        return @base.Value();
    }
}
#pragma warning restore 169, 649

// disable warnings: "field not used" and "field not assigned"
#pragma warning disable 169, 649
unsafe public class Namenszusatz : NamenszusatzHandle
{
	protected Namenszusatz()
	{
	}

	/// <summary>
	/// Converts to OMEnumeration instead of a string type, and the class offers no conversion to a
	/// plain value, so text is read back through the descriptions below.
	/// </summary>
	public static implicit operator OMEnumeration(Namenszusatz inst)
	{
		if(Object.ReferenceEquals(null, inst))
            return null;
        return inst.@base;
	}
	public static implicit operator OMDataType(Namenszusatz inst)
	{
		if(Object.ReferenceEquals(null, inst))
            return null;
        return inst.@base.Base;
	}
	public static implicit operator OMObject(Namenszusatz inst)
	{
		if(Object.ReferenceEquals(null, inst))
            return null;
        return inst.@base.Base.Base;
	}

	/// <summary>
	/// Enumeration base: it has no Value method here, so reading goes through GetShortDescription
	/// and GetLongDescription.
	/// </summary>
	OMEnumeration @base;


    // property to access base type
    
    public OMEnumeration Base
    {
        get
        {
            return @base;
        }
    }

    // override Wrapper's DisposeBaseTypes
    protected override void DisposeBaseTypes()
    {
        if(@base != null) @base.Dispose();
    }

	/// <summary>
	/// Hands the string to the enumeration's own Assign; how that text maps to an entry is decided
	/// there, not in this class.
	/// </summary>
	public Namenszusatz Assign(string inputString)
	{ 
        @base.Assign(inputString);
        return this;
    }
	
	/// <summary>
	/// A static constant, 32767 (the largest short), returned without touching any instance, so it
	/// can be read before any Namenszusatz exists.
	/// </summary>
	public static short EValueUndefined
    {
		get { return 32767; }
	}

    /// <summary>
    /// Both descriptions are fetched from the enumeration base on every call; nothing is cached
    /// here.
    /// </summary>
    public string GetShortDescription()
    {
        return @base.GetShortDescription();
    }

    public string GetLongDescription()
    {
        return @base.GetLongDescription();
    }
    public bool IsDefined()
    {
        return @base.Base.IsDefined();
    }
    /// <summary>
    /// Returns the base's success flag unchanged; the three overloads map one to one onto the
    /// base's overloads, so any default for validate or format is the base's, not set here.
    /// </summary>
    public bool SetFromOFL(string oflString, bool validate, TLOutputFormat ofFormat)
    {
        return @base.Base.SetFromOFL(oflString, validate, ofFormat);
    }
    public bool SetFromOFL(string oflString, bool validate)
    {
        return @base.Base.SetFromOFL(oflString, validate);
    }
    public bool SetFromOFL(string oflString)
    {
        return @base.Base.SetFromOFL(oflString);
    }
    public void SetUndefined()
    {
        @base.Base.SetUndefined();
    }
}
#pragma warning restore 169, 649

// disable warnings: "field not used" and "field not assigned"
#pragma warning disable 169, 649
unsafe public class Uhrzeit : UhrzeitWrapperBase
{
	protected Uhrzeit()
	{
	}

	/// <summary>
	/// Converts to DTTime with the same null-in, null-out handling as the other wrappers.
	/// </summary>
	public static implicit operator DTTime(Uhrzeit inst)
	{
		if(Object.ReferenceEquals(null, inst))
            return null;
        return inst.@base;
	}
	public static implicit operator OMDataType(Uhrzeit inst)
	{
		if(Object.ReferenceEquals(null, inst))
            return null;
        return inst.@base.Base;
	}
	public static implicit operator OMObject(Uhrzeit inst)
	{
		if(Object.ReferenceEquals(null, inst))
            return null;
        return inst.@base.Base.Base;
	}

	DTTime @base;


    // property to access base type
    
    public DTTime Base
    {
        get
        {
            return @base;
        }
    }

    // override Wrapper's DisposeBaseTypes
    protected override void DisposeBaseTypes()
    {
        if(@base != null) @base.Dispose();
    }

	/// <summary>
	/// Takes a DateTime, stores it through DTTime and returns this for chaining; which parts of the
	/// DateTime are kept is up to DTTime.
	/// </summary>
	public Uhrzeit Assign(DateTime input)
	{ 
        @base.Assign(input);
        return this;
    }
	public DateTime Value()
	{ 
        return @base.Value();
    }

	// Wrapper-Methods for the C+-Class type OMDataType
	//-------------------------------------------------------
    public TLOutputFormat ConvToOFL(out string buffer, TLOutputFormat.EDevice iDevice)
    {
        // Writes the formatted text to buffer and returns the TLOutputFormat the base reports;
        // this form leaves the format choice to the base.
        return @base.Base.ConvToOFL(out buffer, iDevice);
    }

    public TLOutputFormat ConvToOFL(out string buffer, TLOutputFormat.EDevice iDevice, TLOutputFormat format)
    {
        // Same as above, but passes an explicit format through to the base.
        return @base.Base.ConvToOFL(out buffer, iDevice, format);
    }
	//-------------------------------------------------------

	// Implicit cast operator to WrappedType
    public static implicit operator DateTime(Uhrzeit inst)
	{ 
		// No null check: a null Uhrzeit throws when converted, since DateTime cannot hold null.
		return inst.@base.Value();
	}
}
#pragma warning restore 169, 649
}
