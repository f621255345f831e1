/*
 * Reads coded attribute values of a personnel record through the CIEL main service, and translates
 * coded text values between internal PWS short texts and API texts using one static table.
 * GetHistoricEnum asks for the value valid in the month and year of the context's reference date.
 * GetStandardEnum asks for the value by a composed attribute path with no date. Both throw a
 * TechnicalException when the service returns anything other than its OK code. The conversion
 * methods come in pairs: each Conv method delegates to its Try counterpart and turns a false
 * result into a ConceptualException. Both directions search the same table keyed by entity class
 * id, and the reading and converting methods never call each other here.
 */
namespace Torderel.Pws.Lug.GenericDataExchange
{
  using System;
  using System.Collections.Generic;
  using System.Linq;
  using Contracts;
  using Contracts.Exceptions;
  using Wrap.CIEL;
  using Wrap.DT;
  using Wrap.MOFL;

  /// <summary>
  /// Holds no instance state and is never instantiated. The only shared state is the read-only
  /// conversion table at the end of the class. The type's static initialization builds that table
  /// before any member uses it, and nothing in the class changes it afterwards, so the public
  /// methods do not depend on any order of calls. If that initialization fails, every member of the
  /// class becomes unusable, because the runtime reports a TypeInitializationException on each
  /// later access.
  /// </summary>
  internal static class EnumConversion
  {
    /// <summary>
    /// Gets the historic enum for GDE output.
    /// </summary>
    /// <param name="context">The context.</param>
    /// <param name="hierarchyElement">The hierarchy element.</param>
    /// <param name="stimAttribute">The stim attribute.</param>
    /// <returns>GDE-enum</returns>
    public static string GetHistoricEnum(ExecutionContext context, BusinessObjectHierarchyElement hierarchyElement, StimMetaAttribute stimAttribute)
    {
      // The owner attribute supplies the main attribute descriptor for the history read. Its
      // Attriplex is read without a null check, so this method needs a stim attribute that returns
      // an owner. GetStandardEnum below also handles a stim attribute without one. The stim
      // attribute itself is used for the second descriptor and for the class id in the error
      // message.
      var ownerAttribute = stimAttribute.GetOwnerAttribute();
      // Describes the owner's attribute on the record. The service receives it as its second
      // argument, ahead of the date.
      var attributeInfo = CDLCIEL_AttributeInfo.CreateInstance(ownerAttribute.Attriplex);
      // Built from the stim attribute's own Attriplex and passed as the fourth argument, after the
      // date. The service therefore receives two separate descriptors, not one composed path
      // string as in GetStandardEnum.
      var attributeInfoHist = CDLCIEL_AttributeInfo.CreateInstance(stimAttribute.Attriplex);
      // Only the month and year of the reference date are kept, and the day and time of day are
      // dropped. Any two reference dates within the same calendar month therefore produce the same
      // date value and the same lookup. The casts cannot overflow, because DateTime months run
      // from 1 to 12 and years from 1 to 9999, both within the ushort range of 0 to 65535. Month
      // is passed before year.
      var date = Abrechnungsdatum.CreateInstance((ushort)context.ReferenceDate.Month, (ushort)context.ReferenceDate.Year);
      // Filled only through the out parameter of the service call. It is returned to the caller
      // only when that call reports success.
      string result;

      // The service reports success through its return code, not through the out value. Only
      // WRAP_CIEL_OK counts as success, and every other code leads to the exception below,
      // whatever result holds at that point. The export options request the user-readable value
      // type of the ExportOptions enum, so the text returned is in that form rather than in
      // another value type the enum offers.
      if (context.CielMainService.GetHistAttribute(
        hierarchyElement.PersAggHandle,
        attributeInfo,
        date,
        attributeInfoHist,
        out result,
        CDLCIEL_ExportOptions.CreateInstance(CDLCIEL_ExportOptions.EValueType.eUserReadable)) != CIELDefines.WRAP_CIEL_OK)
      {
        // The message pairs the class id of the hierarchy's target element with the stim
        // attribute's class id cast to int. The first id comes from
        // context.BusinessObjectHierarchy, not from the hierarchyElement argument whose
        // PersAggHandle was read. The same message is built in GetStandardEnum, so the text alone
        // does not show which of the two reads failed.
        throw new TechnicalException(GeneralConstants.Messages.InvalidFieldId(context.BusinessObjectHierarchy.GetTargetElement().MetaPersAgg.ClassId, (int)stimAttribute.AttributeClassId));
      }

      // Returned as the service delivered it. No table conversion is applied here, and no check is
      // made for null or empty text.
      return result;
    }

    /// <summary>
    /// Gets the standard enum for GDE output.
    /// </summary>
    /// <param name="context">The context.</param>
    /// <param name="hierarchyElement">The hierarchy element.</param>
    /// <param name="stimAttribute">The stim attribute.</param>
    /// <returns>GDE-enum</returns>
    public static string GetStandardEnum(ExecutionContext context, BusinessObjectHierarchyElement hierarchyElement, StimMetaAttribute stimAttribute)
    {
      // Starts the path with the stim attribute's own Attriplex. The owner's Attriplex is appended
      // below when an owner exists.
      var completeAttriplex = stimAttribute.Attriplex;

      // Unlike GetHistoricEnum, this method tolerates a missing owner. It then reads the stim
      // attribute's Attriplex on its own.
      var ownerAttribute = stimAttribute.GetOwnerAttribute();
      // Only one level is composed: the owner's own owner, if any, is not followed.
      if (ownerAttribute != null)
      {
        // Joins the two parts with the literal " von " into a single path string. For example, an
        // Attriplex "X" with an owner whose Attriplex is "Y" becomes "X von Y". With no owner, the
        // path stays "X". The spaces around the word are part of the separator, so the parts are
        // never run together.
        completeAttriplex += " von " + ownerAttribute.Attriplex;
      }

      // Receives the attribute value through the out parameter of GetAttribute. It is meaningful
      // only when the call returns WRAP_CIEL_OK.
      string result;
      // Reads through the composed path string rather than through attribute descriptors. No date
      // or export option is passed, so the context's reference date plays no part in this read,
      // unlike GetHistoricEnum.
      if (context.CielMainService.GetAttribute(hierarchyElement.PersAggHandle, completeAttriplex, out result) != CIELDefines.WRAP_CIEL_OK)
      {
        // Thrown for every return code other than WRAP_CIEL_OK. The message carries the same pair
        // of class ids as in GetHistoricEnum: the target element's class id and the stim
        // attribute's class id as int.
        throw new TechnicalException(GeneralConstants.Messages.InvalidFieldId(context.BusinessObjectHierarchy.GetTargetElement().MetaPersAgg.ClassId, (int)stimAttribute.AttributeClassId));
      }

      // Handed back unchanged. A caller that needs API text must pass it through ConvToApi with
      // the matching entity class id.
      return result;
    }

    /// <summary>
    /// Conversion from PWS- to API-Enum.
    /// </summary>
    /// <param name="pwsEnumShortText">The short text of PWS enum.</param>
    /// <param name="classId">The entity class id.</param>
    /// <returns>The converted enum.</returns>
    public static string ConvToApi(string pwsEnumShortText, int classId)
    {
      // Left for TryConvToApi to set. It is null on every path where that method returns false,
      // and also for null or empty input.
      string result;
      // All lookup logic lives in TryConvToApi. This method only decides between returning and
      // throwing, so both methods always agree on which inputs succeed.
      if (!TryConvToApi(pwsEnumShortText, classId, out result))
      {
        // Raised both when the class id has no table and when the text is missing from that
        // class's list. The message carries only the input text, so the two cases look the same to
        // the caller. Null or empty input never reaches this line, because the Try method reports
        // success for it.
        throw new ConceptualException(GeneralConstants.Messages.EnumNotFound(pwsEnumShortText));
      }

      // Null when the input was null or empty. A caller cannot rely on a non-null result from this
      // method.
      return result;
    }

    /// <summary>
    /// Converts the pws enum short text to api text.
    /// </summary>
    /// <param name="pwsEnumShortText">The short text of PWS enum.</param>
    /// <param name="classId">The entity class id.</param>
    /// <param name="result">The converted result</param>
    /// <returns>True if the conversion succeeded.</returns>
    public static bool TryConvToApi(string pwsEnumShortText, int classId, out string result)
    {
      // Set before any check, so every early return leaves the out value in a defined state: null
      // for empty input, for an unknown class id and for an unmatched text.
      result = null;

      // Null or empty input counts as a successful conversion to null. The check runs before the
      // class id lookup, so even a class id with no table returns true here. For example, "" with
      // class id 1 yields true and null.
      if (string.IsNullOrEmpty(pwsEnumShortText))
      {
        // Success with a null result, as set above. The table is never consulted for such input.
        return true;
      }

      // Receives the ordered list of pairs for the requested entity class. It stays null when the
      // class has no entry.
      List<ConversionElement> conversionList;
      // An unknown class id is not an error here: the method reports false and leaves result null.
      // ConvToApi then turns that into the same not-found exception as for an unknown text.
      if (!ConversionPwsToApi.TryGetValue(classId, out conversionList))
      {
        // Result is still null from the assignment at the top of the method.
        return false;
      }

      // Wraps only the lookup, so only a failure to find a matching pair is turned into false.
      try
      {
        // Searches the list in its declared order and compares with ordinal, case-sensitive string
        // equality. The first matching PwsText wins. In class 8035, "VON" gives "von", while "Von"
        // matches neither "von" nor "VON" and fails. In class 8317, "Hauptarbeitgeber" appears
        // twice, so the first pair always wins and yields "hauptarbeitgeber". The later pair for
        // the same text is never reached in this direction.
        result = conversionList.Where(conversionElement => conversionElement.PwsText == pwsEnumShortText).Select(conversionElement => conversionElement.ApiText).First();
      }
      catch (InvalidOperationException)
      {
        // First throws InvalidOperationException when no element matched, and that case is
        // reported as false here. Result keeps the null assigned at the top, because the
        // assignment inside the try never completed.
        return false;
      }

      // Reached only after a match. Result then holds the ApiText of the first matching pair.
      return true;
    }

    /// <summary>
    /// Conversion from API- to PWS-Enum.
    /// </summary>
    /// <param name="apiEnumText">The text of API enum.</param>
    /// <param name="classId">The entity class id.</param>
    /// <returns>The converted enum.</returns>
    public static string ConvToPws(string apiEnumText, int classId)
    {
      // Left for TryConvToPws to fill. It is null for null or empty input and on every failed
      // lookup.
      string result;
      // Delegates all matching to TryConvToPws, so both methods share one definition of success.
      if (!TryConvToPws(apiEnumText, classId, out result))
      {
        // As in ConvToApi, an unknown class id and an unmatched API text produce the same
        // exception, and the message carries only the API text. Null or empty input returns null
        // instead of throwing.
        throw new ConceptualException(GeneralConstants.Messages.EnumNotFound(apiEnumText));
      }

      // Null when the API text was null or empty. Otherwise it is the PwsText of the first pair
      // whose ApiText matched.
      return result;
    }

    /// <summary>
    /// Converts the api enum text to pws text.
    /// </summary>
    /// <param name="apiEnumText">The text of API enum.</param>
    /// <param name="classId">The entity class id.</param>
    /// <param name="result">The converted result</param>
    /// <returns>True if the conversion succeeded.</returns>
    public static bool TryConvToPws(string apiEnumText, int classId, out string result)
    {
      // Initialized first, so all failure paths and the empty-input path leave the out value null.
      result = null;

      // Empty input short-circuits before the table is touched, exactly as in TryConvToApi. The
      // result is true with null, even for a class id that has no table.
      if (string.IsNullOrEmpty(apiEnumText))
      {
        // Success with a null result. No table lookup happens for such input.
        return true;
      }

      // The same list that TryConvToApi uses; there is no separate reverse table.
      List<ConversionElement> conversionList;
      // Reads the same table as the PWS-to-API direction, so adding a pair there makes it
      // available both ways at once. An unknown class id yields false here as well.
      if (!ConversionPwsToApi.TryGetValue(classId, out conversionList))
      {
        // Result stays null, and ConvToPws reports this as a not-found error.
        return false;
      }

      // Catches only the failure of First when nothing matched, exactly as in the opposite
      // direction.
      try
      {
        // Matches on ApiText this time, with ordinal, case-sensitive equality, and takes the first
        // pair in list order. Many API texts belong to several internal texts, so list order picks
        // the result. In class 8035, "von" gives "von" because the lowercase pair comes first, so
        // "VON" converted to API text and back returns "von", not "VON". In class 8317,
        // "keine_angabe" gives "Hauptarbeitgeber". In class 8035, "GROßE" gives "GROßE", not
        // "GROSSE".
        result = conversionList.Where(conversionElement => conversionElement.ApiText == apiEnumText).Select(conversionElement => conversionElement.PwsText).First();
      }
      catch (InvalidOperationException)
      {
        // No pair carried the requested API text. The method reports false, and result keeps its
        // initial null.
        return false;
      }

      // Reached only after a match. Result then holds the PwsText of the first pair with that
      // ApiText.
      return true;
    }

    #region CIEL-Conversion-Tables
    /// <summary>
    /// Maps each entity class id to an ordered list of internal-text/API-text pairs, and both
    /// conversion directions read it. Within a list, neither side has to be unique, and list order
    /// decides which pair a lookup returns when several match. Entries compare exactly, so casing,
    /// umlauts and ß must be spelled as stored. Class id keys must be unique: the collection
    /// initializer calls Dictionary.Add, which throws ArgumentException on a repeated key and makes
    /// the whole class fail to initialize.
    /// </summary>
    private static readonly Dictionary<int, List<ConversionElement>> ConversionPwsToApi = new Dictionary<int, List<ConversionElement>>
    {
      {
        8147, new List<ConversionElement>
        {
          new ConversionElement { PwsText = @"normal", ApiText = @"hoechstbeitrag_automatisch_berechnet" },
          new ConversionElement { PwsText = @"manuell", ApiText = @"abweichender_hoechstbeitrag_manuelle_eingabe" }
        }
      },
      {
        8362, new List<ConversionElement>
        {
          new ConversionElement { PwsText = @"Allgemein", ApiText = @"allgemein" },
          new ConversionElement { PwsText = @"Erhöht", ApiText = @"erhoeht" },
          new ConversionElement { PwsText = @"Ermäßigt", ApiText = @"ermaessigt" }
        }
      },
      {
        8303, new List<ConversionElement>
        {
          new ConversionElement { PwsText = @"1", ApiText = @"unbefristet_in_vollzeit" },
          new ConversionElement { PwsText = @"2", ApiText = @"unbefristet_in_teilzeit" },
          new ConversionElement { PwsText = @"3", ApiText = @"befristet_in_vollzeit" },
          new ConversionElement { PwsText = @"4", ApiText = @"befristet_in_teilzeit" }
        }
      },
      {
        8306, new List<ConversionElement>
        {
          new ConversionElement { PwsText = @"0", ApiText = @"wie_mandanteneinstellung" },
          new ConversionElement { PwsText = @"1", ApiText = @"nein" },
          new ConversionElement { PwsText = @"2", ApiText = @"ja" }
        }
      },
      {
        8302, new List<ConversionElement>
        {
          new ConversionElement { PwsText = @"1", ApiText = @"ohne_beruflichen_ausbildungsabschluss" },
          new ConversionElement { PwsText = @"2", ApiText = @"abschluss_einer_anerkannten_berufsausbildung" },
          new ConversionElement { PwsText = @"3", ApiText = @"meister_techniker_oder_gleichwertiger_fachschulabschluss" },
          new ConversionElement { PwsText = @"4", ApiText = @"bachelor" },
          new ConversionElement { PwsText = @"5", ApiText = @"diplom_magister_master_staatsexamen" },
          new ConversionElement { PwsText = @"6", ApiText = @"promotion" },
          new ConversionElement { PwsText = @"9", ApiText = @"abschluss_unbekannt" }
        }
      },
      {
        8301, new List<ConversionElement>
        {
          new ConversionElement { PwsText = @"1", ApiText = @"ohne_schulabschluss" },
          new ConversionElement { PwsText = @"2", ApiText = @"haupt_volksschulabschluss" },
          new ConversionElement { PwsText = @"3", ApiText = @"mittlere_reife_oder_gleichwertiger_abschluss" },
          new ConversionElement { PwsText = @"4", ApiText = @"abitur_fachabitur" },
          new ConversionElement { PwsText = @"9", ApiText = @"abschluss_unbekannt" }
        }
      },
      {
        8055, new List<ConversionElement>
        {
          new ConversionElement { PwsText = @"Stundenlohn", ApiText = @"stundenlohn" },
          new ConversionElement { PwsText = @"Gehalt", ApiText = @"gehalt" },
          new ConversionElement { PwsText = @"Tageslohn", ApiText = @"tageslohn" },
          new ConversionElement { PwsText = @"Sonstiges", ApiText = @"sonstiges" }
        }
      },
      {
        8072, new List<ConversionElement>
        {
          new ConversionElement { PwsText = @"0", ApiText = @"arbeiter" },
          new ConversionElement { PwsText = @"1", ApiText = @"angestellter" },
          new ConversionElement { PwsText = @"2", ApiText = @"auszubildender_gewerblich" },
          new ConversionElement { PwsText = @"3", ApiText = @"auszubildender_kaufmaennisch" },
          new ConversionElement { PwsText = @"4", ApiText = @"geringfuegig_beschaeftigter_mit_pauschalversteuerung_arbeiter" },
          new ConversionElement { PwsText = @"5", ApiText = @"geringfuegig_beschaeftigter_mit_pauschalversteuerung_angestellter" },
          new ConversionElement { PwsText = @"6", ApiText = @"kurzfristig_beschaeftigter_mit_pauschalversteuerung_arbeiter" },
          new ConversionElement { PwsText = @"7", ApiText = @"kurzfristig_beschaeftigter_mit_pauschalversteuerung_angestellter" },
          new ConversionElement { PwsText = @"8", ApiText = @"kfr_beschaeftigter_land_u_forst_mit_pauschalversteuerung_arb" },
          new ConversionElement { PwsText = @"9", ApiText = @"kfr_beschaeftigter_land_u_forst_mit_pauschalversteuerung_angest" }
        }
      },
      {
        8011, new List<ConversionElement>
        {
          new ConversionElement { PwsText = @"101", ApiText = @"101" },
          new ConversionElement { PwsText = @"102", ApiText = @"102" },
          new ConversionElement { PwsText = @"103", ApiText = @"103" },
          new ConversionElement { PwsText = @"104", ApiText = @"104" },
          new ConversionElement { PwsText = @"105", ApiText = @"105" },
          new ConversionElement { PwsText = @"106", ApiText = @"106" },
          new ConversionElement { PwsText = @"107", ApiText = @"107" },
          new ConversionElement { PwsText = @"108", ApiText = @"108" },
          new ConversionElement { PwsText = @"109", ApiText = @"109" },
          new ConversionElement { PwsText = @"110", ApiText = @"110" },
          new ConversionElement { PwsText = @"111", ApiText = @"111" },
          new ConversionElement { PwsText = @"112", ApiText = @"112" },
          new ConversionElement { PwsText = @"113", ApiText = @"113" },
          new ConversionElement { PwsText = @"114", ApiText = @"114" },
          new ConversionElement { PwsText = @"116", ApiText = @"116" },
          new ConversionElement { PwsText = @"118", ApiText = @"118" },
          new ConversionElement { PwsText = @"119", ApiText = @"119" },
          new ConversionElement { PwsText = @"120", ApiText = @"120" },
          new ConversionElement { PwsText = @"140", ApiText = @"140" },
          new ConversionElement { PwsText = @"141", ApiText = @"141" },
          new ConversionElement { PwsText = @"142", ApiText = @"142" },
          new ConversionElement { PwsText = @"143", ApiText = @"143" },
          new ConversionElement { PwsText = @"900", ApiText = @"900" },
          new ConversionElement { PwsText = @"127", ApiText = @"127" },
          new ConversionElement { PwsText = @"190", ApiText = @"190" },
          new ConversionElement { PwsText = @"144", ApiText = @"144" },
          new ConversionElement { PwsText = @"123", ApiText = @"123" },
          new ConversionElement { PwsText = @"122", ApiText = @"122" },
          new ConversionElement { PwsText = @"121", ApiText = @"121" },
          new ConversionElement { PwsText = @"149", ApiText = @"149" },
          new ConversionElement { PwsText = @"124", ApiText = @"124" }
        }
      },
      {
        8023, new List<ConversionElement>
        {
          new ConversionElement { PwsText = @"ak", ApiText = @"ak_altkatholische_kirchensteuer" },
          new ConversionElement { PwsText = @"lt", ApiText = @"lt_evangelisch_lutherisch_bis_12_2015" },
          new ConversionElement { PwsText = @"rf", ApiText = @"rf_evangelisch_reformiert_bis_12_2015" },
          new ConversionElement { PwsText = @"ev", ApiText = @"ev_evangelische_kirchensteuer" },
          new ConversionElement { PwsText = @"fr", ApiText = @"fr_franzoesisch_reformiert_bis_12_2015" },
          new ConversionElement { PwsText = @"fa", ApiText = @"fa_freie_religionsgemeinschaft_alzey" },
          new ConversionElement { PwsText = @"fm", ApiText = @"fm_freireligioese_gemeinde_mainz" },
          new ConversionElement { PwsText = @"fo", ApiText = @"fo_freireligioese_gemeinde_offenbach_main" },
          new ConversionElement { PwsText = @"fs", ApiText = @"fs_freireligioese_gemeinde_offenbach_main" },
          new ConversionElement { PwsText = @"fb", ApiText = @"fb_freireligioese_landesgemeinde_baden" },
          new ConversionElement { PwsText = @"fp", ApiText = @"fp_freireligioese_landesgemeinde_pfalz" },
          new ConversionElement { PwsText = @"fg", ApiText = @"fg_freireligioese_landesgemeinde_pfalz" },
          new ConversionElement { PwsText = @"is", ApiText = @"is_israelitische_juedische_kultussteuer" },
          new ConversionElement { PwsText = @"il", ApiText = @"il_israelitische_kultussteuer_der_kultusberechtigten_gemeinden" },
          new ConversionElement { PwsText = @"if", ApiText = @"if_israelitische_kultussteuer_frankfurt" },
          new ConversionElement { PwsText = @"ib", ApiText = @"ib_israelitische_religionsgemeinschaft_baden" },
          new ConversionElement { PwsText = @"iw", ApiText = @"iw_israelitische_religionsgemeinschaft_wuerttembergs" },
          new ConversionElement { PwsText = @"jü", ApiText = @"jue_juedisch" },
          new ConversionElement { PwsText = @"jh", ApiText = @"jh_juedische_kultussteuer" },
          new ConversionElement { PwsText = @"jd", ApiText = @"jd_juedische_kultussteuer" },
          new ConversionElement { PwsText = @"ih", ApiText = @"ich_juedische_kultussteuer" },
          new ConversionElement { PwsText = @"rk", ApiText = @"rk_roemisch_katholische_kirchensteuer" },
          new ConversionElement { PwsText = @"un", ApiText = @"un_unitarische_religionsgemeinschaft_freie_protestanten" }
        }
      },
      {
        8317, new List<ConversionElement>
        {
          new ConversionElement { PwsText = @"Hauptarbeitgeber", ApiText = @"hauptarbeitgeber" },
          new ConversionElement { PwsText = @"Hauptarbeitgeber", ApiText = @"keine_angabe" },
          new ConversionElement { PwsText = @"Nebenarbeitgeber", ApiText = @"nebenarbeitgeber" }
        }
      },
      {
        8059, new List<ConversionElement>
        {
          new ConversionElement { PwsText = @"ST01", ApiText = @"1" },
          new ConversionElement { PwsText = @"ST02", ApiText = @"2" },
          new ConversionElement { PwsText = @"ST03", ApiText = @"3" },
          new ConversionElement { PwsText = @"ST04", ApiText = @"4" },
          new ConversionElement { PwsText = @"ST05", ApiText = @"5" }
        }
      },
      {
        8018, new List<ConversionElement>
        {
          new ConversionElement { PwsText = @"0", ApiText = @"nein" },
          new ConversionElement { PwsText = @"1", ApiText = @"umlage_1_und_2" },
          new ConversionElement { PwsText = @"2", ApiText = @"umlage_2" },
          new ConversionElement { PwsText = @"4", ApiText = @"wie_mandanteneinstellung" }
        }
      },
      {
        8102, new List<ConversionElement>
        {
          new ConversionElement { PwsText = @"0", ApiText = @"kein_beitrag" },
          new ConversionElement { PwsText = @"1", ApiText = @"voller_beitrag" },
          new ConversionElement { PwsText = @"2", ApiText = @"halber_beitrag" }
        }
      },
      {
        8016, new List<ConversionElement>
        {
          new ConversionElement { PwsText = @"0", ApiText = @"kein_beitrag" },
          new ConversionElement { PwsText = @"1", ApiText = @"voller_beitrag" },
          new ConversionElement { PwsText = @"2", ApiText = @"halber_beitrag" }
        }
      },
      {
        8015, new List<ConversionElement>
        {
          new ConversionElement { PwsText = @"0", ApiText = @"kein_beitrag" },
          new ConversionElement { PwsText = @"1", ApiText = @"voller_beitrag" },
          new ConversionElement { PwsText = @"2", ApiText = @"beitrag_zur_angestelltenversicherung_nur_bis_12_2004_gueltig" },
          new ConversionElement { PwsText = @"3", ApiText = @"halber_beitrag" },
          new ConversionElement { PwsText = @"4", ApiText = @"halber_beitrag_zur_angestelltenversicherung_nur_bis_12_2004_gueltig" },
          new ConversionElement { PwsText = @"5", ApiText = @"pauschalbeitrag_fuer_geringfuegig_beschaeftigte" },
          new ConversionElement { PwsText = @"6", ApiText = @"geringfuegig_entlohnte_angestellte_nur_bis_12_2004_gueltig" }
        }
      },
      {
        8014, new List<ConversionElement>
        {
          new ConversionElement { PwsText = @"0", ApiText = @"kein_beitrag_private_kv_oder_freiwillige_kv_als_selbstzahler" },
          new ConversionElement { PwsText = @"1", ApiText = @"allgemeiner_beitrag" },
          new ConversionElement { PwsText = @"2", ApiText = @"erhoehter_beitrag_nur_bis_12_2008_gueltig" },
          new ConversionElement { PwsText = @"3", ApiText = @"ermaessigter_beitrag" },
          new ConversionElement { PwsText = @"4", ApiText = @"beitrag_zur_landwirtschaftlichen_kv" },
          new ConversionElement { PwsText = @"5", ApiText = @"arbeitgeberbeitrag_zur_landwirtschaftlichen_kv" },
          new ConversionElement { PwsText = @"6", ApiText = @"pauschalbeitrag_fuer_geringfuegig_beschaeftigte" },
          new ConversionElement { PwsText = @"9", ApiText = @"firmenzahler" }
        }
      },
      {
        8052, new List<ConversionElement>
        {
          new ConversionElement { PwsText = @"k/k", ApiText = @"teilmonat_kuerzen_ausfallmonat_kuerzen" },
          new ConversionElement { PwsText = @"nk/nk", ApiText = @"teilmonat_nicht_kuerzen_ausfallmonat_nicht_kuerzen" },
          new ConversionElement { PwsText = @"nk/k", ApiText = @"teilmonat_nicht_kuerzen_ausfallmonat_kuerzen" }
        }
      },
      {
        8039, new List<ConversionElement>
        {
          new ConversionElement { PwsText = @"mtl", ApiText = @"monthly" },
          new ConversionElement { PwsText = @"hjhl", ApiText = @"semiannually" },
          new ConversionElement { PwsText = @"vjhl", ApiText = @"quarterly" },
          new ConversionElement { PwsText = @"jhl", ApiText = @"annualy" }
        }
      },
      {
        8056, new List<ConversionElement>
        {
          new ConversionElement { PwsText = @"B", ApiText = @"cash" },
          new ConversionElement { PwsText = @"Ü", ApiText = @"money_transfer" },
          new ConversionElement { PwsText = @"D", ApiText = @"money_transfer_data" },
          new ConversionElement { PwsText = @"S", ApiText = @"cheque" },
          new ConversionElement { PwsText = @"A", ApiText = @"data_transfer" },
          new ConversionElement { PwsText = @"SEPA", ApiText = @"sepa" },
          new ConversionElement { PwsText = @"Prot", ApiText = @"protocol" },
          new ConversionElement { PwsText = @"ProtSEPA", ApiText = @"protocol_sepa" }
        }
      },
      {
        8146, new List<ConversionElement>
        {
          new ConversionElement { PwsText = @"ZEWI", ApiText = @"zeitwirtschaft" },
          new ConversionElement { PwsText = @"REKI", ApiText = @"reisekosten" },
          new ConversionElement { PwsText = @"PMSC", ApiText = @"personal_managementsystem" },
          new ConversionElement { PwsText = @"LGOH", ApiText = @"lohn_online_vorerfassung" },
          new ConversionElement { PwsText = @"DACO", ApiText = @"torderel_connect" }
        }
      },
      {
        8032, new List<ConversionElement>
        {
          new ConversionElement { PwsText = @"w", ApiText = @"female" },
          new ConversionElement { PwsText = @"m", ApiText = @"male" },
          new ConversionElement { PwsText = @"d", ApiText = @"non_binary" },
          new ConversionElement { PwsText = @"x", ApiText = @"indeterminate" }
        }
      },
      {
        8024, new List<ConversionElement>
        {
          new ConversionElement { PwsText = @"LE", ApiText = @"single" },
          new ConversionElement { PwsText = @"VH", ApiText = @"married" },
          new ConversionElement { PwsText = @"GS", ApiText = @"divorced" },
          new ConversionElement { PwsText = @"VW", ApiText = @"widowed" },
          new ConversionElement { PwsText = @"GT", ApiText = @"permanently_seperated" },
          new ConversionElement { PwsText = @"PE", ApiText = @"civil_union" },
          new ConversionElement { PwsText = @"PA", ApiText = @"abrogated_civil_union" }
        }
      },
      {
        8035, new List<ConversionElement>
        {
          new ConversionElement { PwsText = "a", ApiText = "a" },
          new ConversionElement { PwsText = "A", ApiText = "a" },
          new ConversionElement { PwsText = "aan de", ApiText = "aan de" },
          new ConversionElement { PwsText = "AAN DE", ApiText = "aan de" },
          new ConversionElement { PwsText = "aan den", ApiText = "aan den" },
          new ConversionElement { PwsText = "AAN DEN", ApiText = "aan den" },
          new ConversionElement { PwsText = "al", ApiText = "al" },
          new ConversionElement { PwsText = "AL", ApiText = "al" },
          new ConversionElement { PwsText = "am", ApiText = "am" },
          new ConversionElement { PwsText = "AM", ApiText = "am" },
          new ConversionElement { PwsText = "an", ApiText = "an" },
          new ConversionElement { PwsText = "AN", ApiText = "an" },
          new ConversionElement { PwsText = "an der", ApiText = "an der" },
          new ConversionElement { PwsText = "AN DER", ApiText = "an der" },
          new ConversionElement { PwsText = "auf", ApiText = "auf" },
          new ConversionElement { PwsText = "AUF", ApiText = "auf" },
          new ConversionElement { PwsText = "auf dem", ApiText = "auf dem" },
          new ConversionElement { PwsText = "AUF DEM", ApiText = "auf dem" },
          new ConversionElement { PwsText = "auf der", ApiText = "auf der" },
          new ConversionElement { PwsText = "AUF DER", ApiText = "auf der" },
          new ConversionElement { PwsText = "auf m", ApiText = "auf m" },
          new ConversionElement { PwsText = "AUF M", ApiText = "auf m" },
          new ConversionElement { PwsText = "auff m", ApiText = "auff m" },
          new ConversionElement { PwsText = "AUFF M", ApiText = "auff m" },
          new ConversionElement { PwsText = "aufm", ApiText = "aufm" },
          new ConversionElement { PwsText = "AUFM", ApiText = "aufm" },
          new ConversionElement { PwsText = "aus", ApiText = "aus" },
          new ConversionElement { PwsText = "AUS", ApiText = "aus" },
          new ConversionElement { PwsText = "aus dem", ApiText = "aus dem" },
          new ConversionElement { PwsText = "AUS DEM", ApiText = "aus dem" },
          new ConversionElement { PwsText = "aus den", ApiText = "aus den" },
          new ConversionElement { PwsText = "AUS DEN", ApiText = "aus den" },
          new ConversionElement { PwsText = "aus der", ApiText = "aus der" },
          new ConversionElement { PwsText = "AUS DER", ApiText = "aus der" },
          new ConversionElement { PwsText = "b", ApiText = "b" },
          new ConversionElement { PwsText = "B", ApiText = "b" },
          new ConversionElement { PwsText = "be", ApiText = "be" },
          new ConversionElement { PwsText = "BE", ApiText = "be" },
          new ConversionElement { PwsText = "bei", ApiText = "bei" },
          new ConversionElement { PwsText = "BEI", ApiText = "bei" },
          new ConversionElement { PwsText = "bei der", ApiText = "bei der" },
          new ConversionElement { PwsText = "BEI DER", ApiText = "bei der" },
          new ConversionElement { PwsText = "beim", ApiText = "beim" },
          new ConversionElement { PwsText = "BEIM", ApiText = "beim" },
          new ConversionElement { PwsText = "Ben", ApiText = "Ben" },
          new ConversionElement { PwsText = "BEN", ApiText = "Ben" },
          new ConversionElement { PwsText = "bey", ApiText = "bey" },
          new ConversionElement { PwsText = "BEY", ApiText = "bey" },
          new ConversionElement { PwsText = "bey der", ApiText = "bey der" },
          new ConversionElement { PwsText = "BEY DER", ApiText = "bey der" },
          new ConversionElement { PwsText = "Che", ApiText = "Che" },
          new ConversionElement { PwsText = "CHE", ApiText = "Che" },
          new ConversionElement { PwsText = "Cid", ApiText = "Cid" },
          new ConversionElement { PwsText = "CID", ApiText = "Cid" },
          new ConversionElement { PwsText = "d", ApiText = "d" },
          new ConversionElement { PwsText = "D", ApiText = "d" },
          new ConversionElement { PwsText = "d\'", ApiText = "d'" },
          new ConversionElement { PwsText = "D\'", ApiText = "d'" },
          new ConversionElement { PwsText = "d.", ApiText = "d." },
          new ConversionElement { PwsText = "D.", ApiText = "d." },
          new ConversionElement { PwsText = "da", ApiText = "da" },
          new ConversionElement { PwsText = "DA", ApiText = "da" },
          new ConversionElement { PwsText = "da costa", ApiText = "da costa" },
          new ConversionElement { PwsText = "DA COSTA", ApiText = "da costa" },
          new ConversionElement { PwsText = "da las", ApiText = "da las" },
          new ConversionElement { PwsText = "DA LAS", ApiText = "da las" },
          new ConversionElement { PwsText = "da silva", ApiText = "da silva" },
          new ConversionElement { PwsText = "DA SILVA", ApiText = "da silva" },
          new ConversionElement { PwsText = "dal", ApiText = "dal" },
          new ConversionElement { PwsText = "DAL", ApiText = "dal" },
          new ConversionElement { PwsText = "dall", ApiText = "dall" },
          new ConversionElement { PwsText = "DALL", ApiText = "dall" },
          new ConversionElement { PwsText = "dall\'", ApiText = "dall'" },
          new ConversionElement { PwsText = "DALL\'", ApiText = "dall'" },
          new ConversionElement { PwsText = "dalla", ApiText = "dalla" },
          new ConversionElement { PwsText = "DALLA", ApiText = "dalla" },
          new ConversionElement { PwsText = "dalle", ApiText = "dalle" },
          new ConversionElement { PwsText = "DALLE", ApiText = "dalle" },
          new ConversionElement { PwsText = "dallo", ApiText = "dallo" },
          new ConversionElement { PwsText = "DALLO", ApiText = "dallo" },
          new ConversionElement { PwsText = "das", ApiText = "das" },
          new ConversionElement { PwsText = "DAS", ApiText = "das" },
          new ConversionElement { PwsText = "de", ApiText = "de" },
          new ConversionElement { PwsText = "DE", ApiText = "de" },
          new ConversionElement { PwsText = "de l\'", ApiText = "de l'" },
          new ConversionElement { PwsText = "DE L\'", ApiText = "de l'" },
          new ConversionElement { PwsText = "de la", ApiText = "de la" },
          new ConversionElement { PwsText = "DE LA", ApiText = "de la" },
          new ConversionElement { PwsText = "de las", ApiText = "de las" },
          new ConversionElement { PwsText = "DE LAS", ApiText = "de las" },
          new ConversionElement { PwsText = "de le", ApiText = "de le" },
          new ConversionElement { PwsText = "DE LE", ApiText = "de le" },
          new ConversionElement { PwsText = "de los", ApiText = "de los" },
          new ConversionElement { PwsText = "DE LOS", ApiText = "de los" },
          new ConversionElement { PwsText = "degli", ApiText = "degli" },
          new ConversionElement { PwsText = "DEGLI", ApiText = "degli" },
          new ConversionElement { PwsText = "dei", ApiText = "dei" },
          new ConversionElement { PwsText = "DEI", ApiText = "dei" },
          new ConversionElement { PwsText = "del", ApiText = "del" },
          new ConversionElement { PwsText = "DEL", ApiText = "del" },
          new ConversionElement { PwsText = "del coz", ApiText = "del coz" },
          new ConversionElement { PwsText = "DEL COZ", ApiText = "del coz" },
          new ConversionElement { PwsText = "deli", ApiText = "deli" },
          new ConversionElement { PwsText = "DELI", ApiText = "deli" },
          new ConversionElement { PwsText = "dell", ApiText = "dell" },
          new ConversionElement { PwsText = "DELL", ApiText = "dell" },
          new ConversionElement { PwsText = "dell\'", ApiText = "dell'" },
          new ConversionElement { PwsText = "DELL\'", ApiText = "dell'" },
          new ConversionElement { PwsText = "della", ApiText = "della" },
          new ConversionElement { PwsText = "DELLA", ApiText = "della" },
          new ConversionElement { PwsText = "delle", ApiText = "delle" },
          new ConversionElement { PwsText = "DELLE", ApiText = "delle" },
          new ConversionElement { PwsText = "delli", ApiText = "delli" },
          new ConversionElement { PwsText = "DELLI", ApiText = "delli" },
          new ConversionElement { PwsText = "dello", ApiText = "dello" },
          new ConversionElement { PwsText = "DELLO", ApiText = "dello" },
          new ConversionElement { PwsText = "den", ApiText = "den" },
          new ConversionElement { PwsText = "DEN", ApiText = "den" },
          new ConversionElement { PwsText = "der", ApiText = "der" },
          new ConversionElement { PwsText = "DER", ApiText = "der" },
          new ConversionElement { PwsText = "des", ApiText = "des" },
          new ConversionElement { PwsText = "DES", ApiText = "des" },
          new ConversionElement { PwsText = "di", ApiText = "di" },
          new ConversionElement { PwsText = "DI", ApiText = "di" },
          new ConversionElement { PwsText = "dit", ApiText = "dit" },
          new ConversionElement { PwsText = "DIT", ApiText = "dit" },
          new ConversionElement { PwsText = "do", ApiText = "do" },
          new ConversionElement { PwsText = "DO", ApiText = "do" },
          new ConversionElement { PwsText = "do ceu", ApiText = "do ceu" },
          new ConversionElement { PwsText = "DO CEU", ApiText = "do ceu" },
          new ConversionElement { PwsText = "Don", ApiText = "Don" },
          new ConversionElement { PwsText = "DON", ApiText = "Don" },
          new ConversionElement { PwsText = "don le", ApiText = "don le" },
          new ConversionElement { PwsText = "DON LE", ApiText = "don le" },
          new ConversionElement { PwsText = "dos", ApiText = "dos" },
          new ConversionElement { PwsText = "DOS", ApiText = "dos" },
          new ConversionElement { PwsText = "dos Santos", ApiText = "dos Santos" },
          new ConversionElement { PwsText = "DOS SANTOS", ApiText = "dos Santos" },
          new ConversionElement { PwsText = "du", ApiText = "du" },
          new ConversionElement { PwsText = "DU", ApiText = "du" },
          new ConversionElement { PwsText = "dy", ApiText = "dy" },
          new ConversionElement { PwsText = "DY", ApiText = "dy" },
          new ConversionElement { PwsText = "el", ApiText = "el" },
          new ConversionElement { PwsText = "EL", ApiText = "el" },
          new ConversionElement { PwsText = "g", ApiText = "g" },
          new ConversionElement { PwsText = "G", ApiText = "g" },
          new ConversionElement { PwsText = "gen", ApiText = "gen" },
          new ConversionElement { PwsText = "GEN", ApiText = "gen" },
          new ConversionElement { PwsText = "Gil", ApiText = "Gil" },
          new ConversionElement { PwsText = "GIL", ApiText = "Gil" },
          new ConversionElement { PwsText = "gli", ApiText = "gli" },
          new ConversionElement { PwsText = "GLI", ApiText = "gli" },
          new ConversionElement { PwsText = "Grosse", ApiText = "Grosse" },
          new ConversionElement { PwsText = "Große", ApiText = "Grosse" },
          new ConversionElement { PwsText = "GROßE", ApiText = "GROßE" },
          new ConversionElement { PwsText = "GROSSE", ApiText = "GROßE" },
          new ConversionElement { PwsText = "i", ApiText = "i" },
          new ConversionElement { PwsText = "I", ApiText = "i" },
          new ConversionElement { PwsText = "im", ApiText = "im" },
          new ConversionElement { PwsText = "IM", ApiText = "im" },
          new ConversionElement { PwsText = "in", ApiText = "in" },
          new ConversionElement { PwsText = "IN", ApiText = "in" },
          new ConversionElement { PwsText = "in den", ApiText = "in den" },
          new ConversionElement { PwsText = "IN DEN", ApiText = "in den" },
          new ConversionElement { PwsText = "in der", ApiText = "in der" },
          new ConversionElement { PwsText = "IN DER", ApiText = "in der" },
          new ConversionElement { PwsText = "in het", ApiText = "in het" },
          new ConversionElement { PwsText = "IN HET", ApiText = "in het" },
          new ConversionElement { PwsText = "in\'t", ApiText = "in't" },
          new ConversionElement { PwsText = "IN\'T", ApiText = "in't" },
          new ConversionElement { PwsText = "Kl", ApiText = "Kl" },
          new ConversionElement { PwsText = "KL", ApiText = "Kl" },
          new ConversionElement { PwsText = "Kleine", ApiText = "Kleine" },
          new ConversionElement { PwsText = "KLEINE", ApiText = "Kleine" },
          new ConversionElement { PwsText = "l", ApiText = "l" },
          new ConversionElement { PwsText = "L", ApiText = "l" },
          new ConversionElement { PwsText = "l\'", ApiText = "l'" },
          new ConversionElement { PwsText = "L\'", ApiText = "l'" },
          new ConversionElement { PwsText = "l.", ApiText = "l." },
          new ConversionElement { PwsText = "L.", ApiText = "l." },
          new ConversionElement { PwsText = "la", ApiText = "la" },
          new ConversionElement { PwsText = "LA", ApiText = "la" },
          new ConversionElement { PwsText = "le", ApiText = "le" },
          new ConversionElement { PwsText = "LE", ApiText = "le" },
          new ConversionElement { PwsText = "lee", ApiText = "lee" },
          new ConversionElement { PwsText = "LEE", ApiText = "lee" },
          new ConversionElement { PwsText = "li", ApiText = "li" },
          new ConversionElement { PwsText = "LI", ApiText = "li" },
          new ConversionElement { PwsText = "lo", ApiText = "lo" },
          new ConversionElement { PwsText = "LO", ApiText = "lo" },
          new ConversionElement { PwsText = "m", ApiText = "m" },
          new ConversionElement { PwsText = "M", ApiText = "m" },
          new ConversionElement { PwsText = "Mac", ApiText = "Mac" },
          new ConversionElement { PwsText = "MAC", ApiText = "Mac" },
          new ConversionElement { PwsText = "mc", ApiText = "mc" },
          new ConversionElement { PwsText = "MC", ApiText = "mc" },
          new ConversionElement { PwsText = "n", ApiText = "n" },
          new ConversionElement { PwsText = "N", ApiText = "n" },
          new ConversionElement { PwsText = "o", ApiText = "o" },
          new ConversionElement { PwsText = "O", ApiText = "o" },
          new ConversionElement { PwsText = "o\'", ApiText = "o'" },
          new ConversionElement { PwsText = "O\'", ApiText = "o'" },
          new ConversionElement { PwsText = "op", ApiText = "op" },
          new ConversionElement { PwsText = "OP", ApiText = "op" },
          new ConversionElement { PwsText = "op de", ApiText = "op de" },
          new ConversionElement { PwsText = "OP DE", ApiText = "op de" },
          new ConversionElement { PwsText = "op den", ApiText = "op den" },
          new ConversionElement { PwsText = "OP DEN", ApiText = "op den" },
          new ConversionElement { PwsText = "op gen", ApiText = "op gen" },
          new ConversionElement { PwsText = "OP GEN", ApiText = "op gen" },
          new ConversionElement { PwsText = "op het", ApiText = "op het" },
          new ConversionElement { PwsText = "OP HET", ApiText = "op het" },
          new ConversionElement { PwsText = "op te", ApiText = "op te" },
          new ConversionElement { PwsText = "OP TE", ApiText = "op te" },
          new ConversionElement { PwsText = "op ten", ApiText = "op ten" },
          new ConversionElement { PwsText = "OP TEN", ApiText = "op ten" },
          new ConversionElement { PwsText = "oude", ApiText = "oude" },
          new ConversionElement { PwsText = "OUDE", ApiText = "oude" },
          new ConversionElement { PwsText = "pla", ApiText = "pla" },
          new ConversionElement { PwsText = "PLA", ApiText = "pla" },
          new ConversionElement { PwsText = "pro", ApiText = "pro" },
          new ConversionElement { PwsText = "PRO", ApiText = "pro" },
          new ConversionElement { PwsText = "rr", ApiText = "rr" },
          new ConversionElement { PwsText = "Rr", ApiText = "rr" },
          new ConversionElement { PwsText = "s", ApiText = "s" },
          new ConversionElement { PwsText = "S", ApiText = "s" },
          new ConversionElement { PwsText = "St.", ApiText = "St." },
          new ConversionElement { PwsText = "ST.", ApiText = "St." },
          new ConversionElement { PwsText = "t", ApiText = "t" },
          new ConversionElement { PwsText = "T", ApiText = "t" },
          new ConversionElement { PwsText = "te", ApiText = "te" },
          new ConversionElement { PwsText = "TE", ApiText = "te" },
          new ConversionElement { PwsText = "ten", ApiText = "ten" },
          new ConversionElement { PwsText = "TEN", ApiText = "ten" },
          new ConversionElement { PwsText = "ter", ApiText = "ter" },
          new ConversionElement { PwsText = "TER", ApiText = "ter" },
          new ConversionElement { PwsText = "thi", ApiText = "thi" },
          new ConversionElement { PwsText = "THI", ApiText = "thi" },
          new ConversionElement { PwsText = "Tho", ApiText = "Tho" },
          new ConversionElement { PwsText = "THO", ApiText = "Tho" },
          new ConversionElement { PwsText = "Thom", ApiText = "Thom" },
          new ConversionElement { PwsText = "THOM", ApiText = "Thom" },
          new ConversionElement { PwsText = "thor", ApiText = "thor" },
          new ConversionElement { PwsText = "THOR", ApiText = "thor" },
          new ConversionElement { PwsText = "Thum", ApiText = "Thum" },
          new ConversionElement { PwsText = "THUM", ApiText = "Thum" },
          new ConversionElement { PwsText = "to", ApiText = "to" },
          new ConversionElement { PwsText = "TO", ApiText = "to" },
          new ConversionElement { PwsText = "Tom", ApiText = "Tom" },
          new ConversionElement { PwsText = "TOM", ApiText = "Tom" },
          new ConversionElement { PwsText = "Tor", ApiText = "Tor" },
          new ConversionElement { PwsText = "TOR", ApiText = "Tor" },
          new ConversionElement { PwsText = "tu", ApiText = "tu" },
          new ConversionElement { PwsText = "TU", ApiText = "tu" },
          new ConversionElement { PwsText = "tum", ApiText = "tum" },
          new ConversionElement { PwsText = "TUM", ApiText = "tum" },
          new ConversionElement { PwsText = "unten", ApiText = "unten" },
          new ConversionElement { PwsText = "UNTEN", ApiText = "unten" },
          new ConversionElement { PwsText = "unter", ApiText = "unter" },
          new ConversionElement { PwsText = "UNTER", ApiText = "unter" },
          new ConversionElement { PwsText = "unterm", ApiText = "unterm" },
          new ConversionElement { PwsText = "UNTERM", ApiText = "unterm" },
          new ConversionElement { PwsText = "v.", ApiText = "v." },
          new ConversionElement { PwsText = "V.", ApiText = "v." },
          new ConversionElement { PwsText = "v. d.", ApiText = "v. d." },
          new ConversionElement { PwsText = "V. D.", ApiText = "v. d." },
          new ConversionElement { PwsText = "v. dem", ApiText = "v. dem" },
          new ConversionElement { PwsText = "V. DEM", ApiText = "v. dem" },
          new ConversionElement { PwsText = "v. den", ApiText = "v. den" },
          new ConversionElement { PwsText = "V. DEN", ApiText = "v. den" },
          new ConversionElement { PwsText = "v. der", ApiText = "v. der" },
          new ConversionElement { PwsText = "V. DER", ApiText = "v. der" },
          new ConversionElement { PwsText = "v.d.", ApiText = "v.d." },
          new ConversionElement { PwsText = "V.D.", ApiText = "v.d." },
          new ConversionElement { PwsText = "v.dem", ApiText = "v.dem" },
          new ConversionElement { PwsText = "V.DEM", ApiText = "v.dem" },
          new ConversionElement { PwsText = "v.den", ApiText = "v.den" },
          new ConversionElement { PwsText = "V.DEN", ApiText = "v.den" },
          new ConversionElement { PwsText = "v.der", ApiText = "v.der" },
          new ConversionElement { PwsText = "V.DER", ApiText = "v.der" },
          new ConversionElement { PwsText = "van", ApiText = "van" },
          new ConversionElement { PwsText = "VAN", ApiText = "van" },
          new ConversionElement { PwsText = "van de", ApiText = "van de" },
          new ConversionElement { PwsText = "VAN DE", ApiText = "van de" },
          new ConversionElement { PwsText = "van dem", ApiText = "van dem" },
          new ConversionElement { PwsText = "VAN DEM", ApiText = "van dem" },
          new ConversionElement { PwsText = "van den", ApiText = "van den" },
          new ConversionElement { PwsText = "VAN DEN", ApiText = "van den" },
          new ConversionElement { PwsText = "van der", ApiText = "van der" },
          new ConversionElement { PwsText = "VAN DER", ApiText = "van der" },
          new ConversionElement { PwsText = "van gen", ApiText = "van gen" },
          new ConversionElement { PwsText = "VAN GEN", ApiText = "van gen" },
          new ConversionElement { PwsText = "van het", ApiText = "van het" },
          new ConversionElement { PwsText = "VAN HET", ApiText = "van het" },
          new ConversionElement { PwsText = "van t", ApiText = "van t" },
          new ConversionElement { PwsText = "VAN T", ApiText = "van t" },
          new ConversionElement { PwsText = "vande", ApiText = "vande" },
          new ConversionElement { PwsText = "VANDE", ApiText = "vande" },
          new ConversionElement { PwsText = "vandem", ApiText = "vandem" },
          new ConversionElement { PwsText = "VANDEM", ApiText = "vandem" },
          new ConversionElement { PwsText = "vanden", ApiText = "vanden" },
          new ConversionElement { PwsText = "VANDEN", ApiText = "vanden" },
          new ConversionElement { PwsText = "vander", ApiText = "vander" },
          new ConversionElement { PwsText = "VANDER", ApiText = "vander" },
          new ConversionElement { PwsText = "ven", ApiText = "ven" },
          new ConversionElement { PwsText = "VEN", ApiText = "ven" },
          new ConversionElement { PwsText = "ven der", ApiText = "ven der" },
          new ConversionElement { PwsText = "VEN DER", ApiText = "ven der" },
          new ConversionElement { PwsText = "ver", ApiText = "ver" },
          new ConversionElement { PwsText = "VER", ApiText = "ver" },
          new ConversionElement { PwsText = "vo", ApiText = "vo" },
          new ConversionElement { PwsText = "VO", ApiText = "vo" },
          new ConversionElement { PwsText = "vom", ApiText = "vom" },
          new ConversionElement { PwsText = "VOM", ApiText = "vom" },
          new ConversionElement { PwsText = "vom und zu", ApiText = "vom und zu" },
          new ConversionElement { PwsText = "VOM UND ZU", ApiText = "vom und zu" },
          new ConversionElement { PwsText = "von", ApiText = "von" },
          new ConversionElement { PwsText = "VON", ApiText = "von" },
          new ConversionElement { PwsText = "von de", ApiText = "von de" },
          new ConversionElement { PwsText = "VON DE", ApiText = "von de" },
          new ConversionElement { PwsText = "von dem", ApiText = "von dem" },
          new ConversionElement { PwsText = "VON DEM", ApiText = "von dem" },
          new ConversionElement { PwsText = "von den", ApiText = "von den" },
          new ConversionElement { PwsText = "VON DEN", ApiText = "von den" },
          new ConversionElement { PwsText = "von der", ApiText = "von der" },
          new ConversionElement { PwsText = "VON DER", ApiText = "von der" },
          new ConversionElement { PwsText = "von einem", ApiText = "von einem" },
          new ConversionElement { PwsText = "VON EINEM", ApiText = "von einem" },
          new ConversionElement { PwsText = "von la", ApiText = "von la" },
          new ConversionElement { PwsText = "VON LA", ApiText = "von la" },
          new ConversionElement { PwsText = "von Mast", ApiText = "von Mast" },
          new ConversionElement { PwsText = "VON MAST", ApiText = "von Mast" },
          new ConversionElement { PwsText = "von und zu", ApiText = "von und zu" },
          new ConversionElement { PwsText = "VON UND ZU", ApiText = "von und zu" },
          new ConversionElement { PwsText = "von und zu der", ApiText = "von und zu der" },
          new ConversionElement { PwsText = "VON UND ZU DER", ApiText = "von und zu der" },
          new ConversionElement { PwsText = "von und zur", ApiText = "von und zur" },
          new ConversionElement { PwsText = "VON UND ZUR", ApiText = "von und zur" },
          new ConversionElement { PwsText = "von zu", ApiText = "von zu" },
          new ConversionElement { PwsText = "VON ZU", ApiText = "von zu" },
          new ConversionElement { PwsText = "von zum", ApiText = "von zum" },
          new ConversionElement { PwsText = "VON ZUM", ApiText = "von zum" },
          new ConversionElement { PwsText = "von zur", ApiText = "von zur" },
          new ConversionElement { PwsText = "VON ZUR", ApiText = "von zur" },
          new ConversionElement { PwsText = "vonde", ApiText = "vonde" },
          new ConversionElement { PwsText = "VONDE", ApiText = "vonde" },
          new ConversionElement { PwsText = "vondem", ApiText = "vondem" },
          new ConversionElement { PwsText = "VONDEM", ApiText = "vondem" },
          new ConversionElement { PwsText = "vonden", ApiText = "vonden" },
          new ConversionElement { PwsText = "VONDEN", ApiText = "vonden" },
          new ConversionElement { PwsText = "vonder", ApiText = "vonder" },
          new ConversionElement { PwsText = "VONDER", ApiText = "vonder" },
          new ConversionElement { PwsText = "vor", ApiText = "vor" },
          new ConversionElement { PwsText = "VOR", ApiText = "vor" },
          new ConversionElement { PwsText = "vor dem", ApiText = "vor dem" },
          new ConversionElement { PwsText = "VOR DEM", ApiText = "vor dem" },
          new ConversionElement { PwsText = "vor den", ApiText = "vor den" },
          new ConversionElement { PwsText = "VOR DEN", ApiText = "vor den" },
          new ConversionElement { PwsText = "vor der", ApiText = "vor der" },
          new ConversionElement { PwsText = "VOR DER", ApiText = "vor der" },
          new ConversionElement { PwsText = "vorm", ApiText = "vorm" },
          new ConversionElement { PwsText = "VORM", ApiText = "vorm" },
          new ConversionElement { PwsText = "vorn", ApiText = "vorn" },
          new ConversionElement { PwsText = "VORN", ApiText = "vorn" },
          new ConversionElement { PwsText = "y", ApiText = "y" },
          new ConversionElement { PwsText = "Y", ApiText = "y" },
          new ConversionElement { PwsText = "y del", ApiText = "y del" },
          new ConversionElement { PwsText = "Y DEL", ApiText = "y del" },
          new ConversionElement { PwsText = "zu", ApiText = "zu" },
          new ConversionElement { PwsText = "ZU", ApiText = "zu" },
          new ConversionElement { PwsText = "zum", ApiText = "zum" },
          new ConversionElement { PwsText = "ZUM", ApiText = "zum" },
          new ConversionElement { PwsText = "zur", ApiText = "zur" },
          new ConversionElement { PwsText = "ZUR", ApiText = "zur" }
        }
      },
      {
        8036, new List<ConversionElement>
        {
          new ConversionElement { PwsText = "Bar", ApiText = "Bar" },
          new ConversionElement { PwsText = "BAR", ApiText = "Bar" },
          new ConversionElement { PwsText = "Baron", ApiText = "Baron" },
          new ConversionElement { PwsText = "BARON", ApiText = "Baron" },
          new ConversionElement { PwsText = "Baroness", ApiText = "Baroness" },
          new ConversionElement { PwsText = "BARONESS", ApiText = "Baroness" },
          new ConversionElement { PwsText = "Baronesse", ApiText = "Baronesse" },
          new ConversionElement { PwsText = "BARONESSE", ApiText = "Baronesse" },
          new ConversionElement { PwsText = "Baronin", ApiText = "Baronin" },
          new ConversionElement { PwsText = "BARONIN", ApiText = "Baronin" },
          new ConversionElement { PwsText = "Brand", ApiText = "Brand" },
          new ConversionElement { PwsText = "BRAND", ApiText = "Brand" },
          new ConversionElement { PwsText = "Burggraf", ApiText = "Burggraf" },
          new ConversionElement { PwsText = "BURGGRAF", ApiText = "Burggraf" },
          new ConversionElement { PwsText = "Burggräfin", ApiText = "Burggräfin" },
          new ConversionElement { PwsText = "BURGGRÄFIN", ApiText = "Burggräfin" },
          new ConversionElement { PwsText = "Condesa", ApiText = "Condesa" },
          new ConversionElement { PwsText = "CONDESA", ApiText = "Condesa" },
          new ConversionElement { PwsText = "Earl", ApiText = "Earl" },
          new ConversionElement { PwsText = "EARL", ApiText = "Earl" },
          new ConversionElement { PwsText = "Edle", ApiText = "Edle" },
          new ConversionElement { PwsText = "EDLE", ApiText = "Edle" },
          new ConversionElement { PwsText = "Edler", ApiText = "Edler" },
          new ConversionElement { PwsText = "EDLER", ApiText = "Edler" },
          new ConversionElement { PwsText = "Erbgraf", ApiText = "Erbgraf" },
          new ConversionElement { PwsText = "ERBGRAF", ApiText = "Erbgraf" },
          new ConversionElement { PwsText = "Erbgräfin", ApiText = "Erbgräfin" },
          new ConversionElement { PwsText = "ERBGRÄFIN", ApiText = "Erbgräfin" },
          new ConversionElement { PwsText = "Erbprinz", ApiText = "Erbprinz" },
          new ConversionElement { PwsText = "ERBPRINZ", ApiText = "Erbprinz" },
          new ConversionElement { PwsText = "Erbprinzessin", ApiText = "Erbprinzessin" },
          new ConversionElement { PwsText = "ERBPRINZESSIN", ApiText = "Erbprinzessin" },
          new ConversionElement { PwsText = "Ffr", ApiText = "Ffr" },
          new ConversionElement { PwsText = "FFR", ApiText = "Ffr" },
          new ConversionElement { PwsText = "Freifr", ApiText = "Freifr" },
          new ConversionElement { PwsText = "FREIFR", ApiText = "Freifr" },
          new ConversionElement { PwsText = "Freifrau", ApiText = "Freifrau" },
          new ConversionElement { PwsText = "FREIFRAU", ApiText = "Freifrau" },
          new ConversionElement { PwsText = "Freifräulein", ApiText = "Freifräulein" },
          new ConversionElement { PwsText = "FREIFRÄULEIN", ApiText = "Freifräulein" },
          new ConversionElement { PwsText = "Freih", ApiText = "Freih" },
          new ConversionElement { PwsText = "FREIH", ApiText = "Freih" },
          new ConversionElement { PwsText = "Freiherr", ApiText = "Freiherr" },
          new ConversionElement { PwsText = "FREIHERR", ApiText = "Freiherr" },
          new ConversionElement { PwsText = "Freiin", ApiText = "Freiin" },
          new ConversionElement { PwsText = "FREIIN", ApiText = "Freiin" },
          new ConversionElement { PwsText = "Frf", ApiText = "Frf" },
          new ConversionElement { PwsText = "FRF", ApiText = "Frf" },
          new ConversionElement { PwsText = "Frf.", ApiText = "Frf." },
          new ConversionElement { PwsText = "FRF.", ApiText = "Frf." },
          new ConversionElement { PwsText = "Frfr", ApiText = "Frfr" },
          new ConversionElement { PwsText = "FRFR", ApiText = "Frfr" },
          new ConversionElement { PwsText = "Frfr.", ApiText = "Frfr." },
          new ConversionElement { PwsText = "FRFR.", ApiText = "Frfr." },
          new ConversionElement { PwsText = "Frh", ApiText = "Frh" },
          new ConversionElement { PwsText = "FRH", ApiText = "Frh" },
          new ConversionElement { PwsText = "Frh.", ApiText = "Frh." },
          new ConversionElement { PwsText = "FRH.", ApiText = "Frh." },
          new ConversionElement { PwsText = "Frhr", ApiText = "Frhr" },
          new ConversionElement { PwsText = "FRHR", ApiText = "Frhr" },
          new ConversionElement { PwsText = "Frhr.", ApiText = "Frhr." },
          new ConversionElement { PwsText = "FRHR.", ApiText = "Frhr." },
          new ConversionElement { PwsText = "Fst", ApiText = "Fst" },
          new ConversionElement { PwsText = "FST", ApiText = "Fst" },
          new ConversionElement { PwsText = "Fst.", ApiText = "Fst." },
          new ConversionElement { PwsText = "FST.", ApiText = "Fst." },
          new ConversionElement { PwsText = "Fstn", ApiText = "Fstn" },
          new ConversionElement { PwsText = "FSTN", ApiText = "Fstn" },
          new ConversionElement { PwsText = "Fstn.", ApiText = "Fstn." },
          new ConversionElement { PwsText = "FSTN.", ApiText = "Fstn." },
          new ConversionElement { PwsText = "Fürst", ApiText = "Fürst" },
          new ConversionElement { PwsText = "FÜRST", ApiText = "Fürst" },
          new ConversionElement { PwsText = "Fürstin", ApiText = "Fürstin" },
          new ConversionElement { PwsText = "FÜRSTIN", ApiText = "Fürstin" },
          new ConversionElement { PwsText = "Gr", ApiText = "Gr" },
          new ConversionElement { PwsText = "GR", ApiText = "Gr" },
          new ConversionElement { PwsText = "Graf", ApiText = "Graf" },
          new ConversionElement { PwsText = "GRAF", ApiText = "Graf" },
          new ConversionElement { PwsText = "Gräfin", ApiText = "Gräfin" },
          new ConversionElement { PwsText = "GRÄFIN", ApiText = "Gräfin" },
          new ConversionElement { PwsText = "Grf", ApiText = "Grf" },
          new ConversionElement { PwsText = "GRF", ApiText = "Grf" },
          new ConversionElement { PwsText = "Grfn", ApiText = "Grfn" },
          new ConversionElement { PwsText = "GRFN", ApiText = "Grfn" },
          new ConversionElement { PwsText = "Grossherzog", ApiText = "Grossherzog" },
          new ConversionElement { PwsText = "GROSSHERZOG", ApiText = "Grossherzog" },
          new ConversionElement { PwsText = "Großherzog", ApiText = "Großherzog" },
          new ConversionElement { PwsText = "GROßHERZOG", ApiText = "Großherzog" },
          new ConversionElement { PwsText = "Grossherzogin", ApiText = "Grossherzogin" },
          new ConversionElement { PwsText = "GROSSHERZOGIN", ApiText = "Grossherzogin" },
          new ConversionElement { PwsText = "Großherzogin", ApiText = "Großherzogin" },
          new ConversionElement { PwsText = "GROßHERZOGIN", ApiText = "Großherzogin" },
          new ConversionElement { PwsText = "Herzog", ApiText = "Herzog" },
          new ConversionElement { PwsText = "HERZOG", ApiText = "Herzog" },
          new ConversionElement { PwsText = "Herzogin", ApiText = "Herzogin" },
          new ConversionElement { PwsText = "HERZOGIN", ApiText = "Herzogin" },
          new ConversionElement { PwsText = "Jhr", ApiText = "Jhr" },
          new ConversionElement { PwsText = "JHR", ApiText = "Jhr" },
          new ConversionElement { PwsText = "Jhr.", ApiText = "Jhr." },
          new ConversionElement { PwsText = "JHR.", ApiText = "Jhr." },
          new ConversionElement { PwsText = "Jonkheer", ApiText = "Jonkheer" },
          new ConversionElement { PwsText = "JONKHEER", ApiText = "Jonkheer" },
          new ConversionElement { PwsText = "Junker", ApiText = "Junker" },
          new ConversionElement { PwsText = "JUNKER", ApiText = "Junker" },
          new ConversionElement { PwsText = "Landgraf", ApiText = "Landgraf" },
          new ConversionElement { PwsText = "LANDGRAF", ApiText = "Landgraf" },
          new ConversionElement { PwsText = "Landgräfin", ApiText = "Landgräfin" },
          new ConversionElement { PwsText = "LANDGRÄFIN", ApiText = "Landgräfin" },
          new ConversionElement { PwsText = "Markgraf", ApiText = "Markgraf" },
          new ConversionElement { PwsText = "MARKGRAF", ApiText = "Markgraf" },
          new ConversionElement { PwsText = "Markgräfin", ApiText = "Markgräfin" },
          new ConversionElement { PwsText = "MARKGRÄFIN", ApiText = "Markgräfin" },
          new ConversionElement { PwsText = "Marques", ApiText = "Marques" },
          new ConversionElement { PwsText = "MARQUES", ApiText = "Marques" },
          new ConversionElement { PwsText = "Marquis", ApiText = "Marquis" },
          new ConversionElement { PwsText = "MARQUIS", ApiText = "Marquis" },
          new ConversionElement { PwsText = "Marschall", ApiText = "Marschall" },
          new ConversionElement { PwsText = "MARSCHALL", ApiText = "Marschall" },
          new ConversionElement { PwsText = "Ostoja", ApiText = "Ostoja" },
          new ConversionElement { PwsText = "OSTOJA", ApiText = "Ostoja" },
          new ConversionElement { PwsText = "Prinz", ApiText = "Prinz" },
          new ConversionElement { PwsText = "PRINZ", ApiText = "Prinz" },
          new ConversionElement { PwsText = "Prinzessin", ApiText = "Prinzessin" },
          new ConversionElement { PwsText = "PRINZESSIN", ApiText = "Prinzessin" },
          new ConversionElement { PwsText = "Przin", ApiText = "Przin" },
          new ConversionElement { PwsText = "PRZIN", ApiText = "Przin" },
          new ConversionElement { PwsText = "Rabe", ApiText = "Rabe" },
          new ConversionElement { PwsText = "RABE", ApiText = "Rabe" },
          new ConversionElement { PwsText = "Reichsgraf", ApiText = "Reichsgraf" },
          new ConversionElement { PwsText = "REICHSGRAF", ApiText = "Reichsgraf" },
          new ConversionElement { PwsText = "Reichsgräfin", ApiText = "Reichsgräfin" },
          new ConversionElement { PwsText = "REICHSGRÄFIN", ApiText = "Reichsgräfin" },
          new ConversionElement { PwsText = "Ritter", ApiText = "Ritter" },
          new ConversionElement { PwsText = "RITTER", ApiText = "Ritter" },
          new ConversionElement { PwsText = "Rr", ApiText = "Rr" },
          new ConversionElement { PwsText = "RR", ApiText = "Rr" },
          new ConversionElement { PwsText = "Truchsess", ApiText = "Truchsess" },
          new ConversionElement { PwsText = "TRUCHSESS", ApiText = "Truchsess" },
          new ConversionElement { PwsText = "Truchseß", ApiText = "Truchseß" },
          new ConversionElement { PwsText = "TRUCHSEß", ApiText = "Truchseß" }
        }
      }
    };
    #endregion
  }
}
