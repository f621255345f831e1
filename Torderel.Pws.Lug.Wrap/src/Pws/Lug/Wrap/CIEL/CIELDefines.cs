/*
 * Holds the integer result codes that the wrapper layer reports back from the native engine, and
 * the fixed strings used as parameter prefixes and as names for initialising person aggregates.
 * Every member is static, so callers compare results against these fields and pass the strings on
 * unchanged. Nothing here keeps per-call state.
 */
using System;

namespace Torderel.Pws.Lug.Wrap.CIEL
{
    /// <summary>
    /// The codes are plain public static ints rather than an enum, so a returned int is compared
    /// field by field. The numbering has gaps: after 16 it jumps to 20, after 21 to 25, after 35 to
    /// 40, and after 41 to 100.
    /// </summary>
    public class CIELDefines
    {
        /* Standard Success code */
        public static int WRAP_CIEL_OK = 1;

        /* last record reached */
        public static int WRAP_CIEL_EOF = 2;
        public static int WRAP_CIEL_INVALID_POSITION = 3;
        public static int WRAP_CIEL_ERROR = 4;
        public static int WRAP_CIEL_SELECT_FAILED = 5;
        public static int WRAP_CIEL_PARENT_RECORD_POS_INVALID = 6;
        public static int WRAP_CIEL_ATTRIBUTE_INCORRECT = 7;

        /* Successed with Notice */
        public static int WRAP_CIEL_OK_NOTE = 8;
        public static int WRAP_CIEL_AGG_INCORRECT = 9;
        public static int WRAP_CIEL_CON_INCORRECT = 10;
        public static int WRAP_CIEL_OK_AGG_INCORRECT = 11;
        public static int WRAP_CIEL_DUPLICATE_KEY = 12;
        public static int WRAP_CIEL_ATT_IS_NOT_A_DATATYPE = 13;
        public static int WRAP_CIEL_ATT_IS_NOT_A_ZI_CONNECTION = 14;
        public static int WRAP_CIEL_REC_NOT_EDITABLE = 15;
        public static int WRAP_CIEL_ATT_NOT_EDITABLE = 16;
        public static int WRAP_CIEL_ATT_IS_NOT_PART_OF_CONNECTION = 20;
        public static int WRAP_CIEL_MORE_THAN_ONE_RECORD_FOUND = 21;

        /// <summary>
        /// The history results 26, 27 and 28 separate update, insert and the unchanged case. None
        /// of them equals WRAP_CIEL_OK (1), so a caller that tests only for 1 treats them as other
        /// outcomes.
        /// </summary>
        public static int WRAP_CIEL_HIST_FULL_ERROR = 25;
        public static int WRAP_CIEL_HIST_UPDATE = 26;
        public static int WRAP_CIEL_HIST_INSERT = 27;         /* version has been inserted */
        public static int WRAP_CIEL_HIST_NO_CHANGE = 28;      /* addata vers with same key and values exists */

        public static int WRAP_CIEL_MISSING_DATE = 29;

        public static int WRAP_CIEL_INVALID_HANDLE = 30;
        public static int WRAP_CIEL_INVALID_FILTER = 31;

        public static int WRAP_CIEL_INVALID_TEXT_ATTPLX = 32;
        public static int WRAP_CIEL_PERSAGG_DATA_NOT_VALID = 33;
        public static int WRAP_CIEL_INVALID_PERSAGG_CLASSID = 34;
        public static int WRAP_CIEL_INVALID_SORT_KEY = 35;

        public static int WRAP_CIEL_NUKO_CHECK_FAILED = 40;
        public static int WRAP_CIEL_MULTIUSER_ACCESS_CHECK_FAILED = 41;

        /// <summary>
        /// Both creation error codes are 100, so a result of 100 alone cannot tell a
        /// client-creation failure from an employee-creation failure; only the call that returned
        /// it can.
        /// </summary>
        public static int WRAP_CIEL_NEW_MDT_ERROR = 100;
        public static int WRAP_CIEL_NEW_MA_ERROR = 100;

        /// <summary>
        /// This is the only negative value here. The three-argument
        /// CDLCIEL_AddIncorrectInfo.CreateInstance passes the same -1 as its fourth argument.
        /// </summary>
        public static int WRAP_CIEL_MASK_NO_PROP_PAGE = -1;

        /// <summary>
        /// Protected, so the class cannot be created directly from outside; all of its members are
        /// static.
        /// </summary>
        protected CIELDefines()
        {
        }

        /// <summary>
        /// Each read returns OMPersAgg.NoKey at that moment rather than a value captured once when
        /// the type loads.
        /// </summary>
        public static Torderel.Pws.Lug.Wrap.OM.OMKeyId WRAP_CIEL_DEFAULT_SORT_KEY
        {
            get
            {
                return Torderel.Pws.Lug.Wrap.OM.OMPersAgg.NoKey;
            }
        }

        /// <summary>
        /// Prefixes for parameter text; the trailing equals sign is part of each literal.
        /// </summary>
        public static String WRAP_CIEL_FM_PARAM_PROP_PAGE
        {
            get
            {
                return "PP=";
            }
        }

        public static String WRAP_CIEL_FM_PARAM_BETRIEBSSTAETTE
        {
            get
            {
                return "BS=";
            }
        }

        /// <summary>
        /// Fixed names for initialising person aggregates. Some contain spaces or the non-ASCII
        /// character ä, so callers must pass them exactly as returned.
        /// </summary>
        public static String WRAP_CIEL_INIT_PERSAGG_MK_LKTO
        {
            get
            {
                return "Märzklausel-Lkto";
            }
        }

        public static String WRAP_CIEL_INIT_PERSAGG_KUG_IN_BAULKTO
        {
            get
            {
                return "KuG-BauLkto";
            }
        }

        public static String WRAP_CIEL_INIT_PERSAGG_AZKTO_SALDOVORTRAG
        {
            get
            {
                return "AZKto-Saldovortrag";
            }
        }

        public static String WRAP_CIEL_INIT_PERSAGG_BAUL_VORBESCH_BAUNEBENGEWERBE
        {
            get
            {
                return "Vorbesch Baunebengewerbe";
            }
        }

        public static String WRAP_CIEL_INIT_PERSAGG_BAUL_KORREKTURWERTE
        {
            get
            {
                return "Korrekturwerte";
            }
        }

        public static String WRAP_CIEL_INIT_PERSAGG_ALL_BAVS
        {
            get
            {
                return "Alle BAVs";
            }
        }
    }
}
