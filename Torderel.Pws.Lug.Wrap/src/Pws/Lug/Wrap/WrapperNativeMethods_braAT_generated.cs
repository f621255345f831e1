/*
 * Gives each wrapper a handle base class that holds the pointer to its native object and releases
 * it through the standard dispose pattern. An explicit Dispose call and the finalizer both end in
 * Dispose(bool), which calls DisposeNativeInstance whatever the flag says. Dispose then calls
 * GC.SuppressFinalize, so after an explicit release the finalizer does not run a second time. The
 * classes are partial, so their other members live in the same class beside these.
 */
using System;
using Torderel.Pws.Lug.Wrap.OM;

namespace Torderel.Pws.Lug.Wrap
{
unsafe public partial class Text20Handle : WrapperBase, IDisposable
{
	/// <summary>
	/// Protected, so a handle exists only as the base of a wrapper such as Text20.
	/// </summary>
	protected Text20Handle() : base()
	{
	}

	// the wrapped c+ object
	unsafe Text20* nativeInstance = null;
	bool              disposed    = false;

	/// <summary>
	/// Ignores disposing and calls DisposeNativeInstance in every case, so the finalizer and an
	/// explicit release do the same work; only the SuppressFinalize call in Dispose() tells the two
	/// paths apart.
	/// </summary>
	protected virtual void Dispose(bool disposing)
	{
		DisposeNativeInstance();
	}

	/// <summary>
	/// Runs only when Dispose() was never called, because that call suppresses finalization; it
	/// frees the native object that was not released explicitly.
	/// </summary>
	~Text20Handle()
	{
		Dispose(false);
	}

    public void Dispose()
    {
        // Release comes first and SuppressFinalize second, so if DisposeNativeInstance throws, the
        // finalizer stays registered and runs the release again later.
        Dispose(true);
        GC.SuppressFinalize(this);
    }
}
unsafe public partial class Text40Handle : WrapperBase, IDisposable
{
	/// <summary>
	/// Same dispose pattern as Text20Handle, for the Text40 native type.
	/// </summary>
	protected Text40Handle() : base()
	{
	}

	// the wrapped c+ object
	unsafe Text40* nativeInstance = null;
	bool              disposed    = false;

	protected virtual void Dispose(bool disposing)
	{
		DisposeNativeInstance();
	}

	~Text40Handle()
	{
		Dispose(false);
	}

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }
}
unsafe public partial class TextGuidHandle : WrapperBase, IDisposable
{
	/// <summary>
	/// Same dispose pattern as Text20Handle, for the Text_GUID native type.
	/// </summary>
	protected TextGuidHandle() : base()
	{
	}

	// the wrapped c+ object
	unsafe Text_GUID* nativeInstance = null;
	bool              disposed    = false;

	protected virtual void Dispose(bool disposing)
	{
		DisposeNativeInstance();
	}

	~TextGuidHandle()
	{
		Dispose(false);
	}

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }
}
unsafe public partial class GanzzahlHandle : WrapperBase, IDisposable
{
	/// <summary>
	/// Same dispose pattern, for the Ganzzahl native type.
	/// </summary>
	protected GanzzahlHandle() : base()
	{
	}

	// the wrapped c+ object
	unsafe Ganzzahl* nativeInstance = null;
	bool              disposed    = false;

	protected virtual void Dispose(bool disposing)
	{
		DisposeNativeInstance();
	}

	~GanzzahlHandle()
	{
		Dispose(false);
	}

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }
}
unsafe public partial class TextLang1024Handle : WrapperBase, IDisposable
{
	/// <summary>
	/// Same dispose pattern, for the Text_lang1024 native type.
	/// </summary>
	protected TextLang1024Handle() : base()
	{
	}

	// the wrapped c+ object
	unsafe Text_lang1024* nativeInstance = null;
	bool              disposed    = false;

	protected virtual void Dispose(bool disposing)
	{
		DisposeNativeInstance();
	}

	~TextLang1024Handle()
	{
		Dispose(false);
	}

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }
}
unsafe public partial class PlzAuslandHandle : WrapperBase, IDisposable
{
	/// <summary>
	/// Same dispose pattern, for the PLZ_Ausland native type.
	/// </summary>
	protected PlzAuslandHandle() : base()
	{
	}

	// the wrapped c+ object
	unsafe PLZ_Ausland* nativeInstance = null;
	bool              disposed    = false;

	protected virtual void Dispose(bool disposing)
	{
		DisposeNativeInstance();
	}

	~PlzAuslandHandle()
	{
		Dispose(false);
	}

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }
}
unsafe public partial class HausnummerHandle : WrapperBase, IDisposable
{
	/// <summary>
	/// Same dispose pattern, for the Hausnummer native type.
	/// </summary>
	protected HausnummerHandle() : base()
	{
	}

	// the wrapped c+ object
	unsafe Hausnummer* nativeInstance = null;
	bool              disposed    = false;

	protected virtual void Dispose(bool disposing)
	{
		DisposeNativeInstance();
	}

	~HausnummerHandle()
	{
		Dispose(false);
	}

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }
}
unsafe public partial class Ortsname34Handle : WrapperBase, IDisposable
{
	/// <summary>
	/// Same dispose pattern, for the Ortsname34 native type.
	/// </summary>
	protected Ortsname34Handle() : base()
	{
	}

	// the wrapped c+ object
	unsafe Ortsname34* nativeInstance = null;
	bool              disposed    = false;

	protected virtual void Dispose(bool disposing)
	{
		DisposeNativeInstance();
	}

	~Ortsname34Handle()
	{
		Dispose(false);
	}

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }
}
unsafe public partial class StrassennameHandle : WrapperBase, IDisposable
{
	/// <summary>
	/// Same dispose pattern, for the Strassenname native type.
	/// </summary>
	protected StrassennameHandle() : base()
	{
	}

	// the wrapped c+ object
	unsafe Strassenname* nativeInstance = null;
	bool              disposed    = false;

	protected virtual void Dispose(bool disposing)
	{
		DisposeNativeInstance();
	}

	~StrassennameHandle()
	{
		Dispose(false);
	}

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }
}
unsafe public partial class AkademischerGradHandle : WrapperBase, IDisposable
{
	/// <summary>
	/// Same dispose pattern, for the Akademischer_Grad native type.
	/// </summary>
	protected AkademischerGradHandle() : base()
	{
	}

	// the wrapped c+ object
	unsafe Akademischer_Grad* nativeInstance = null;
	bool              disposed    = false;

	protected virtual void Dispose(bool disposing)
	{
		DisposeNativeInstance();
	}

	~AkademischerGradHandle()
	{
		Dispose(false);
	}

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }
}
unsafe public partial class NamenszusatzHandle : WrapperBase, IDisposable
{
	/// <summary>
	/// Same dispose pattern, for the Namenszusatz native type.
	/// </summary>
	protected NamenszusatzHandle() : base()
	{
	}

	// the wrapped c+ object
	unsafe Namenszusatz* nativeInstance = null;
	bool              disposed    = false;

	protected virtual void Dispose(bool disposing)
	{
		DisposeNativeInstance();
	}

	~NamenszusatzHandle()
	{
		Dispose(false);
	}

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }
}
unsafe public partial class VorsatzwortHandle : WrapperBase, IDisposable
{
	/// <summary>
	/// Same dispose pattern as the handles above, for the Vorsatzwort native type.
	/// </summary>
	protected VorsatzwortHandle() : base()
	{
	}

	// the wrapped c+ object
	unsafe Vorsatzwort* nativeInstance = null;
	bool              disposed    = false;

	protected virtual void Dispose(bool disposing)
	{
		DisposeNativeInstance();
	}

	~VorsatzwortHandle()
	{
		Dispose(false);
	}

    public void Dispose()
    {
        // As in every handle here, the native release runs before finalization is suppressed.
        Dispose(true);
        GC.SuppressFinalize(this);
    }
}
}
