/*
 * Copies the host's names into a result, then shows a modal name editor. Each name is seeded with
 * its Unicode form when one was passed, and with its ANSI form otherwise. On OK it writes back the
 * edited ANSI names plus Base64 UTF-16 copies. Input and Output share the six name fields through
 * Base and use sequential layout with ANSI strings for marshalling to and from the host.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Torderel.Pws.LugNils.TE.MAUF.Encoding;
using Torderel.Pws.LugNils.TE.MAUF.Presentation;

namespace Torderel.Pws.LugNils.TE.MAUF
{
  public static class Transfer
  {
    public static Output OpenDialog( Input aInput )
    {
      // Copying every field first means a cancelled dialog, or unit test mode, hands the host back
      // exactly what it sent.
      Output lOutput = new Output { m_sVorname = aInput.m_sVorname, m_sFamilienname = aInput.m_sFamilienname, m_sGeburtsname = aInput.m_sGeburtsname, m_sVornameAsUnicode = aInput.m_sVornameAsUnicode, m_sFamiliennameAsUnicode = aInput.m_sFamiliennameAsUnicode, m_sGeburtsnameAsUnicode = aInput.m_sGeburtsnameAsUnicode };

      //Das in aInput, welches als TorderelSet codiert ist, in unicode konvertieren und ggf. mit dem in UNICODE geschriebenen Namen überschreiben.
      frmEmployeeUnicodeName lFrm = new frmEmployeeUnicodeName()
      {
        Fokus = aInput.m_iFokus,
        EmployeeName = String.IsNullOrEmpty( aInput.m_sFamiliennameAsUnicode ) ? aInput.m_sFamilienname : TorderelSetEncoder.Base64ToTorderelSet( aInput.m_sFamiliennameAsUnicode ),
        EmployeeBirthName = String.IsNullOrEmpty( aInput.m_sGeburtsnameAsUnicode ) ? aInput.m_sGeburtsname : TorderelSetEncoder.Base64ToTorderelSet( aInput.m_sGeburtsnameAsUnicode ),
        EmployeeFirstName = String.IsNullOrEmpty( aInput.m_sVornameAsUnicode ) ? aInput.m_sVorname : TorderelSetEncoder.Base64ToTorderelSet( aInput.m_sVornameAsUnicode )
      };
      lFrm.HwndParent = new IntPtr( aInput.m_hParentWindow ); //Für Modalität muss der Parenthandle angegeben werden.
      // In unit test mode no dialog is shown, and the result keeps its default state Cancel.
      if( !aInput.m_bUnitTestMode )
      {
        if( lFrm.ShowDialog() != DialogResult.OK )
          lOutput.m_eState = Output.State.Cancel;
        else
        {
          lOutput.m_eState = Output.State.Ok;
          lOutput.m_sFamilienname = lFrm.EmployeeAnsiName;
          lOutput.m_sVorname = lFrm.EmployeeAnsiFirstName;
          lOutput.m_sGeburtsname = lFrm.EmployeeAnsiBirthName;
          // An empty string means "no separate Unicode form". For example, a name whose edited
          // text equals its ANSI version gets "" here, and the next call falls back to the ANSI
          // field.
          lOutput.m_sFamiliennameAsUnicode = lFrm.EmployeeName.Equals( lFrm.EmployeeAnsiName ) ? "" : TorderelSetEncoder.UniCodeToUtf16Base64( lFrm.EmployeeName );
          lOutput.m_sVornameAsUnicode = lFrm.EmployeeFirstName.Equals( lFrm.EmployeeAnsiFirstName ) ? "" : TorderelSetEncoder.UniCodeToUtf16Base64( lFrm.EmployeeFirstName );
          lOutput.m_sGeburtsnameAsUnicode = lFrm.EmployeeBirthName.Equals( lFrm.EmployeeAnsiBirthName ) ? "" : TorderelSetEncoder.UniCodeToUtf16Base64( lFrm.EmployeeBirthName );
        }
      }
      lFrm.Dispose();
      return lOutput;
    }

    [StructLayout( LayoutKind.Sequential, CharSet = CharSet.Ansi )]
    public class Base
    {
      public string m_sVorname; //Vornamen in ANSI
      public string m_sFamilienname; // Familienname in ANSI
      public string m_sGeburtsname; //Geburtsname in ANSI
      public string m_sVornameAsUnicode; //Unicode-Vornamen als Base64-Utf16, wenn vorhanden
      public string m_sFamiliennameAsUnicode; //Unicode-Nachnamen als Base64-Utf16, wenn vorhanden
      public string m_sGeburtsnameAsUnicode; //Unicode-Geburtsnamen als Base64-Utf16, wenn vorhanden
    }

    [StructLayout( LayoutKind.Sequential, CharSet = CharSet.Ansi )]
    public class Input : Base
    {
      public Boolean m_bUnitTestMode;
      /// <summary>
      /// Passed as a 32-bit value and widened to IntPtr for the form's owner handle.
      /// </summary>
      public UInt32 m_hParentWindow;
      public int m_iFokus;
    }

    [StructLayout( LayoutKind.Sequential, CharSet = CharSet.Ansi )]
    public class Output : Base
    {
      public enum State : byte
      {
        Ok, //Dialog wurde mit OK verlassen
        Cancel //Dialog wurde mit Abbrechen verlassen
      };
      /// <summary>
      /// Stays Cancel unless the dialog is confirmed with OK.
      /// </summary>
      public State m_eState = State.Cancel;
    }
  }
}
