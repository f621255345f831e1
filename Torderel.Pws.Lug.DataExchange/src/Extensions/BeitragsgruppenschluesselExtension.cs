/*
 * Converts the four contribution class parts (unemployment, health, nursing and pension insurance)
 * between the payroll enumerations and the integer codes of the exchange model. Each MapTo method
 * reads the enumeration value and returns its code, or null for any value it does not list. Each
 * MapFrom method assigns the enumeration matching a code and reports through its result whether
 * the code was accepted. Null is accepted and leaves the target untouched, and a code without a
 * case returns false without assigning anything, which callers use to reject invalid input.
 */
using Torderel.Pws.Lug.Wrap.DT;

namespace Torderel.Pws.Lug.DataExchange.Extensions
{
    internal static class BeitragsgruppenschluesselExtension
    {
        /// <summary>
        /// Used for the unemployment insurance class: only AG_0 to AG_2 have the codes 0 to 2, and
        /// any other value gives null.
        /// </summary>
        public static int? MapToDeid763(this BGS_BA bgsBa)
        {
            switch (bgsBa.GetValue())
            {
                case BGS_BA.EValues.BGS_BA_AG_0:
                    return 0;
                case BGS_BA.EValues.BGS_BA_AG_1:
                    return 1;
                case BGS_BA.EValues.BGS_BA_AG_2:
                    return 2;
                default: return null;
            }
        }

        /// <summary>
        /// Example: 1 assigns AG_1 and returns true; null returns true and keeps the current value;
        /// 7 returns false and also keeps it.
        /// </summary>
        public static bool MapFromDeid763(this BGS_BA bgsBa, int? value)
        {
            switch (value)
            {
                case 0:
                    bgsBa.Assign(BGS_BA.EValues.BGS_BA_AG_0);
                    return true;
                case 1:
                    bgsBa.Assign(BGS_BA.EValues.BGS_BA_AG_1);
                    return true;
                case 2:
                    bgsBa.Assign(BGS_BA.EValues.BGS_BA_AG_2);
                    return true;
                case null:
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Health insurance class: each code equals the enumeration suffix, except AG_2, which is
        /// returned as -1 rather than 2.
        /// </summary>
        public static int? MapToDeid765(this BGS_KV bgsKv)
        {
            switch (bgsKv.GetValue())
            {
                case BGS_KV.EValues.BGS_KV_AG_0:
                    return 0;
                case BGS_KV.EValues.BGS_KV_AG_1:
                    return 1;
                case BGS_KV.EValues.BGS_KV_AG_2:
                    return -1;
                case BGS_KV.EValues.BGS_KV_AG_3:
                    return 3;
                case BGS_KV.EValues.BGS_KV_AG_4:
                    return 4;
                case BGS_KV.EValues.BGS_KV_AG_5:
                    return 5;
                case BGS_KV.EValues.BGS_KV_AG_6:
                    return 6;
                case BGS_KV.EValues.BGS_KV_AG_9:
                    return 9;
                default: return null;
            }
        }

        /// <summary>
        /// There is no case for 2 or -1, so a value read from AG_2 by MapToDeid765 gives false
        /// here; only null, 0, 1, 3 to 6 and 9 are accepted.
        /// </summary>
        public static bool MapFromDeid765(this BGS_KV bgsKv, int? value)
        {
            switch (value)
            {
                case 0:
                    bgsKv.Assign(BGS_KV.EValues.BGS_KV_AG_0);
                    return true;
                case 1:
                    bgsKv.Assign(BGS_KV.EValues.BGS_KV_AG_1);
                    return true;
                case 3:
                    bgsKv.Assign(BGS_KV.EValues.BGS_KV_AG_3);
                    return true;
                case 4:
                    bgsKv.Assign(BGS_KV.EValues.BGS_KV_AG_4);
                    return true;
                case 5:
                    bgsKv.Assign(BGS_KV.EValues.BGS_KV_AG_5);
                    return true;
                case 6:
                    bgsKv.Assign(BGS_KV.EValues.BGS_KV_AG_6);
                    return true;
                case 9:
                    bgsKv.Assign(BGS_KV.EValues.BGS_KV_AG_9);
                    return true;
                case null:
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Nursing insurance class: AG_0 to AG_2 map to 0 to 2, and anything else maps to null.
        /// </summary>
        public static int? MapToDeid762(this BGS_PV bgsPv)
        {
            switch (bgsPv.GetValue())
            {
                case BGS_PV.EValues.BGS_PV_AG_0:
                    return 0;
                case BGS_PV.EValues.BGS_PV_AG_1:
                    return 1;
                case BGS_PV.EValues.BGS_PV_AG_2:
                    return 2;
                default: return null;
            }
        }

        /// <summary>
        /// Accepts exactly null, 0, 1 and 2, the same set MapToDeid762 produces.
        /// </summary>
        public static bool MapFromDeid762(this BGS_PV bgsPv, int? value)
        {
            switch (value)
            {
                case 0:
                    bgsPv.Assign(BGS_PV.EValues.BGS_PV_AG_0);
                    return true;
                case 1:
                    bgsPv.Assign(BGS_PV.EValues.BGS_PV_AG_1);
                    return true;
                case 2:
                    bgsPv.Assign(BGS_PV.EValues.BGS_PV_AG_2);
                    return true;
                case null:
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Pension insurance class: AG_0, AG_1, AG_3 and AG_5 keep their suffix as the code, while
        /// AG_2, AG_4 and AG_6 all become -1, so those three cannot be told apart after mapping.
        /// </summary>
        public static int? MapToDeid764(this BGS_RV bgsRv)
        {
            switch (bgsRv.GetValue())
            {
                case BGS_RV.EValues.BGS_RV_AG_0:
                    return 0;
                case BGS_RV.EValues.BGS_RV_AG_1:
                    return 1;
                case BGS_RV.EValues.BGS_RV_AG_2:
                    return -1;
                case BGS_RV.EValues.BGS_RV_AG_3:
                    return 3;
                case BGS_RV.EValues.BGS_RV_AG_4:
                    return -1;
                case BGS_RV.EValues.BGS_RV_AG_5:
                    return 5;
                case BGS_RV.EValues.BGS_RV_AG_6:
                    return -1;
                default: return null;
            }
        }

        /// <summary>
        /// Accepts only null, 0, 1, 3 and 5; 2, 4, 6 and -1 return false, so none of the classes
        /// read as -1 can be written back.
        /// </summary>
        public static bool MapFromDeid764(this BGS_RV bgsRv, int? value)
        {
            switch (value)
            {
                case 0:
                    bgsRv.Assign(BGS_RV.EValues.BGS_RV_AG_0);
                    return true;
                case 1:
                    bgsRv.Assign(BGS_RV.EValues.BGS_RV_AG_1);
                    return true;
                case 3:
                    bgsRv.Assign(BGS_RV.EValues.BGS_RV_AG_3);
                    return true;
                case 5:
                    bgsRv.Assign(BGS_RV.EValues.BGS_RV_AG_5);
                    return true;
                case null:
                    return true;
            }

            return false;
        }
    }
}
