/*
 * Builds the SQL query that exports a client's conflict-account rows for statutory health insurers
 * (k415), private insurers (k422) and pension funds (k419), adding bank and address data, in the
 * column layout of the target entity. Only client-data packages get this query. Every other
 * package type receives the base class's non-selecting command. After the SQL text is built, the
 * client's object-id boundaries and the client number are attached as parameters, and the query
 * cannot run without them.
 */
using System.Data.SqlClient;
using Torderel.Framework.ServiceBus.Contracts;
using Torderel.Pws.Lug.Bazi.Data;

namespace Torderel.Pws.Lug.Bazi.Dmt.Selectors
{
    /// <summary>
    /// This class selects the data for ZI_Konfliktkonten from zi_konfliktkonten.
    /// </summary>
    internal class ZiKonfliktSelector : ClientOnlySelector
    {
        /// <summary>
        /// Receives the productivity context, the package being exported and the entity
        /// description. The entity only supplies the table name that fixes the result columns. The
        /// rows themselves come from the k415, k422 and k419 source tables.
        /// </summary>
        protected override SqlCommand GenerateSelectCommandForClient(Productivity productivity,
            CompositePackage compositePackage, DatabaseEntityDescription entity)
        {
            // This name is concatenated straight into the SQL text of the first branch. It is
            // never bound as a parameter.
            string name = DatabaseUtilities.GenerateDatabaseEntityName(entity);
            // Package types other than ClientData return early, so the bounds and @clientId
            // parameters are only ever added to the full query.
            if (compositePackage.PackageType != CompositePackageType.ClientData)
            {
                return GenerateSelectCommandWithNonSelectingWhereClause(name);
            }

            // The first SELECT TOP 0 with WHERE 1 = 0 adds no rows, but under UNION the result
            // takes its column names from it. Each later branch must therefore list exactly its 19
            // values in the same order. UNION, not UNION ALL, drops rows that are identical across
            // branches. isnull(ZIADR.Standardadr, 1) = 1 keeps rows whose matched address is the
            // standard one, or rows that have no matched address. IVName is cut to 30 characters
            // and Strasse to 41.
            SqlCommand command = new SqlCommand(
                @"declare @multiplier bigint = 1000000000000
declare @multiplierLen int = len(cast(@multiplier as varchar(max))) - 1

SELECT TOP 0
              -- Struktur wird von der ZI_Konflikt Tabelle vorgegeben, die Inhalte kommen für das sperrfreie Streamen aus den zugrunde liegenden Datenbankinhalten
       [objectId],[ownerId],[Bankname],[Bemerkung],[BetrNr],[BetrStNr],[BGNr],[BLZ],[GStNr],[IVName],[Konfl_Zust],[Kontonummer],[Ort],[PLZ],[Postfach],[Strasse],[VersWNr],[IBAN],[BIC]
FROM	" + name + @"
WHERE  1 = 0
UNION
----------------------------------
--- gesetzl. KK
SELECT cast(right(cast(k415.objectId as varchar(max)), @multiplierLen) as bigint) + (@multiplier * @clientId)  -- objectId
              ,mdt.KonfliktZIMenge -- ownerId
              ,ZIBK.Bankname -- Bankname
              ,null -- Bemerkung
              ,k415.KK_Betriebsnummer_Verb_Ges_KK -- BetrNr
              ,null -- BetrStNr
              ,null -- BGNr
              ,k415.BLZ_VerbBank_Bankverb_Verb_KK_Bank_Betri -- BLZ
              ,null -- GStNr
              ,SUBSTRING(ISNULL(ENUM.shortDescription, '') + ' ' + ISNULL(ZIKK.KK_Name, ''), 1, 30) -- IVName
              ,1 -- Konfl_Zust
              ,k415.Konto_Bankverb_Verb_KK_Bank_Betrieb -- Kontonummer
              ,ZIADR.Ort -- Ort
              ,ZIADR.PLZInl -- PLZ
              ,null -- Postfach
              ,SUBSTRING((CASE WHEN (ISNULL(ZIADR.Adrart, 0) <> 1) THEN -- wenn Adressart = Postfachadresse
                     ZIADR.StrHnr 
              ELSE
                     'Postfach ' + ISNULL(ZIADR.Postfach, '')
              END), 1, 41) -- Strasse
              ,null -- VersVWNr
              ,k415.IBAN_Bankverb_Verb_KK_Bank_Betrieb -- IBAN
              ,ZIBK.BIC -- BIC
from 
torderel.k415 as k415 left outer join torderel.ZIBK as ZIBK on ZIBK.BLZ = k415.BLZ_VerbBank_Bankverb_Verb_KK_Bank_Betri
left outer join torderel.ZIKK as ZIKK on k415.KK_Betriebsnummer_Verb_Ges_KK = ZIKK.KK_Betriebsnummer
left outer join torderel.ZIADR as ZIADR on ZIKK.Adressen = ZIADR.ownerId,
torderel.ENUMERAT as ENUM,
torderel.k714 mdt
where
mdt.objectId between @lowerObjectId and @upperObjectId
and isnull(ZIADR.Standardadr, 1) = 1
and ENUM.ownerId = 8064
and ENUM.enumValue = ZIKK.KK_Art
UNION
-------------------------
--- priv. KK
SELECT cast(right(cast(k422.objectId as varchar(max)), @multiplierLen) as bigint) + (@multiplier * @clientId)  -- objectId
              ,mdt.KonfliktZIMenge -- ownerId
              ,ZIBK.Bankname -- Bankname
              ,null -- Bemerkung
              ,k422.KK_Betriebsnummer_Verb_PKV -- BetrNr
              ,null -- BetrStNr
              ,null -- BGNr
              ,k422.BLZ_VerbBank_Bankverb_Verb_PKV_Bank_Betr -- BLZ
              ,null -- GStNr
              ,SUBSTRING(ISNULL(ENUM.shortDescription, '') + ' ' + ISNULL(ZIKK.KK_Name, ''), 1, 30) -- IVName
              ,1 -- Konfl_Zust
              ,k422.Konto_Bankverb_Verb_PKV_Bank_Betrieb -- Kontonummer
              ,ZIADR.Ort -- Ort
              ,ZIADR.PLZInl -- PLZ
              ,null -- Postfach
              ,SUBSTRING((CASE WHEN (ISNULL(ZIADR.Adrart, 0) <> 1) THEN -- wenn Adressart = Postfachadresse
                     ZIADR.StrHnr 
              ELSE
                     'Postfach ' + ISNULL(ZIADR.Postfach, '')
              END), 1, 41) -- Strasse
              ,null -- VersWNr
              ,k422.IBAN_Bankverb_Verb_PKV_Bank_Betrieb -- IBAN
              ,ZIBK.BIC -- BIC
from 
torderel.k422 as k422 left outer join torderel.ZIBK as ZIBK on ZIBK.BLZ = k422.BLZ_VerbBank_Bankverb_Verb_PKV_Bank_Betr
left outer join torderel.ZIKK as ZIKK on k422.KK_Betriebsnummer_Verb_PKV = ZIKK.KK_Betriebsnummer
left outer join torderel.ZIADR as ZIADR on ZIKK.Adressen = ZIADR.ownerId,
torderel.ENUMERAT as ENUM,
torderel.k714 mdt
where
mdt.objectId between @lowerObjectId and @upperObjectId
and isnull(ZIADR.Standardadr, 1) = 1
and ENUM.ownerId = 8064
and ENUM.enumValue = ZIKK.KK_Art
UNION
----------------------------------
--- Versorgungswerke
SELECT cast(right(cast(k419.objectId as varchar(max)), @multiplierLen) as bigint) + (@multiplier * @clientId)  -- objectId
              ,mdt.KonfliktZIMenge -- ownerId
              ,ZIBK.Bankname -- Bankname
              ,null -- Bemerkung
              ,null -- BetrNr
              ,null -- BetrStNr,
              ,null -- BGNr,
              ,k419.BLZ_VerbBank_Bankverb_Verb_VW_Bank_Betri -- BLZ
              ,null -- GStNr
              ,SUBSTRING(ZIVW.VWerk_Name, 1, 30) -- IVName
              ,1 -- Konfl_Zust
              ,k419.Konto_Bankverb_Verb_VW_Bank_Betrieb -- Kontonummer
              ,ZIADR.Ort -- Ort
              ,ZIADR.PLZInl -- PLZ
              ,null -- Postfach
              ,SUBSTRING((CASE WHEN (ISNULL(ZIADR.Adrart, 0) <> 1) THEN -- wenn Adressart = Postfachadresse
                           ZIADR.StrHnr 
                     ELSE
                           'Postfach ' + ISNULL(ZIADR.Postfach, '') 
                     END), 1, 41) -- Strasse
              ,k419.Versorgungswerk_Nr_Verb_VWerk -- VersWNr
              ,k419.IBAN_Bankverb_Verb_VW_Bank_Betrieb -- IBAN
              ,ZIBK.BIC -- BIC
from 
torderel.k419 as k419 
left outer join torderel.ZIBK as ZIBK on ZIBK.BLZ = k419.BLZ_VerbBank_Bankverb_Verb_VW_Bank_Betri
left outer join torderel.ZIVW as ZIVW on k419.Versorgungswerk_Nr_Verb_VWerk = ZIVW.Versorgungswerk_Nr
left outer join torderel.ZIADR as ZIADR on ZIVW.Adressen = ZIADR.ownerId,
torderel.k714 mdt
where
mdt.objectId between @lowerObjectId and @upperObjectId
and isnull(ZIADR.Standardadr, 1) = 1
");

            // Decorate command with object id boundaries to limit selection
            var objectIdBoundary = DatabaseUtilities.RetrieveObjectIdBoundaries(productivity.ClientNumber);
            // The query limits torderel.k714 to @lowerObjectId through @upperObjectId. k714 is
            // cross-joined, so every k714 row in that range repeats each source row with its own
            // KonfliktZIMenge as ownerId.
            DecorateCommandWithIdBoundaryParameters(command, objectIdBoundary);
            // @clientId remaps ids into a per-client range. The last 12 digits of the source
            // objectId are kept and 10^12 × clientId is added. For example, 4500000000123 with
            // client 7 becomes 500000000123 + 7000000000000 = 7500000000123. Client numbers above
            // 9223372 would overflow bigint.
            command.Parameters.AddWithValue("@clientId", productivity.ClientNumber);
            // The command is returned without being executed. Running it is left to the caller.
            return command;
        }
    }
}
