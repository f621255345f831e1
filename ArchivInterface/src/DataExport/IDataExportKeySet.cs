using System.Collections.Generic;
using ArchivInterface.Enums;

namespace ArchivInterface.DataExport
{
    /// <summary>
    /// Key set for purposes of data exporting.
    /// </summary>
    public interface IDataExportKeySet
    {
        /// <summary>
        /// The consultant (e.g. Q06).
        /// </summary>
        string Consultant { get;  }

        /// <summary>
        /// The client (e.g. 500).
        /// </summary>
        string Client { get;  }

        /// <summary>
        /// The year (e.g. 2010).
        /// </summary>
        string Year { get;  }

        /// <summary>
        /// The path (may be a partially qualified relative path if in the lodas environment).
        /// </summary>
        string DataSourcePath { get;  }

        /// <summary>
        /// The path that was selected to export to (may be a partially qualified relative path if in the lodas environment).
        /// </summary>
        string SelectedPath { get; }

        /// <summary>
        /// The label (e.g. Jobs).
        /// </summary>
        string Label { get;  }

        /// <summary>
        /// The last cased disc.
        /// </summary>
        int CurrentDisc { get;  }

        /// <summary>
        /// The first cased disc.
        /// </summary>
        int FirstDisc { get; }

        /// <summary>
        /// The last disc (may not be the linear last).
        /// </summary>
        int LastDisc { get;  }

        /// <summary>
        /// The directory (subdisc).
        /// </summary>
        int Dir { get;  }

        /// <summary>
        /// An indicator as to whether encrption is to be used.
        /// </summary>
        bool Encryption { get;  }

        /// <summary>
        /// The password that was entered by the user.
        /// </summary>
        string EncryptionPassword { get;  }

        /// <summary>
        /// The export method selected by the user.
        /// </summary>
        DataExportMethod ExportMethod { get;  }

        /// <summary>
        /// A list of the selected modules.
        /// </summary>
        List<string> SelectedModules { get;  }

        /// <summary>
        /// The external program the user selected to start.
        /// </summary>
        PwsApp TypeOfPwsApp { get;  }

        /// <summary>
        /// An indicator as to whether the export is ACL or standard. true = ACL, false = standard
        /// </summary>
        bool IsAclExport { get;  }

        /// <summary>
        /// An indicator as to whether the export is appended to an existing DAT file. true = append, false = export new DAT file
        /// </summary>
        bool AppendExport { get;  }

        /// <summary>
        /// The starting point of the time period
        /// </summary>
        string FromPeriod { get; }

        /// <summary>
        /// The end point of the time period
        /// </summary>
        string ToPeriod { get; }
    }
}
