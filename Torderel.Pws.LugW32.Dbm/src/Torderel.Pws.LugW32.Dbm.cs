/*
 * Gathers the module's shared vocabulary: fixed string keys for steps, topics, data services,
 * selectors, help topics, messages, trace categories and state slots, nested by area inside
 * Constants, plus the enums, handler interfaces and delegates passed between the module and its
 * callers. A background request is modelled as a handler object that a delegate such as
 * RequestBackupEntryInfo receives. The handler exposes inputs like SelectedDatapath,
 * ConsultantNumbers or RequestAllBackups, takes results through its Add methods, and ends through
 * one of the two IBackgroundTask.Complete overloads. Because the keys are plain strings, the
 * compiler cannot check that a changed value still matches whatever it is compared against.
 */
using System;
using System.Collections.Generic;

namespace Torderel.Pws.Lug.Bazi
{
    /// <summary>
    /// Outcome passed to IBackgroundTask.Complete(BackgroundTaskStatus); the members carry no
    /// explicit values, so Ok is 0 and default(BackgroundTaskStatus) reads as Ok, which means an
    /// unset status field looks like success.
    /// </summary>
    public enum BackgroundTaskStatus
    {
        Ok,
        NoData,
        Error,
        Abandoned
    }

    /// <summary>
    /// Values are explicit and skip 2, so they are not contiguous: casting 2 gives a value that
    /// Enum.IsDefined rejects and no named member matches, and a loop that increments from None to
    /// Received passes through it; None is 0 and therefore the default.
    /// </summary>
    public enum CommunicationCenterBackupEntryState
    {
        None = 0,
        Backed = 1,
        Requested = 3,
        Received = 4
    }

    /// <summary>
    /// Only Component, Dbm and TraceCategories are public here; Internals, HelpLinks and Messages
    /// are internal to this assembly.
    /// </summary>
    public static class Constants
    {
        public static class Component
        {
            public const string MicrokernelVersion = "4.0.0.0";
            public const string DefaultDataCategory = "Database";
        }

        /// <summary>
        /// Public const values are copied into calling assemblies at compile time, so a changed
        /// value here is only seen by those assemblies once they are rebuilt.
        /// </summary>
        public static class Dbm
        {
            /// <summary>
            /// XML namespace for the runtime configuration; it differs from Internals.Xmlns, and
            /// elements qualified by different namespace URIs count as different names in XML.
            /// </summary>
            public const string ConfigurationSchemaNamespace = "http://xml.torderel.example/pws/lug/dbm-runtime-config/v1";

            /// <summary>
            /// Step names differ per operation while the Topics below share one value, so the step
            /// is what separates export, import and query; Dmt is the Import value plus a ".Dmt"
            /// suffix, so a StartsWith test against Import also matches Dmt.
            /// </summary>
            public static class Steps
            {
                public const string Export = "Torderel.Pws.LugW32.Dbm.Export.Shuttle";
                public const string Import = "Torderel.Pws.LugW32.Dbm.Import.Shuttle";
                public const string Dmt = "Torderel.Pws.LugW32.Dbm.Import.Shuttle.Dmt";
                public const string Query = "Torderel.Pws.LugW32.Dbm.Query.Shuttle";
            }

            /// <summary>
            /// All three topics hold the same string, which also equals
            /// Internals.DataServices.MainTopic and TraceCategories.Root, so a comparison on topic
            /// alone can never tell the operations apart.
            /// </summary>
            public static class Topics
            {
                public const string Import = "Torderel.Pws.LugW32.Dbm";
                public const string Export = "Torderel.Pws.LugW32.Dbm";
                public const string Query = "Torderel.Pws.LugW32.Dbm";
            }
        }

        /// <summary>
        /// Help topic keys for the datapath dialogs and for controls of the communication center
        /// dialog; each value ends in the constant name, with CommunicationCenterDialog split from
        /// the control part by a dot.
        /// </summary>
        internal static class HelpLinks
        {
            internal const string DatapathMove = "Torderel.Pws.LugW32.Dbm.Help.DatapathMove";
            internal const string DatapathCopy = "Torderel.Pws.LugW32.Dbm.Help.DatapathCopy";

            internal const string CommunicationCenterDialogAbout =
                "Torderel.Pws.LugW32.Dbm.Help.CommunicationCenterDialog.About";
            internal const string CommunicationCenterDialogImportTaxOffice =
                "Torderel.Pws.LugW32.Dbm.Help.CommunicationCenterDialog.ImportTaxOffice";
            internal const string CommunicationCenterDialogImportClient =
                "Torderel.Pws.LugW32.Dbm.Help.CommunicationCenterDialog.ImportClient";
            internal const string CommunicationCenterDialogConsultant =
                "Torderel.Pws.LugW32.Dbm.Help.CommunicationCenterDialog.Consultant";
            internal const string CommunicationCenterDialogRefresh =
                "Torderel.Pws.LugW32.Dbm.Help.CommunicationCenterDialog.Refresh";
            internal const string CommunicationCenterDialogQuickSearchSettings =
                "Torderel.Pws.LugW32.Dbm.Help.CommunicationCenterDialog.QuickSearchSettings";

            internal const string CommunicationCenterDialogQuickSearch =
                "Torderel.Pws.LugW32.Dbm.Help.CommunicationCenterDialog.QuickSearch";

            internal const string CommunicationCenterDialogSearch =
                "Torderel.Pws.LugW32.Dbm.Help.CommunicationCenterDialog.Search";
            internal const string CommunicationCenterDialogGroup =
                "Torderel.Pws.LugW32.Dbm.Help.CommunicationCenterDialog.Group";
            internal const string CommunicationCenterDialogExtendedSearch =
                "Torderel.Pws.LugW32.Dbm.Help.CommunicationCenterDialog.ExtendedSearch";
            internal const string CommunicationCenterDialogBackupList =
                "Torderel.Pws.LugW32.Dbm.Help.CommunicationCenterDialog.BackupList";
            internal const string CommunicationCenterDialogRequest =
                "Torderel.Pws.LugW32.Dbm.Help.CommunicationCenterDialog.Request";
            internal const string CommunicationCenterDialogImport =
                "Torderel.Pws.LugW32.Dbm.Help.CommunicationCenterDialog.Import";
            internal const string CommunicationCenterDialogReset =
                "Torderel.Pws.LugW32.Dbm.Help.CommunicationCenterDialog.Reset";
            internal const string CommunicationCenterDialogClose =
                "Torderel.Pws.LugW32.Dbm.Help.CommunicationCenterDialog.Close";
            internal const string CommunicationCenterDialogHelp =
                "Torderel.Pws.LugW32.Dbm.Help.CommunicationCenterDialog.Help";

            internal const string CommunicationCenterDialogViewAllBackups =
                "Torderel.Pws.LugW32.Dbm.Help.CommunicationCenterDialog.ViewAllBackups";

            internal const string CommunicationCenterDialogViewLastYears =
                "Torderel.Pws.LugW32.Dbm.Help.CommunicationCenterDialog.ViewLastYears";
        }

        /// <summary>
        /// Internal keys and defaults; the nested Classes section groups argument names, exception
        /// texts and trace formats under class names.
        /// </summary>
        internal static class Internals
        {
            /// <summary>
            /// Written in the same double-underscore style as the State keys; it is a different
            /// string from DmtFile.DummyPackageName, so the two dummy names do not match each
            /// other.
            /// </summary>
            public const string DummyPackage = "__Container";

            public const string ClientNameBase64Prefix = ";base64=";

            public const int DefaultBulkSizeInRows = 100;

            /// <summary>
            /// 3600 seconds is one hour; the value is an int in seconds, so code expecting
            /// milliseconds or a TimeSpan has to convert it.
            /// </summary>
            public const int DefaultTimeOutInSeconds = 3600;

            public const string PlugInPackage = "Torderel.Pws.LugW32.Dbm";

            public const string ConfigFileName = "Torderel.Pws.LugW32.Dbm.config";

            /// <summary>
            /// A search pattern rather than one file name: the asterisk matches any text, so every
            /// file whose name fills the gap between "Messages." and ".xml" qualifies.
            /// </summary>
            public const string MessageFileName = "Torderel.Pws.LugW32.Dbm.Messages.*.xml";

            public const string DatabaseUserName = "D_LUG_PGM";

            /// <summary>
            /// The module's own XML namespace, separate from Dbm.ConfigurationSchemaNamespace.
            /// </summary>
            public const string Xmlns = "http://xml.torderel.example/pws/lug/dbm";

            public const string RuntimeConfigFileName = "Torderel.Pws.LugW32.Dbm.Runtime.config";

            public const string ClientNameDecoration = "Torderel.Pws.LugW32.Dbm::META::CLIENT";

            /// <summary>
            /// This key and UserSettingsKey differ only in "SettingsContext.User" versus
            /// "Settings.User", so they are easy to confuse.
            /// </summary>
            public const string SettingsContextKey = "Torderel.Pws.LugW32.Dbm.SettingsContext.User";

            public const string UserSettingsKey = "Torderel.Pws.LugW32.Dbm.Settings.User";

            internal static class Classes
            {
                internal static class DflApplicationShell
                {
                    internal static class Exceptions
                    {
                        internal const string NoAvailablePluginManager =
                            "Can not prepare configuration. No plugin manager available.";

                        /// <summary>
                        /// The two pieces are joined at compile time into one format string with a
                        /// single placeholder; the escaped quotes wrap the argument, so
                        /// "app.config" renders as Expected "app.config".
                        /// </summary>
                        internal const string MissingConfigurationFile = "Could not find the configuration file. " +
                            "Expected \"{0}\".";

                        internal const string AlreadyDisposed = "The application shell has already been shutdown.";

                        internal static class GetComponentInstallLocation
                        {
                            internal const string NoConfigDbManager =
                                "Can not find config file path without a Config DB Manager interface.";

                            internal const string NoConfigDb =
                                "Can not find config file path without active ConfigDB.";

                            /// <summary>
                            /// {0} receives the component name, shown in double quotes.
                            /// </summary>
                            internal const string MissingComponent =
                                "Can not find config file path for the component \"{0}\" (not part of the config db).";
                        }

                        /// <summary>
                        /// These three texts are identical to those under
                        /// GetComponentInstallLocation, so the message alone does not show which of
                        /// the two lookups failed.
                        /// </summary>
                        internal static class GetComponentUserDirectory
                        {
                            internal const string NoConfigDbManager =
                                "Can not find config file path without a Config DB Manager interface.";

                            internal const string NoConfigDb =
                                "Can not find config file path without active ConfigDB.";

                            internal const string MissingComponent =
                                "Can not find config file path for the component \"{0}\" (not part of the config db).";
                        }
                    }
                }

                internal static class Facade
                {
                    /// <summary>
                    /// Parameter names in camelCase, as they would be passed as paramName in
                    /// argument exceptions; FileNameWithoutExtensions holds the singular spelling
                    /// "fileNameWithoutExtension".
                    /// </summary>
                    internal static class Arguments
                    {
                        internal const string Parameters = "parameters";
                        internal const string Raw = "raw";
                        internal const string ShuttleFilePath = "shuttleFilePath";
                        internal const string FileNameWithoutExtensions = "fileNameWithoutExtension";
                        internal const string Path = "path";
                    }

                    internal static class Exceptions
                    {
                        /// <summary>
                        /// The first piece ends in a space, which keeps the joined sentence
                        /// readable; keep that space when editing.
                        /// </summary>
                        internal const string FileNameWithoutExtensionHasAnExtension = "Expected an file name without " +
                            "an actual extension.";

                        internal const string InvalidPath = "The given path is invalid.";

                        internal const string InvalidShuttleFileMetaData =
                            "The following exception was catched when accessing the meta data of the shuttle file.";

                        internal const string DbmResultException = "[Exception] #{0} @{1} / {2} = {3}";

                        internal const string DbmResultExceptionWithoutProductivity = "[Exception] #{0} @{1}";

                        internal const string DbmAggregateException =
                            "One or more exceptions occured executing the dbm operation.";
                    }

                    internal static class Tracing
                    {
                        /// <summary>
                        /// Placeholder text for a trace entry where a raw password would otherwise
                        /// appear; it contains no part of the password.
                        /// </summary>
                        internal const string RawPassword = "<RAW PASSWORD> [not traced due to discretion]";
                    }
                }

                internal static class ImportBusinessProvider
                {
                    internal static class Tracing
                    {
                        /// <summary>
                        /// {0} receives the instance number shown after #.
                        /// </summary>
                        internal const string NewInstance = "Creating a new instance of ImportBusinessProvider #{0}";
                    }
                }

                internal static class MetadataFactory
                {
                    internal static class Arguments
                    {
                        internal const string Productivity = "productivity";
                        internal const string Key = "key";
                    }
                }

                internal static class PackageDescriptionCollection
                {
                    internal static class Arguments
                    {
                        internal const string Item = "item";
                    }
                }

                internal static class QueryBusinessProvider
                {
                    internal static class Tracing
                    {
                        internal const string NewInstance = "Creating a new instance of QueryBusinessProvider #{0}";
                    }
                }

                internal static class StreamDatabaseWorkItem
                {
                    internal static class Arguments
                    {
                        /// <summary>
                        /// Parameter names for argument checks on the stream work item, in the same
                        /// camelCase form as the Facade arguments.
                        /// </summary>
                        internal const string Parameters = "parameters";
                        internal const string SourceConnection = "sourceConnection";
                        internal const string TargetConnection = "targetConnection";
                        internal const string SourceEntityType = "sourceEntityType";
                        internal const string TargetEntityType = "targetEntityType";
                        internal const string PackageDescriptions = "packageDescriptions";
                        internal const string PackageDescription = "packageDescription";
                        internal const string TargetEntity = "targetEntity";
                        internal const string SourceEntity = "sourceEntity";
                    }

                    internal static class Exceptions
                    {
                        /// <summary>
                        /// Both unknown-type texts name TechnicalEntityType.Unknown as the rejected
                        /// value; the source and target variants differ only in which parameter
                        /// they name.
                        /// </summary>
                        internal const string UnknownSourceEntityType = "The sourceEntityType parameters must not be " +
                            "TechnicalEntityType.Unknown";

                        internal const string UnknownTargetEntityType = "The targetEntityType parameters must not be " +
                            "TechnicalEntityType.Unknown";

                        /// <summary>
                        /// Three pieces, each but the last ending in a space, so the joined text
                        /// reads as sentences; dropping a trailing space runs two words together.
                        /// </summary>
                        internal const string InvalidStreamParameters = "The StreamDatabaseParameters are invalid. " +
                            "Please check if the properties of the parameters are set, if the connection strings are " +
                            "valid and the entity types are known.";

                        /// <summary>
                        /// {0} is the entity type and {1} the package; the target variant below
                        /// differs only in the role given in parentheses.
                        /// </summary>
                        internal const string MissingSourceEntityForType = "No entity type for \"{0}\" found in " +
                            "package \"{1}\" (entity was supposed to be used as a source).";

                        internal const string MissingTargetEntityForType = "No entity type for \"{0}\" found in " +
                            "package \"{1}\" (entity was supposed to be used as a target).";

                        /// <summary>
                        /// Four placeholders in order: source entity, target entity, source
                        /// database name, target database name.
                        /// </summary>
                        internal const string Streaming = "Error while streaming the contents from entity \"{0}\" to " +
                            "\"{1}\". (source database name = \"{2}\", target database name = \"{3}\")";

                        internal const string UnableToRetrieveSourceConnection =
                            "Unable to retrieve a sql server source connection. Please check if the source database " +
                            "file name is correct.";

                        internal const string UnableToRetrieveTargetConnection =
                            "Unable to retrieve a sql server target connection. Please check if the source database " +
                            "file name is correct.";
                    }

                    internal static class Tracing
                    {
                        /// <summary>
                        /// NewInstance and Disposing both take the instance number as {0}, so the
                        /// same number ties a creation entry to its disposal entry in the trace.
                        /// </summary>
                        internal const string Scope = "Stream";
                        internal const string NewInstance = "Creating a new instance of StreamDatabaseWorkItem #{0}";
                        internal const string Disposing = "Disposing StreamDatabaseWorkItem #{0}";

                        /// <summary>
                        /// {0} and {1} are the two ends of the stream and {2} and {3} the entity
                        /// types, each placed in quotes.
                        /// </summary>
                        internal const string StreamFromTo =
                            "Streaming database contents from \"{0}\" to \"{1}\". Stream from entity types \"{2}\" to " +
                            "\"{3}\".";

                        /// <summary>
                        /// Five placeholders: with E, a, b, c, d it renders Streaming contents of
                        /// entity "E" from "a"."b" to "c"."d".
                        /// </summary>
                        internal const string StreamingEntityContents =
                            "Streaming contents of entity \"{0}\" from \"{1}\".\"{2}\" to \"{3}\".\"{4}\".";
                    }
                }
            }

            internal static class DataServices
            {
                /// <summary>
                /// MainTopic equals the Dbm.Topics values; the four service names add a DataService
                /// segment and then the operation, with Dmt nested under Import as in Steps.
                /// </summary>
                public const string MainTopic = "Torderel.Pws.LugW32.Dbm";
                public const string Export = "Torderel.Pws.LugW32.Dbm.DataService.Export";
                public const string Import = "Torderel.Pws.LugW32.Dbm.DataService.Import";
                public const string DmtImport = "Torderel.Pws.LugW32.Dbm.DataService.Import.Dmt";
                public const string Query = "Torderel.Pws.LugW32.Dbm.DataService.Query";

                /// <summary>
                /// These category keys use a prefix different from the rest of the module's keys.
                /// </summary>
                internal static class Categories
                {
                    public const string Service1 = "Torderel.DBMpro.DataService1";
                    public const string Service2 = "Torderel.DBMpro.DataService2";
                    public const string Service3 = "Torderel.DBMpro.DataService3";
                    public const string Service4 = "Torderel.DBMpro.DataService4";
                    public const string DbmPartner = "Torderel.DBMpro.Partner";
                }

                internal static class Properties
                {
                    /// <summary>
                    /// Mixed casing: DomainKey is PascalCase while mainTopics and stepNames are
                    /// camelCase, so a case-sensitive lookup needs the exact spelling.
                    /// </summary>
                    public const string DomainKey = "DomainKey";
                    public const string MainTopics = "mainTopics";
                    public const string StepNames = "stepNames";
                }
            }

            internal static class Dfl
            {
                internal static class Configuration
                {
                    /// <summary>
                    /// Fully qualified type names and a version held as strings, so a rename of
                    /// those types is not caught by the compiler.
                    /// </summary>
                    internal static class Plugins
                    {
                        internal const string Setup = "Torderel.Framework.PlugInModel.PlugInSetup";
                        internal const string Version = "1.0";
                        internal const string ConfigDbPackage = "Torderel.ConfigDB";
                    }

                    internal static class SectionHandlers
                    {
                        /// <summary>
                        /// A bare name, unlike XmlSectionHandler, which is a fully qualified type
                        /// name.
                        /// </summary>
                        internal const string DefaultSectionHandler = "DefaultSectionHandler";
                        internal const string XmlSectionHandler = "Torderel.Framework.ConfigurationModel.XmlSectionHandler";
                    }

                    internal static class Storage
                    {
                        internal const string ConfigDb = "ConfigDBStorage";
                        internal const string ConfigDbProvider = "Torderel.ConfigDB.StorageProvider.ConfigDBStorageProvider";
                    }
                }
            }

            internal static class DmtFile
            {
                /// <summary>
                /// Includes the leading dot, the form Path.GetExtension returns, whereas
                /// PackageContentTypes.Asc is upper case without a dot; comparing the two needs the
                /// dot removed and case ignored.
                /// </summary>
                public const string FileExtension = ".asc";

                public const string DummyPackageName = "dmdummy";

                public const string TaxOffice = "Kanzlei";
            }

            internal static class Items
            {
                public const string Shell = "Torderel.Pws.LugW32.DflShell";
            }

            internal static class LugComponentIdTokenInfos
            {
                public const string Key = "Torderel.Pws.LugW32.Dbm.LugComponentIdTokenInfos";
                public const string ExportedToken = "LugComponentId";
            }

            /// <summary>
            /// The selector keys share one prefix and differ only in their last segment, so that
            /// segment must stay unique.
            /// </summary>
            internal static class Selectors
            {
                public const string Default = "Torderel.Pws.LugW32.Dbm.Export.Selectors.Default";
                public const string Mandantenuebersicht = "Torderel.Pws.LugW32.Dbm.Export.Selectors.Mandantenuebersicht";
                public const string AnalyseScript = "Torderel.Pws.LugW32.Dbm.Export.Selectors.AnalyseScript";
                public const string AnalyseErgebnis = "Torderel.Pws.LugW32.Dbm.Export.Selectors.AnalyseErgebnis";
                public const string AuswertungsPaket = "Torderel.Pws.LugW32.Dbm.Export.Selectors.AuswertungsPaket";
                public const string AuswertungsPaketZeile = "Torderel.Pws.LugW32.Dbm.Export.Selectors.AuswertungsPaketZeile";
                public const string BaulohnBauBranche = "Torderel.Pws.LugW32.Dbm.Export.Selectors.BaulohnBauBranche";
                public const string BaulohnSozialkasse = "Torderel.Pws.LugW32.Dbm.Export.Selectors.BaulohnSozialkasse";
                public const string ZiKonflikt = "Torderel.Pws.LugW32.Dbm.Export.Selectors.ZiKonflikt";
                public const string All = "Torderel.Pws.LugW32.Dbm.Export.Selectors.All";
                public const string Nothing = "Torderel.Pws.LugW32.Dbm.Export.Selectors.Nothing";
                public const string IdServer = "Torderel.Pws.LugW32.Dbm.Export.Selectors.IdServer";
            }

            internal static class ShuttleFile
            {
                public const string DecoratedMetadataOrder = "Torderel.Pws.Lug.Bazi::META";

                internal static class Package
                {
                    internal static class Metadata
                    {
                        /// <summary>
                        /// Equals PreviousVersion.Version3_1, the last entry of that list.
                        /// </summary>
                        public const string MetadataVersionValue = "3.1";

                        internal static class PackageContentTypes
                        {
                            public const string Asc = "ASC";

                            public const string Csv = "CSV";
                        }

                        /// <summary>
                        /// Versions are strings, so ordinal ordering holds only while each part has
                        /// a single digit: "10.0" sorts before "2.0".
                        /// </summary>
                        internal static class PreviousVersion
                        {
                            public const string Version1_0 = "1.0";
                            public const string Version2_0 = "2.0";
                            public const string Version3_0 = "3.0";
                            public const string Version3_1 = "3.1";
                        }
                    }
                }
            }

            /// <summary>
            /// These names use a "Lug.Dbm" segment instead of the "LugW32.Dbm" used elsewhere; go
            /// by these values, not by that pattern.
            /// </summary>
            internal static class SmartParts
            {
                public const string MessageView = "Torderel.Pws.Lug.Dbm.MessageView";

                public const string CommunicationCenterDataManagementDialog =
                    "Torderel.Pws.Lug.Dbm.CommunicationCenterDataManagementDialog";

                /// <summary>
                /// The value ends in "BackupEntriesGrid" although the constant name says Settings;
                /// a lookup matches the value.
                /// </summary>
                public const string CommunicationCenterDialogBackupEntriesSettings =
                    "Torderel.Pws.Lug.Dbm.CommunicationCenterDialogBackupEntriesGrid";
            }

            internal static class State
            {
                /// <summary>
                /// Each key is wrapped in double underscores, and each names its own slot: export
                /// parameters, import parameters, query result and progress.
                /// </summary>
                public const string ExportParameters = "__ExportParameters__";
                public const string ImportParameters = "__ImportParameters__";
                public const string QueryResult = "__QueryResult__";
                public const string Progress = "__Progress__";
            }
        }

        internal static class Messages
        {
            public const string Category = "Torderel.Pws.LugW32.Dbm";
            public const string NoDatapathsAvailable = "Torderel.Pws.LugW32.Dbm.NoDatapaths";
            /// <summary>
            /// The key ends in "OnlyASingleDatapath" without "ForMoveAction", while the copy
            /// variant's key spells out "ForCopyAction".
            /// </summary>
            public const string OnlyASingleDatapathForMoveAction = "Torderel.Pws.LugW32.Dbm.OnlyASingleDatapath";

            public const string OnlyASingleDatapathForCopyAction =
                "Torderel.Pws.LugW32.Dbm.OnlyASingleDatapathForCopyAction";

            public const string CommunicationCenterExceptionOccured =
                "Torderel.Pws.LugW32.Dbm.CommunicationCenterExceptionOccured";

            public const string BackupDescriptionContainsInvalidCharacters =
                "Torderel.Pws.LugW32.Dbm.BackupDescriptionContainsInvalidCharacters";

            internal static class Listeners
            {
                /// <summary>
                /// Modal is a type name and DefaultName the name given to the instance; Providers
                /// below follows the same split.
                /// </summary>
                public const string Modal = "Torderel.Framework.Messages.ModalMessageListener";

                public const string DefaultName = "Torderel.Pws.LugW32.ModalMessageListener";
            }

            internal static class Providers
            {
                public const string XmlMessageProvider = "Torderel.Framework.Messages.XmlMessageProvider";
                public const string DefaultName = "Torderel.Pws.LugW32.Dbm.XmlMessagesProvider";

                internal static class Parameters
                {
                    /// <summary>
                    /// Parameter names for the XML message provider, all in camelCase.
                    /// </summary>
                    public const string ReplaceTokens = "replaceTokens";
                    public const string DefaultCulture = "defaultCulture";
                    public const string FileNameBase = "fileNameBase";
                }
            }
        }

        public static class TraceCategories
        {
            /// <summary>
            /// Critical and Error extend Root by one segment, so a filter on the Root prefix also
            /// catches both.
            /// </summary>
            public const string Root = "Torderel.Pws.LugW32.Dbm";
            public const string Critical = "Torderel.Pws.LugW32.Dbm.Critical";
            public const string Error = "Torderel.Pws.LugW32.Dbm.Error";
        }
    }

    /// <summary>
    /// Unknown is 0, so an unset action reads as Unknown rather than Move or Copy.
    /// </summary>
    public enum DatapathDialogAction
    {
        Unknown,
        Move,
        Copy
    }

    /// <summary>
    /// IBackgroundTask also arrives through IDatabaseBasesBackgroundTask, and both paths give the
    /// same single pair of Complete methods; CLSCompliant(false) tells the compiler not to check
    /// this type against CLS rules.
    /// </summary>
    [System.CLSCompliant(false)]
    public interface IRequestBackupEntryDataHandler : IDatabaseBasesBackgroundTask, IBackgroundTask
    {
        CommunicationCenterBackupEntry[] UpdatedBackups { get; }
        CommunicationCenterBackupEntry[] RequestedBackups { get; }

        /// <summary>
        /// Takes entries one at a time; UpdatedBackups exposes them together as an array.
        /// </summary>
        void AddUpdate(CommunicationCenterBackupEntry entry);
    }

    [System.CLSCompliant(false)]
    public interface IRequestBackupEntryInfoHandler : IDatabaseBasesBackgroundTask, IBackgroundTask
    {
        /// <summary>
        /// Two inputs that scope the request: a flag for all backups and a list of consultant
        /// numbers; AddBackupEntry takes the entries back one by one.
        /// </summary>
        bool RequestAllBackups { get; }
        IList<int> ConsultantNumbers { get; }

        void AddBackupEntry(CommunicationCenterBackupEntry backupEntry);
    }

    /// <summary>
    /// Its signatures use only int and string: a count, an indexed getter with out parameters and
    /// an add, with no IEnumerable or generics, so callers read entries by index against GetCount.
    /// </summary>
    public interface IProductivityCollectionForNativeUsage
    {
        int GetCount();

        /// <summary>
        /// Results come back through out parameters in the same order that Add takes them:
        /// consultant number, client number, client name.
        /// </summary>
        void GetProductivityByIndex(int index, out int consultantNumber, out int clientNumber, out string clientName);

        void Add(int consultant, int client, string clientName);
    }

    public interface IRequestProductivityInfoHandler : IBackgroundTask
    {
        /// <summary>
        /// Declares SelectedDatapath itself instead of deriving from IDatabaseBasesBackgroundTask,
        /// so code typed to that interface cannot take this handler.
        /// </summary>
        string SelectedDatapath { get; }
        IProductivityCollectionForNativeUsage Productivities { get; }
    }

    public interface IBackgroundTask
    {
        /// <summary>
        /// Two ways to finish a task: with a status for a normal outcome, or with the exception
        /// that ended it.
        /// </summary>
        void Complete(BackgroundTaskStatus status);
        void Complete(Exception exception);
    }

    public interface IDatabaseBasesBackgroundTask : IBackgroundTask
    {
        string SelectedDatapath { get; }
    }

    /// <summary>
    /// The callback receives the LazyProperty&lt;T&gt; itself, not its value, so it can act on the
    /// property.
    /// </summary>
    public delegate void LazyPropertyAction<T>(LazyProperty<T> lazyProperty);

    /// <summary>
    /// Unknown is 0 and the default, so a password with an unset type is neither Raw nor
    /// DbmEncrypted.
    /// </summary>
    public enum PasswordContentType
    {
        Unknown,
        Raw,
        DbmEncrypted
    }

    public enum ProductivityType
    {
        Unknown,
        TaxOffice,
        Client
    }

    [System.CLSCompliant(false)]
    public delegate void RequestBackupEntryData(IRequestBackupEntryDataHandler handler);

    [System.CLSCompliant(false)]
    public delegate void RequestBackupEntryInfo(IRequestBackupEntryInfoHandler handler);

    /// <summary>
    /// Status requests reuse the info handler and status resets reuse the data handler, so each
    /// handler type serves two delegates.
    /// </summary>
    [System.CLSCompliant(false)]
    public delegate void RequestBackupEntryStatus(IRequestBackupEntryInfoHandler handler);

    [System.CLSCompliant(false)]
    public delegate void RequestBackupEntryStatusReset(IRequestBackupEntryDataHandler handler);

    [System.CLSCompliant(false)]
    public delegate void RequestProductivityInfo(IRequestProductivityInfoHandler handler);

    /// <summary>
    /// Progress arrives as a double plus a user state string; the signature does not fix the range
    /// of the percentage.
    /// </summary>
    [System.CLSCompliant(false)]
    public delegate void UpdateProgressBar(double progressPercentage, string userState);
}
