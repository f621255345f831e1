/*
 * Checks the engine wrapper's typed classes and its CIEL service, each test on a data folder of
 * its own. The constructor initialises the WOORServer globally and for the thread, opens the data
 * path for a single user and resets the message list; Dispose disposes the lifetime manager and
 * closes the path. CreateClient writes one client with two employees and their tax-class history
 * in one transaction. The tests read this data back through typed objects, CIEL attriplex paths,
 * cursors and history lookups, and call Reopen where data must survive a close and reopen of the
 * path.
 */
using System;
using System.IO;
using Torderel.Pws.Lug.Wrap;
using Torderel.Pws.Lug.Wrap.CIEL;
using Torderel.Pws.Lug.Wrap.DT;
using Torderel.Pws.Lug.Wrap.MELI;
using Torderel.Pws.Lug.Wrap.MOFL;
using Torderel.Pws.Lug.Wrap.OM;
using Torderel.Pws.Lug.Wrap.PS;
using Torderel.Pws.Lug.Wrap.TL;
using Torderel.Pws.Lug.Wrap.WOOR;
using Xunit;

namespace Lug.Tests
{
    /// <summary>007: the engine wrapper's typed classes and CIEL service on the engine stand-in, each test on a data path of its own.</summary>
    public class WrapTests : IDisposable
    {
        /// <summary>
        /// Selects client 4711/12; used both by the typed SelectFilter and as a CIEL result-set
        /// filter.
        /// </summary>
        private const string ClientFilter = "Beraternr = \"4711\" und Mandant_ZMSD_Nr = \"12\"";
        private readonly string dataPath = Programs.NewFolder();
        private readonly WOORServer server = WOORServer.CreateInstance(null);
        private readonly WrapperLifetimeManager lifetime = new WrapperLifetimeManager();

        public WrapTests()
        {
            var text = string.Empty;
            // Global initialisation first, then thread initialisation, and only then can Reopen
            // open the data path.
            Assert.True(this.server.InitializeGlobal(ref text), text);
            Assert.True(this.server.InitializeThread(ref text, false), text);
            this.Reopen();
            // Reset after setup so that RefusedValuesLeaveTheEnginesMessages counts only the
            // messages its own calls add.
            MELIMessageList.GetMsgList().Reset();
        }

        public void Dispose()
        {
            // Disposes the lifetime manager, then closes the data path.
            this.lifetime.Dispose();
            this.server.CloseDataPath(out _);
        }

        /// <summary>Closes and opens the data path again, as the next run of a program does.</summary>
        private void Reopen()
        {
            var text = string.Empty;
            // Close comes first and its error is ignored, because the constructor calls Reopen
            // before any path has been opened.
            this.server.CloseDataPath(out _);
            Assert.True(this.server.OpenDataPath(ref text, this.dataPath, OMDatabase.EInitParam.InitParamDefaultForSingleUser), text);
        }

        private static Mandant SelectClient()
        {
            var mandant = Mandant.CreateInstance();
            // Leaves the returned object on the first client that matches ClientFilter, and fails
            // the test if there is none.
            Assert.Equal(TLRV.DB_EOK, mandant.SelectFilter(OMPersAgg.ObjectIdKey, ClientFilter, EPosition.position_First, true));
            return mandant;
        }

        /// <summary>A client 4711/12 with employees 1 (tax class 3 from January 2024, 1 from July 2024) and 2.</summary>
        private static void CreateClient()
        {
            // Every write goes into one transaction;
            // AWriteWithoutEndTransactionLeavesTheDataUnchanged shows that nothing is kept without
            // EndTransaction.
            using (var transaction = OMTransaction.CreateInstance())
            {
                transaction.BeginTransaction();
                var mandant = Mandant.CreateInstance();
                Assert.True(((OMPersAgg)mandant).SelectNew());
                mandant.Beraternr.Assign(4711);
                mandant.Mandant_ZMSD_Nr.Assign(12);
                mandant.Interner_Name.Assign("Muster GmbH");
                Assert.Equal(TLRV.DB_EOK, ((OMPersAgg)mandant).Save());
                foreach (var number in new[] { "1", "2" })
                {
                    var mitarbeiter = Mitarbeiter.CreateInstance();
                    // Attaching to the client's Arbeitnehmer makes the new employee belong to this
                    // client.
                    mitarbeiter.Attach(mandant.Arbeitnehmer);
                    Assert.True(((OMPersAgg)mitarbeiter).SelectNew());
                    mitarbeiter.Mitarbeiternummer.Assign(number);
                    mitarbeiter.MA_Allgemeine_Daten.Name.Familienname.Assign("Muster" + number);
                    mitarbeiter.MA_Allgemeine_Daten.Geburtstag.Assign(new DateTime(1980, 5, 17));
                    mitarbeiter.MA_Allgemeine_Daten.Adresse.MA_Strasse.Assign("Hauptstr.");
                    // Two history entries per employee: tax class 3 from January 2024 and tax
                    // class 1 from July 2024.
                    foreach (var (month, taxClass) in new[] { (1, (short)3), (7, (short)1) })
                    {
                        var entry = Hist_StKl_KFB.CreateInstance();
                        entry.Gueltig_ab.Assign(new DateTime(2024, month, 1));
                        entry.St_Klasse.Assign(taxClass);
                        Assert.True(mitarbeiter.MA_Statistik.MA_Steuer.hinzufuegen_Hist_Array_StKl_KFB(entry));
                    }

                    Assert.Equal(TLRV.DB_EOK, mitarbeiter.Save());
                }

                transaction.EndTransaction();
            }
        }

        [Fact]
        public void TypedObjectsAreSavedInATransactionAndReadByTheNextRun()
        {
            CreateClient();
            // Reads back after a close and reopen, so the values must have reached storage.
            this.Reopen();

            var mandant = SelectClient();
            Assert.Equal("Muster GmbH", mandant.Interner_Name.Value());
            var mitarbeiter = Mitarbeiter.CreateInstance();
            mitarbeiter.Attach(mandant.Arbeitnehmer);
            Assert.Equal(TLRV.DB_EOK, mitarbeiter.SelectFilter(OMPersAgg.ObjectIdKey, "Mitarbeiternummer = \"2\"", EPosition.position_First, true));
            Assert.Equal("Muster2", mitarbeiter.MA_Allgemeine_Daten.Name.Familienname.Value());
            Assert.Equal(new DateTime(1980, 5, 17), mitarbeiter.MA_Allgemeine_Daten.Geburtstag.Value());
            Assert.Equal("Hauptstr.", mitarbeiter.MA_Allgemeine_Daten.Adresse.MA_Strasse.Value());
            var entry = Hist_StKl_KFB.CreateInstance();
            // March 2024 falls under the January entry, so the lookup gives tax class 3.
            Assert.True(mitarbeiter.MA_Statistik.MA_Steuer.liefere_Hist_Array_StKl_KFB(Abrechnungsdatum.CreateInstance(3, 2024), entry));
            Assert.Equal(3, entry.St_Klasse.Value());

            // Employee 1 is deleted through the selection view, not through Mitarbeiter.
            var view = MaAuswahlView.CreateInstance();
            view.Attach(mandant.Arbeitnehmer);
            Assert.Equal(TLRV.DB_EOK, view.SelectFilter(OMPersAgg.ObjectIdKey, "Mitarbeiternummer = \"1\"", EPosition.position_First, true));
            Assert.Equal(TLRV.DB_EOK, ((OMViewPersAgg)view).Delete());
            this.Reopen();

            var numbers = string.Empty;
            mitarbeiter = Mitarbeiter.CreateInstance();
            mitarbeiter.Attach(SelectClient().Arbeitnehmer);
            // Walks the client's employees: SelectPosition on the first, then SelectStep Next for
            // as long as the status is DB_EOK.
            for (var status = mitarbeiter.SelectPosition(EPosition.position_First, OMPersAgg.ObjectIdKey); status == TLRV.DB_EOK; status = mitarbeiter.SelectStep(EPosition.position_Next))
            {
                numbers += mitarbeiter.Mitarbeiternummer.Value();
            }

            // Only employee 2 is left, and its number reads back zero-padded to five digits
            // although "2" was assigned.
            Assert.Equal("00002", numbers);
        }

        [Fact]
        public void CielServiceReadsAndWritesByAttriplexAndListsTheSchema()
        {
            CreateClient();
            var ciel = CDLCIEL_MainService.CreateInstance();
            var client = CDLCIEL_HandleAggHandle.CreateInstance();
            // Gets a handle on the client through the filter. The 550 used next is the class id
            // that the schema reports for Mitarbeiter at the end of this test.
            Assert.Equal(CIELDefines.WRAP_CIEL_OK, ciel.CreateNewPersAgg(714, CDLCIEL_StrResultsetFilter.CreateInstance(ClientFilter), null, null, null, client));
            var employee = CDLCIEL_HandleAggHandle.CreateInstance();
            Assert.Equal(CIELDefines.WRAP_CIEL_OK, ciel.CreateNewPersAgg(550, null, client, "Arbeitnehmer", null, employee));
            Assert.Equal(CIELDefines.WRAP_CIEL_OK, ciel.SelectNew(employee));
            Assert.Equal(CIELDefines.WRAP_CIEL_OK, ciel.SetAttribute(employee, "Mitarbeiternummer", "3", null));
            // The attriplex names the nested attribute from the innermost field outward, joined by
            // "von".
            Assert.Equal(CIELDefines.WRAP_CIEL_OK, ciel.SetAttribute(employee, "Familienname von Name von MA_Allgemeine_Daten", "Schmidt", null));
            Assert.Equal(CIELDefines.WRAP_CIEL_OK, ciel.SetAttribute(employee, "Geburtstag von MA_Allgemeine_Daten", "28.02.1990", null));
            var values = CIEL_AttributeInfoList.CreateInstance();
            values.AddTail(CDLCIEL_UpdateInfo.CreateInstance("St_Klasse", "4"));
            var taxClasses = CDLCIEL_AttributeInfo.CreateInstance("StKl_KFB von MA_Steuer von MA_Statistik");
            // Adds a tax-class entry with St_Klasse 4 from January 2025 and writes it through the
            // same attriplex form.
            Assert.Equal(CIELDefines.WRAP_CIEL_OK, ciel.SetHistArray(employee, taxClasses, Abrechnungsdatum.CreateInstance(1, 2025), values, null));
            Assert.Equal(CIELDefines.WRAP_CIEL_OK, ciel.Validate(null, employee));
            Assert.Equal(CIELDefines.WRAP_CIEL_OK, ciel.Save(employee));

            Assert.Equal(CIELDefines.WRAP_CIEL_OK, ciel.SelectFilter(employee, CDLCIEL_StrResultsetFilter.CreateInstance("Mitarbeiternummer = \"3\"")));
            // GetAttribute also takes a dotted root-first path, and the date comes back in the
            // same dd.MM.yyyy text it was set with.
            Assert.Equal(CIELDefines.WRAP_CIEL_OK, ciel.GetAttribute(employee, "MA_Allgemeine_Daten.Geburtstag", out string birthDate));
            Assert.Equal("28.02.1990", birthDate);
            // June 2025 falls under the January 2025 entry. The value comes back as a generic
            // OMDataType that has to be a DTShort.
            Assert.Equal(CIELDefines.WRAP_CIEL_OK, ciel.GetHistAttribute(employee, taxClasses, Abrechnungsdatum.CreateInstance(6, 2025), CDLCIEL_AttributeInfo.CreateInstance("St_Klasse"), out OMDataType taxClass));
            Assert.True(DTShort.IsOfType(taxClass));
            Assert.Equal(4, DTShort.Upcast(taxClass).Value());
            // Employee 3 is the only match, so SelectNext reaches EOF.
            Assert.Equal(CIELDefines.WRAP_CIEL_EOF, ciel.SelectNext(employee));
            Assert.Equal(CIELDefines.WRAP_CIEL_OK, ciel.SelectFilter(employee, CDLCIEL_StrResultsetFilter.CreateInstance("Mitarbeiternummer = \"3\"")));
            Assert.Equal(CIELDefines.WRAP_CIEL_OK, ciel.Delete(employee));
            // Once the record is deleted, a filter with no match gives WRAP_CIEL_EOF.
            Assert.Equal(CIELDefines.WRAP_CIEL_EOF, ciel.SelectFilter(employee, CDLCIEL_StrResultsetFilter.CreateInstance("Mitarbeiternummer = \"3\"")));

            var schema = StimMetaGroup.CreateAllStimMeta();
            // Looks up an attribute by its field id; the next asserts fix what 5738 resolves to.
            var surname = schema.FindAttributeByFieldId(5738);
            Assert.Equal("Familienname von Name von MA_Allgemeine_Daten", surname.Attriplex);
            Assert.Equal("Mitarbeiter", surname.AttriplexRoot);
            Assert.Equal((ushort)6011, surname.AttributeClassId);
            // The attribute that owns field 5998 is a history attribute.
            Assert.Equal(StimMetaAttribute.EAttributeType.eHist, schema.FindAttributeByFieldId(5998).GetOwnerAttribute().AttributeType);
            Assert.Equal(550, schema.GetMetaPersAgg("Mitarbeiter").ClassId);
        }

        [Fact]
        public void RefusedValuesLeaveTheEnginesMessages()
        {
            CreateClient();
            var ciel = CDLCIEL_MainService.CreateInstance();
            var client = CDLCIEL_HandleAggHandle.CreateInstance();
            ciel.CreateNewPersAgg(714, CDLCIEL_StrResultsetFilter.CreateInstance(ClientFilter), null, null, null, client);
            // A 31-character internal name is refused as incorrect.
            Assert.Equal(CIELDefines.WRAP_CIEL_ATTRIBUTE_INCORRECT, ciel.SetAttribute(client, "Interner_Name", new string('x', 31), null));
            Assert.Equal(CIELDefines.WRAP_CIEL_ATT_NOT_EDITABLE, ciel.SetAttribute(client, "MDTVerarbeitungsstand", "01.2025", null));
            var sex = Personengeschlecht.CreateInstance();
            // SetFromOFL rejects "7", accepts "w" and stores it as enum value C1.
            Assert.False(((OMDataType)sex).SetFromOFL("7"));
            Assert.True(((OMDataType)sex).SetFromOFL("w"));
            Assert.Equal(Personengeschlecht.EValues.C1, sex.GetValue());

            var messages = MELIMessageList.GetMsgList();
            // The refusals above leave three entries in the shared list.
            Assert.Equal(3, messages.GetNumOfEntries());
            string text = null;
            Assert.True(messages.GetText(0, ref text));
            // The text of the first entry starts with the #LN00313 prefix, and the third entry has
            // number 313 and the normal error type.
            Assert.StartsWith("#LN00313 ", text);
            Assert.Equal(MELIMessage.EMsgType.melimsgtype_FehlerNormal, messages[2].Type);
            Assert.Equal(313u, messages[2].Number);
            messages.Reset();
            Assert.Equal(0, messages.GetNumOfEntries());
        }

        [Fact]
        public void CursorsEndWithStatus9AndFindNothingWithStatus4()
        {
            CreateClient();
            var mitarbeiter = Mitarbeiter.CreateInstance();
            mitarbeiter.Attach(SelectClient().Arbeitnehmer);
            // No match gives DB_NOTFOUND and leaves the object's fields undefined.
            Assert.Equal(TLRV.DB_NOTFOUND, mitarbeiter.SelectFilter(OMPersAgg.ObjectIdKey, "Mitarbeiternummer = \"9\"", EPosition.position_First, true));
            Assert.False(((OMDataType)mitarbeiter.MA_Allgemeine_Daten.Name.Familienname).IsDefined());
            Assert.Equal(TLRV.DB_EOK, mitarbeiter.SelectPosition(EPosition.Last, OMPersAgg.ObjectIdKey, false));
            // On the last employee, stepping Next gives DB_EOF.
            Assert.Equal(TLRV.DB_EOF, mitarbeiter.SelectStep(EPosition.position_Next));
            Assert.Equal(TLRV.DB_EOK, mitarbeiter.SelectPosition(EPosition.Second, OMPersAgg.ObjectIdKey, false));
            Assert.Equal(TLRV.DB_EOK, mitarbeiter.SelectStep(EPosition.First));
            // After positioning on Second and stepping with First, the cursor is on employee 2.
            Assert.Equal("00002", mitarbeiter.Mitarbeiternummer.Value());
        }

        [Fact]
        public void HistoryEntriesAreSelectedByTheMonthTheyAreValidFrom()
        {
            CreateClient();
            var mitarbeiter = Mitarbeiter.CreateInstance();
            mitarbeiter.Attach(SelectClient().Arbeitnehmer);
            mitarbeiter.SelectPosition(EPosition.position_First, OMPersAgg.ObjectIdKey, false);
            var steuer = mitarbeiter.MA_Statistik.MA_Steuer;
            var entry = Hist_StKl_KFB.CreateInstance();
            // December 2023 is before the first entry, so no entry is found.
            Assert.False(steuer.liefere_Hist_Array_StKl_KFB(Abrechnungsdatum.CreateInstance(12, 2023), entry));
            // June 2024 falls under the January entry, which has tax class 3.
            Assert.True(steuer.liefere_Hist_Array_StKl_KFB(Abrechnungsdatum.CreateInstance(6, 2024), entry));
            Assert.Equal(3, entry.St_Klasse.Value());
            // July 2024 is the exact start month of the second entry, so an entry counts from its
            // own month on.
            Assert.True(steuer.liefere_Hist_Array_StKl_KFB(Abrechnungsdatum.CreateInstance(7, 2024), entry));
            Assert.Equal(1, entry.St_Klasse.Value());
        }

        [Fact]
        public void AWriteWithoutEndTransactionLeavesTheDataUnchanged()
        {
            CreateClient();
            // A snapshot of the engine's JSON store after CreateClient has committed.
            var file = File.ReadAllText(Path.Combine(this.dataPath, "LugEngine.json"));
            // Disposed without EndTransaction, so the Save inside must reach neither the file nor
            // later reads.
            using (var transaction = OMTransaction.CreateInstance())
            {
                transaction.BeginTransaction();
                var mandant = SelectClient();
                mandant.Interner_Name.Assign("Geändert");
                Assert.Equal(TLRV.DB_EOK, ((OMPersAgg)mandant).Save());
            }

            Assert.Equal(file, File.ReadAllText(Path.Combine(this.dataPath, "LugEngine.json")));
            Assert.Equal("Muster GmbH", SelectClient().Interner_Name.Value());
        }
    }
}
