/*
 * Checks the employee-name dialog and the TorderelSetEncoder it uses. Each dialog test builds a
 * Transfer.Input that holds a plain and a Base64 form of each name. It hooks Application.Idle so
 * that a callback can act on the first visible frmEmployeeUnicodeName, and then calls
 * Transfer.OpenDialog. Display.Ensure has to run before any window is created so that DISPLAY
 * points at a private Xvfb server. The encoder tests call the static conversions directly, and one
 * test runs the same conversions through the LugW32.exe host's charset commands.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Torderel.Pws.LugNils.TE.MAUF;
using Torderel.Pws.LugNils.TE.MAUF.Encoding;
using Torderel.Pws.LugNils.TE.MAUF.Presentation;
using Xunit;

namespace Lug.Tests
{
    /// <summary>010: the Unicode employee-name dialog and the TorderelSet encoder.</summary>
    public class TransferTests
    {
        /// <summary>
        /// Vorname and Familienname carry a Base64 form that differs from their plain text, while
        /// Geburtsname has an empty Base64 form, so the tests can tell which source the dialog used
        /// for each field. The first test expects m_iFokus 2 to put the focus on txtGeburtsname.
        /// </summary>
        private static Transfer.Input Input(bool unitTestMode = false)
        {
            return new Transfer.Input
            {
                m_sVorname = "Soren", m_sVornameAsUnicode = TorderelSetEncoder.UniCodeToUtf16Base64("Søren"),
                m_sFamilienname = "Lukasiewicz", m_sFamiliennameAsUnicode = TorderelSetEncoder.UniCodeToUtf16Base64("Łukasiewicz"),
                m_sGeburtsname = "Meier", m_sGeburtsnameAsUnicode = string.Empty,
                m_iFokus = 2, m_bUnitTestMode = unitTestMode,
            };
        }

        /// <summary>Opens the dialog as the host does; the user acts on it once it shows.</summary>
        private static Transfer.Output OpenDialog(Transfer.Input input, Action<frmEmployeeUnicodeName> user)
        {
            // Must come before the dialog opens, because the window needs an X display and Ensure
            // sets DISPLAY once for the whole process.
            Display.Ensure();
            // Declared as null first so that the lambda can refer to itself when it unsubscribes.
            EventHandler idle = null;
            idle = (sender, e) =>
            {
                // Idle fires again and again, also before the form is shown, so the callback only
                // gets a form that is already visible.
                var form = Application.OpenForms.OfType<frmEmployeeUnicodeName>().FirstOrDefault(f => f.Visible);
                if (form != null)
                {
                    // Unsubscribing before the callback runs keeps it from running a second time
                    // when its clicks let the loop go idle again.
                    Application.Idle -= idle;
                    user(form);
                }
            };
            Application.Idle += idle;
            // The idle hook runs inside the loop that this call runs while the form is open, so
            // the user's actions have already happened when the output comes back.
            return Transfer.OpenDialog(input);
        }

        [Fact]
        public void DialogEditedAndConfirmedGivesAnsiAndBase64Names()
        {
            string[] shown = null;
            string focused = null;
            var output = OpenDialog(Input(), form =>
            {
                // Records what the form shows before any edit: a Base64 form is expected to be
                // decoded for display, and the empty Base64 Geburtsname falls back to the plain
                // text.
                shown = new[] { "txtVorname", "txtFamilienname", "txtGeburtsname" }.Select(n => form.Controls[n].Text).ToArray();
                focused = form.ActiveControl.Name;
                form.Controls["txtVorname"].Text = "Zoë";
                // Holds a letter outside the plain charset and an emoji, so the edit needs both
                // transliteration and replacement.
                form.Controls["txtGeburtsname"].Text = "Đorđe 😀";
                ((Button)form.AcceptButton).PerformClick();
            });

            Assert.Equal(new[] { "Søren", "Łukasiewicz", "Meier" }, shown);
            Assert.Equal("txtGeburtsname", focused);
            Assert.Equal(Transfer.Output.State.Ok, output.m_eState);
            Assert.Equal("Zoë", output.m_sVorname);
            // The edited Zoë is expected to get an empty Base64 form, while the unchanged
            // Familienname keeps its Base64 form.
            Assert.Equal(string.Empty, output.m_sVornameAsUnicode);
            Assert.Equal("Lukasiewicz", output.m_sFamilienname);
            Assert.Equal("Łukasiewicz", TorderelSetEncoder.Base64ToTorderelSet(output.m_sFamiliennameAsUnicode));
            // Đ is spelled out as DJ in the plain form, and the emoji becomes the SUB character
            // \x1A in both the plain and the Base64 form.
            Assert.Equal("DJordje \x1A", output.m_sGeburtsname);
            Assert.Equal("Đorđe \x1A", TorderelSetEncoder.Base64ToTorderelSet(output.m_sGeburtsnameAsUnicode));
        }

        [Fact]
        public void CancelledDialogAndUnitTestModeGiveTheInputBack()
        {
            // Kept for comparison, since every output field must equal its input field.
            var input = Input();
            var cancelled = OpenDialog(input, form =>
            {
                // An edit made before Cancel that must not reach the output.
                form.Controls["txtVorname"].Text = "Zoë";
                ((Button)form.CancelButton).PerformClick();
            });
            // With m_bUnitTestMode set, no callback closes anything, and the call is still
            // expected to return Cancel with the input unchanged.
            var unitTest = Transfer.OpenDialog(Input(true));

            foreach (var output in new[] { cancelled, unitTest })
            {
                Assert.Equal(Transfer.Output.State.Cancel, output.m_eState);
                Assert.Equal(new[] { input.m_sVorname, input.m_sVornameAsUnicode, input.m_sFamilienname, input.m_sFamiliennameAsUnicode, input.m_sGeburtsname, input.m_sGeburtsnameAsUnicode },
                             new[] { output.m_sVorname, output.m_sVornameAsUnicode, output.m_sFamilienname, output.m_sFamiliennameAsUnicode, output.m_sGeburtsname, output.m_sGeburtsnameAsUnicode });
            }
        }

        [Fact]
        public void HostCallsEncoder()
        {
            // One charset command per line on standard input; the host's answers are expected in
            // the same order.
            var input = "charset filter Łódź😀\ncharset check Zoë\ncharset check 漢\ncharset cp1252 Łódź\ncharset cp1252de \"Søren Ærø\"\ncharset tobase64 é\ncharset frombase64 AOk=\n";

            var (exitCode, output) = Programs.Run("LugW32.exe", string.Empty, input);

            Assert.Equal(0, exitCode);
            // Drops carriage returns so that either line ending works, and skips the leading lines
            // that start with "plug-in ".
            var lines = output.Replace("\r", string.Empty).Split('\n').SkipWhile(l => l.StartsWith("plug-in ")).ToArray();
            // Take(7) ignores anything printed after the seven answers. The expected answers are:
            // filter turns the emoji into \x1A, check is True for Zoë and False for the CJK
            // character, cp1252 strips the marks from Łódź, and cp1252de spells ø and Æ as oe and
            // AE.
            Assert.Equal(new[] { "Łódź\x1A", "True", "False", "Lódz", "Soeren AEroe", "AOk=", "é" }, lines.Take(7));
        }

        [Fact]
        public void FilterComposesAndReplacesEachUnknownElementOnce()
        {
            // n with a combining tilde composes to ñ. D with a combining circumflex has no
            // composed form and stays two code points. The emoji, a surrogate pair, gives a single
            // \x1A rather than two.
            Assert.Equal("ñ D\u0302 \x1A \x1A", TorderelSetEncoder.UnicodeToTorderelSet("n\u0303 D\u0302 😀 漢"));
            // Decomposed sequences, the \x1A itself, tab and the euro sign all count as part of
            // the set.
            Assert.True(TorderelSetEncoder.IsTorderelSet("e\u0308 D\u0302 \x1A\t€"));
            Assert.False(TorderelSetEncoder.IsTorderelSet("a\u0301\u0301"));
            // A null input gives an empty string, not an exception.
            Assert.Equal(string.Empty, TorderelSetEncoder.UnicodeToTorderelSet(null));
        }

        [Fact]
        public void GeneralTableKeepsCp1252LettersAndGermanTableSpellsThemOut()
        {
            const string Text = "äéŠŒ ŁőĐ ẞ ø × ÷";

            // The general table keeps letters that Cp1252 has (ä, é, Š, Œ, ø) and reduces the
            // others to base letters, with Đ as DJ and ẞ as SS.
            Assert.Equal("äéŠŒ LoDJ SS ø × ÷", TorderelSetEncoder.TorderelSetToCp1252(Text));
            // The German table also spells out é, Š, Œ and ø, but keeps ä and the × and ÷ signs.
            Assert.Equal("äeSOE LoDJ SS oe × ÷", TorderelSetEncoder.TorderelSetToCp1252De(Text));
            // Anything with no mapping becomes \x1A.
            Assert.Equal("\x1A", TorderelSetEncoder.TorderelSetToCp1252De("😀"));
        }

        [Fact]
        public void Base64IsBigEndianUtf16OfComposedTextAndIsNotFiltered()
        {
            // The decomposed e plus acute is composed before encoding, so it gives the same Base64
            // that the host prints for é.
            Assert.Equal("AOk=", TorderelSetEncoder.UniCodeToUtf16Base64("e\u0301"));
            // Decoding does not filter: the CJK character that IsTorderelSet rejects comes back
            // unchanged.
            Assert.Equal("漢", TorderelSetEncoder.Base64ToTorderelSet(TorderelSetEncoder.UniCodeToUtf16Base64("漢")));
            // A single Base64 character is not valid input and throws FormatException.
            Assert.Throws<FormatException>(() => TorderelSetEncoder.Base64ToTorderelSet("A"));
        }
    }

    /// <summary>An Xvfb display of the test run's own, started on a free display number before the first window.</summary>
    internal static class Display
    {
        /// <summary>
        /// Shared by all tests in the process; once it is set, Ensure does nothing.
        /// </summary>
        private static Process server;

        public static void Ensure()
        {
            // Locking on the type keeps test classes running in parallel from starting two
            // servers.
            lock (typeof(Display))
            {
                // Counts up from 90 until a server is running. A number whose lock file or socket
                // already exists belongs to another X server and is skipped.
                for (var number = 90; server == null; number++)
                {
                    if (File.Exists("/tmp/.X" + number + "-lock") || File.Exists("/tmp/.X11-unix/X" + number))
                    {
                        continue;
                    }

                    var started = Process.Start(new ProcessStartInfo("Xvfb", ":" + number + " -screen 0 1024x768x24 -nolisten tcp") { UseShellExecute = false });
                    // Polls up to 100 times at 100 ms, about ten seconds, until the socket file
                    // appears or the process exits.
                    for (var wait = 0; wait < 100 && !started.HasExited && !File.Exists("/tmp/.X11-unix/X" + number); wait++)
                    {
                        Thread.Sleep(100);
                    }

                    // If the process has exited, server stays null and the loop tries the next
                    // number. A process still running after the wait is kept, even if its socket
                    // never appeared.
                    if (!started.HasExited)
                    {
                        server = started;
                        Environment.SetEnvironmentVariable("DISPLAY", ":" + number);
                        // Stops the server when the test AppDomain unloads.
                        AppDomain.CurrentDomain.DomainUnload += (sender, e) => server.Kill();
                    }
                }
            }
        }
    }
}
