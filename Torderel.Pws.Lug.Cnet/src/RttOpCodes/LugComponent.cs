/*
 * Defines the trace op codes for the LugProg component. One nested sealed class holds a static
 * OPCode for each traced event of its module. Each code comes from Create, which combines the
 * domain, application, component and module constants inherited or declared here with the event's
 * number.
 */
using System;
using Torderel.Framework.Diagnostics.RealTimeTracing;

namespace Torderel.Pws.Lug.Cnet.RttOpCodes
{
    [CLSCompliant(false)]
    public abstract class LugComponent : Lug
    {
        /// <summary>
        /// LugProg has the value 2; every op code built under this class carries it.
        /// </summary>
        protected const Component COMPONENT = Component.LugProg;

        //############################ Ablauf #############################################################

        public sealed class ProgrammStartModule : LugComponent
        {
            /// <summary>
            /// LugProgAblauf has the value 1 in the Module enumeration below.
            /// </summary>
            private const Module MODULE = Module.LugProgAblauf;

            /// <summary>
            /// Event numbers run from 1 to 42 without gaps and must stay unique within this module,
            /// because the number alone tells the op codes apart; a new entry takes 43.
            /// </summary>
            public static readonly OPCode LugProgrammStart = Create(1);
            public static readonly OPCode LugProgrammEnde = Create(2);
            public static readonly OPCode LugProgVorgangStart = Create(3);
            public static readonly OPCode LugProgVorgangEnde = Create(4);
            public static readonly OPCode LugProgMenue = Create(5);
            public static readonly OPCode LugProgNetzsperre = Create(6);
            public static readonly OPCode LugProgVgTyp = Create(7);
            public static readonly OPCode LugProgAnzMa = Create(8);
            public static readonly OPCode LugProgCiel = Create(9);
            public static readonly OPCode LugProgLohnartAssistent = Create(10);
            public static readonly OPCode LugProgKKAssistent = Create(11);
            public static readonly OPCode LugProgUnicode = Create(12);
            public static readonly OPCode LugProgReports = Create(13);
            public static readonly OPCode LugProgProbeabrechnung = Create(14);
            public static readonly OPCode LugProgBerechnungsschemata = Create(15);
            public static readonly OPCode LugProgMonatsabschluss = Create(16);
            public static readonly OPCode LugProgKontennachweis = Create(17);
            public static readonly OPCode LugProgBewertungFehlerprotokoll = Create(18);
            public static readonly OPCode LugProgDialogMABezuegeSchnellaenderung = Create(19);
            public static readonly OPCode LugProgFibuKanzKontenrahmenUebernehmen = Create(20);
            public static readonly OPCode LugProgDialogMAUebergreifendAendern = Create(21);
            public static readonly OPCode LugProgDialogMAKostenstellenzuordnung = Create(22);
            public static readonly OPCode LugProgDialogMAKostentraegerzuordnung = Create(23);
            public static readonly OPCode LugProgDialogMAgruppenzuordnung = Create(24);
            public static readonly OPCode LugProgDialogBetriebsstaettenzuordnung = Create(25);
            public static readonly OPCode LugProgDialogFibuMAgruppenzuordnung = Create(26);
            public static readonly OPCode LugProgDialogUnfallversicherungszuordnung = Create(27);
            public static readonly OPCode LugProgDialogMAvariantenzuordnung = Create(28);
            public static readonly OPCode LugProgDialogArbeitszeitenmodellzuordnung = Create(29);
            public static readonly OPCode LugProgDialogKurzarbeitMAzuordnung = Create(30);
            public static readonly OPCode LugProgDialogHinweistextMAzuordnung = Create(31);
            public static readonly OPCode LugProgDialogANOnlineMAzuordnung = Create(32);
            public static readonly OPCode LugProgDialogKkInAndereBstKopieren = Create(33);
            public static readonly OPCode LugProgMenueMDDialogNeu = Create(34);
            public static readonly OPCode LugProgLohnabrechnungPLAStart = Create(35);
            public static readonly OPCode LugProgLohnabrechnungPLAEnde = Create(36);
            public static readonly OPCode LugProgDialogKzlEinstellungen = Create(37);
            public static readonly OPCode LugProgDialogBeitragsschuld = Create(38);
            public static readonly OPCode LugProgDialogPersonalkalender = Create(39);
            public static readonly OPCode LugProgDialogFirmenrad = Create(40);
            public static readonly OPCode LugProgDialogImportRZFiles = Create(41);
            public static readonly OPCode LugProgJasperReports = Create(42);

            /// <summary>
            /// Create uses only constants, so the order of the static initializers above does not
            /// matter. Example: LugProgMenue = Create(5) gives domain Pws, application 5, component
            /// 2, module 1, code 5, with no tags.
            /// </summary>
            private static OPCode Create(int code)
            {
                return new OPCode(DOMAIN, (int)APPLICATION, (int)COMPONENT, (int)MODULE, code, OPCodeTags.None);
            }
        }


        /// <summary>
        /// Separate from the Module enumeration in LugConnectPlugInComponent; both number their
        /// members from None = 0.
        /// </summary>
        protected enum Module
        {
            None,
            LugProgAblauf,
        }
    }
}
