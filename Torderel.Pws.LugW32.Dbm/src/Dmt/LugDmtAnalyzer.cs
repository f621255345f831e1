/*
 * Walks the category tree of a DMT backup job and builds a table of contents with one entry per
 * client data set, plus one for the office-wide backup. Analyze reads and locks the job file, then
 * AnalyzeCategory descends from the root category. At each depth it calls the analyzer registered
 * for that depth in CategoryAnalyzers, and the analyzer's result decides whether the walk goes
 * deeper. Values found at the data-directory level are kept in a shared context object and copied
 * into each client entry found below it. After the walk, every entry is given a serialized
 * file-metadata block and the file is unlocked.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;


using Torderel.Pws.Basis.Dbm.Interface.Services.Contracts;
using Torderel.Framework.ServiceBus.Contracts;
using Torderel.Framework.Diagnostics;
using Torderel.Pws.Basis.Dbm.Interface.Helper;

using DmtAPP = TORDEREL.Interop.DMTServer;

namespace Torderel.Pws.Lug.Bazi.Dmt
{
    internal class LugDmtAnalyzer : IDmtAppAuftragAnalyzer
    {
        /// <summary>
        /// Created once per Analyze call and passed to every analyzer. It carries the table being
        /// filled, plus the database version and data-directory file found at depth 2 down to the
        /// client entries at depth 4. Sibling data directories share it, so a later one overwrites
        /// what earlier ones stored for the clients that follow it.
        /// </summary>
        private sealed class LugDmtAnalyzerContext
        {
            public string DatabaseVersion { get; set; }
            public DmtTableOfContent TableOfContent;
            public DmtAPP.DMTAPPDatei DmtAppDatei { get; set; }
        }

        /// <summary>
        /// The key is the tree depth at which each analyzer runs. The analyzer's return value tells
        /// AnalyzeCategory whether to visit that category's children.
        /// </summary>
        Dictionary<int, Func<LugDmtAnalyzerContext, DmtAPP.IDMTAPPKategorie, bool>> CategoryAnalyzers { get; set; }
        /// <summary>
        /// Set to the highest key in CategoryAnalyzers, which is 4 for the five analyzers
        /// registered, so categories deeper than 4 are never visited.
        /// </summary>
        private int MaxDepth { get; set; }

        /// <summary>
        /// All key lists are lowercase because GetKeyValues lowercases the keys it reads and
        /// HasKeys compares them exactly. Each list is a minimum set: a category may carry extra
        /// keys.
        /// </summary>
        private static readonly string[] ExpectedAppKeys = { "katart" };

        private static readonly string[] ExpectedLugKeys = { 
            "katart", 
            "katverinfo", 
            "dbversion", 
            "buildnr", 
            "backupmanner"
        };

        private static readonly string[] ExpectedDataCategoryKeys =
        {
            "katart", 
            "katverinfo", 
            "dbversion", 
            "buildnr", 
            "backupmanner", 
            "servertyp", 
            "servername", 
            "mssql-server version",
        };

        private static readonly string[] ExpectedProductivityKeys = 
        {
            "katart",
            "katverinfo",
            "beraternr",
            "mdtname",
            "abrechnung",
            "syncdatum",
            "synczeit"
        };

        public LugDmtAnalyzer()
        {
            // Starting at -1 with a pre-increment gives keys 0 to 4 in registration order. That
            // order fixes which depth each analyzer handles, so inserting a new one shifts every
            // analyzer after it one level deeper.
            int mapIndex = -1;

            this.CategoryAnalyzers = new Dictionary<int, Func<LugDmtAnalyzerContext, DmtAPP.IDMTAPPKategorie, bool>>();
            this.CategoryAnalyzers[++mapIndex] = this.AnalyzeAppCategory;
            this.CategoryAnalyzers[++mapIndex] = this.AnalyzeLugCategory;
            this.CategoryAnalyzers[++mapIndex] = this.AnalyzeDataDirectoryCategory;
            this.CategoryAnalyzers[++mapIndex] = this.AnalyzeDataCategory;
            this.CategoryAnalyzers[++mapIndex] = this.AnalyzeProductivityCategory;

            this.MaxDepth = mapIndex;
        }

        #region IDmtAppAuftragAnalyzer

        public DmtTableOfContent Analyze(DmtAPP.IDMTAPPAuftrag dmtAppAuftrag)
        {
            Guard.ArgumentNotNull(dmtAppAuftrag, "dmtAppAuftrag");

            var tableOfContent = new DmtTableOfContent();
            var context = new LugDmtAnalyzerContext { TableOfContent = tableOfContent };            

            tableOfContent.DmtProductivityContents = new List<DmtProductivityContent>();

            dmtAppAuftrag.ReadFromFile(3);
            dmtAppAuftrag.LockFile();
            try
            {
                DmtAPP.DMTAPPKategorie categoryApp = dmtAppAuftrag.GetRootKategorie();

                // Starts at depth 0 with the root category. The whole walk fills
                // tableOfContent.DmtProductivityContents through the context.
                this.AnalyzeCategory(context, categoryApp, 0); // recursion

                tableOfContent.ComponentId = Facade.GetComponentId();
                tableOfContent.ProgramNr = Facade.GetProgramNumber();
                tableOfContent.MainTopic = DbmConstants.DbmTopic;

                // Every non-null entry receives metadata built from its own database version.
                if (tableOfContent.DmtProductivityContents != null)
                {
                    foreach (var content in tableOfContent.DmtProductivityContents)
                    {
                        if (content != null)
                        {
                            // Entries that arrive without a Productivity get a placeholder with
                            // UnknownConsultantNumber, so the decorator below always has a target.
                            if (content.Productivity == null)
                            {
                                var productivity = new Productivity
                                {
                                    ConsultantNumber = Constants.UnknownConsultantNumber,
                                    ProgramNumber = Facade.GetProgramNumber(),
                                    CompId = Facade.GetComponentId()
                                };

                                content.Productivity = productivity;
                            }

                            var metadataAsRaw = MetadataFactory.CreateMetadataForDmtFile(content.Version);
                            ProductivityDecorator.Decorate(content.Productivity, "Torderel.Pws.Lug.Bazi::META", metadataAsRaw);
                        }
                    }
                }
            }
            finally
            {
                dmtAppAuftrag.UnlockFile();
            }

            return tableOfContent;
        }

        #endregion

        /// <summary>
        /// Recursion is bounded by MaxDepth. Example: root at 0, application level at 1, data
        /// directory at 2, data at 3, client at 4; any children of a client would be at depth 5 and
        /// are ignored.
        /// </summary>
        private void AnalyzeCategory(LugDmtAnalyzerContext context, DmtAPP.IDMTAPPKategorie category, int depth)
        {
            if (depth > this.MaxDepth)
            {
                return;
            }

            int categoryCount = category.GetSubKategorieCount();

            // The analyzer runs before the children are visited. This order matters because a
            // depth-2 analyzer stores context values that the depth-4 analyzers read. A false
            // result prunes the whole subtree.
            bool recursive = this.CategoryAnalyzers[depth](context, category);

            if (!recursive)
            {
                return;
            }

            for (int i = 0; i < categoryCount; i++)
            {
                DmtAPP.DMTAPPKategorie subCategory = category.GetSubKategorie(i);

                this.AnalyzeCategory(context, subCategory, depth + 1);
            }
        }

        private bool AnalyzeAppCategory(LugDmtAnalyzerContext context, DmtAPP.IDMTAPPKategorie category)
        {
            // The root must carry the root identifier in Info, compared case-insensitively, and a
            // katart key. Otherwise nothing below it is read and the table stays empty.
            if (string.Compare(category.Info, Constants.KaLoDmtRootIdentifier, StringComparison.OrdinalIgnoreCase) != 0)
            {
                return false;
            }

            return HasKeys(category.FreeText, ExpectedAppKeys);
        }

        private bool AnalyzeLugCategory(LugDmtAnalyzerContext context, DmtAPP.IDMTAPPKategorie category)
        {
            return HasKeys(category.FreeText, ExpectedLugKeys);
        }

        private bool AnalyzeDataDirectoryCategory(LugDmtAnalyzerContext context, DmtAPP.IDMTAPPKategorie category)
        {
            var properties = GetKeyValues(category.FreeText);
            int fileCount = category.GetSubDateiCount();

            // Only a data directory with all the expected keys updates the context and lets the
            // walk continue. Because of the key check above, TryGetValue below always finds
            // dbversion.
            if (HasKeys(properties, ExpectedDataCategoryKeys))
            {
                string databaseVersion;
                properties.TryGetValue("dbversion", out databaseVersion);

                context.DatabaseVersion = databaseVersion;

                // The file is stored only when the directory holds exactly one. With none or
                // several, the value is cleared to null and paired with the clients below.
                context.DmtAppDatei = null;
                if (fileCount == 1)
                {
                    DmtAPP.DMTAPPDatei file = category.GetSubDatei(0);
                    context.DmtAppDatei = file;
                }

                return true;
            }

            return false;
        }

        private bool AnalyzeDataCategory(LugDmtAnalyzerContext context, DmtAPP.IDMTAPPKategorie category)
        {
            // A category whose Name and InternalName both match TaxOfficeInternalName is recorded
            // as the office-wide backup.
            if (IsTaxOfficeBackup(category))
            {
                AddTaxOfficeBackup(context, category);
            }

            // Always true, so the client categories below a data category are analyzed even when
            // it was taken as the office-wide backup.
            return true;
        }

        private bool AnalyzeProductivityCategory(LugDmtAnalyzerContext context, DmtAPP.IDMTAPPKategorie category)
        {
            var rawInfo = GetKeyValues(category.FreeText);

            // A client category lacking any of the keys adds no entry, but the method still
            // returns true.
            if (HasKeys(rawInfo, ExpectedProductivityKeys))
            {
                var rawConsultantNumber = rawInfo["beraternr"];
                // The client number comes from the category's InternalName, not from the free
                // text. The consultant number and the name come from the free text.
                var rawClientNumber = category.InternalName;
                var clientName = rawInfo["mdtname"];


                DmtProductivityContent newProductivityContent = new DmtProductivityContent();
                newProductivityContent.Productivity = new Productivity();

                int consultantNumber;
                int clientNumber;

                // If either number is not an integer, no entry is added and the new object is
                // discarded.
                if (!int.TryParse(rawConsultantNumber, out consultantNumber) || !int.TryParse(rawClientNumber, out clientNumber))
                {
                    return false;
                }

                DateTime abrechnung;

                // "01/" is prefixed to the stored value and the result is parsed with the culture
                // whose LCID is 2057. If parsing fails, FiscalYear is left unset and the client is
                // still added.
                if (DateTime.TryParse("01/" + rawInfo["abrechnung"], CultureInfo.GetCultureInfo(2057), DateTimeStyles.AssumeLocal, out abrechnung))
                {
                    newProductivityContent.Productivity.FiscalYear = abrechnung;
                }

                newProductivityContent.Productivity.ConsultantNumber = consultantNumber;
                newProductivityContent.Productivity.ClientNumber = clientNumber;
                newProductivityContent.Productivity.ProgramNumber = Facade.GetProgramNumber();
                newProductivityContent.Productivity.CompId = Facade.GetComponentId();

                newProductivityContent.ClientName = clientName;

                // The first entry is always the data-directory file from the context, which may be
                // null. The second is the client's first file. With no client files,
                // DataFileContents is not assigned.
                if (category.GetSubDateiCount() > 0)
                {
                    DmtAPP.DMTAPPDatei file = category.GetSubDatei(0);

                    newProductivityContent.DataFileContents = new List<DmtDataFileContent>
                    {
                        new DmtDataFileContent { DmtAppDatei = context.DmtAppDatei },
                        new DmtDataFileContent { DmtAppDatei = file }
                    };
                }

                newProductivityContent.Version = context.DatabaseVersion;

                context.TableOfContent.DmtProductivityContents.Add(newProductivityContent);
            }

            return true;
        }

        /// <summary>
        /// Splits on "\n" and trims each line, which also removes a trailing "\r". The key is the
        /// text before the first '=', lowercased, and the value is everything after it. Example:
        /// "DbVersion=1.2=3" becomes key "dbversion" and value "1.2=3". Every non-empty line must
        /// contain '=', or Substring throws ArgumentOutOfRangeException. Two keys that are equal
        /// after lowercasing make Add throw ArgumentException.
        /// </summary>
        private static Dictionary<string, string> GetKeyValues(string raw)
        {
            var keyValues = raw
                .Split(new string[] {"\n"}, StringSplitOptions.RemoveEmptyEntries)
                .Select(s => s.Trim())
                .Select(s =>
                {
                    var separatorPos = s.IndexOf('=');
                    var key = s.Substring(0, separatorPos).ToLower(CultureInfo.InvariantCulture);
                    var value = s.Substring(separatorPos + 1);
                    return new KeyValuePair<string, string>(key, value);
                });

            var result = new Dictionary<string, string>();

            foreach (var keyValue in keyValues)
            {
                result.Add(keyValue.Key, keyValue.Value);
            }

            return result;
        }

        private static bool HasKeys(string raw, IEnumerable<string> keys)
        {
            return HasKeys(GetKeyValues(raw), keys);
        }

        /// <summary>
        /// Removes each key found from a copy of the expected set and succeeds when nothing is
        /// left. Raw keys are lowercased first. Example: "KatArt" and "KatVerInfo" satisfy
        /// {"katart"}, while an empty input never satisfies a non-empty set.
        /// </summary>
        private static bool HasKeys(IEnumerable<KeyValuePair<string, string>> raw, IEnumerable<string> keys)
        {
            HashSet<string> hasKeys = new HashSet<string>(keys);

            foreach (var kv in raw)
            {
                string key = kv.Key.ToLower(CultureInfo.InvariantCulture);

                if (hasKeys.Contains(key))
                {
                    hasKeys.Remove(key);
                }
            }

            return hasKeys.Count == 0;
        }

        /// <summary>
        /// Both Name and InternalName must equal TaxOfficeInternalName, ignoring case. A match on
        /// only one of them is not enough.
        /// </summary>
        private static bool IsTaxOfficeBackup(DmtAPP.IDMTAPPKategorie category)
		{
			return 
			    category != null && 
			    string.Compare(category.InternalName, Constants.TaxOfficeInternalName, StringComparison.OrdinalIgnoreCase) == 0 && 
                string.Compare(category.Name, Constants.TaxOfficeInternalName, StringComparison.OrdinalIgnoreCase) == 0;
		}

        /// <summary>
        /// Builds the office-wide entry with fixed consultant and client numbers. It is added to
        /// the list before its file pairs and version are set; this works because the list holds
        /// the same object reference.
        /// </summary>
        private static void AddTaxOfficeBackup(LugDmtAnalyzerContext context, DmtAPP.IDMTAPPKategorie category) 
        {
            Guard.ArgumentNotNull(context, "context");

            var productivity = new Productivity()
            {
                ConsultantNumber = Constants.TaxOfficeConsultantNumber,
                ClientNumber = Constants.TaxOfficeClientNumber,
                ProgramNumber = Facade.GetProgramNumber(),
                CompId = Facade.GetComponentId()
            };

            var productivityContent = new DmtProductivityContent()
            {
                ClientName = Constants.TaxOfficeName,
                Productivity = productivity, 
            };

            context.TableOfContent.DmtProductivityContents.Add(productivityContent);

            if (category.GetSubDateiCount() > 0)
            {
                var file = category.GetSubDatei(0);

                productivityContent.DataFileContents = new List<DmtDataFileContent>
                {
                    new DmtDataFileContent { DmtAppDatei = context.DmtAppDatei },
                    new DmtDataFileContent { DmtAppDatei = file }
                };
            }

            productivityContent.Version = context.DatabaseVersion;
        }
    }
}
