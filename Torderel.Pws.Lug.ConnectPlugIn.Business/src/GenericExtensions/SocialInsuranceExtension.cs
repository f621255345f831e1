/*
 * Converts the social insurance provision between a stored flag and an exchange code.
 * OnSetProperty reads the stored historical flag at the reference date: "J" becomes the east code,
 * and empty or "N" becomes the west code. OnCompleteValueDictionary does the reverse. It swaps the
 * code in the value dictionary for a LegalTreatment boolean: true for east, false for west. An
 * unknown code throws ConceptualException. OnCompleteContextGraph swaps the Employee element for a
 * social insurance element that carries the employee's filter ID.
 */
using System;
using Torderel.Pws.Lug.ConnectPlugIn.Contracts;
using Torderel.Pws.Lug.ConnectPlugIn.Contracts.Business;
using Torderel.Pws.Lug.GenericDataExchange.Contracts;
using Torderel.Pws.Lug.GenericDataExchange.Contracts.Exceptions;
using Torderel.Pws.Lug.GenericDataExchange.Contracts.Facades;
using GeneralConstants = Torderel.Pws.Lug.GenericDataExchange.Contracts.GeneralConstants;

namespace Torderel.Pws.Lug.ConnectPlugIn.Business.GenericExtensions
{
  /// <summary>
  ///   This class allow us to manipulate data that for us to a Social Insurance
  /// </summary>
  internal sealed class SocialInsuranceExtension : BusinessObjectExtensionBase
  {
    #region Constants

    /// <summary>
    /// Both codes are matched with ordinal comparison, so incoming strings must match exactly,
    /// including case.
    /// </summary>
    private const string apply_social_insurance_east_provision_codeName = "anwendung_der_sv_bestimmungen_ost";
    private const string apply_social_insurance_west_provision_codeName = "anwendung_der_sv_bestimmungen_west";

    #endregion

    #region Public Properties

    /// <inheritdoc />
    public override Type BusinessObjectType => typeof( SocialInsurance );

    #endregion

    #region Public Methods

    /// <inheritdoc />
    public override void OnCompleteContextGraph( IExecutionContext context )
    {
      Arg.NotNull( nameof( context ),
                   context );

      this.CompareIdFromBodyWithEmployeeId( context );

      // FilterId is read without a null check, so this step relies on the graph holding an
      // Employee element.
      string employeeId = context.DataTree
                                 .GetContextGraphElementByType( typeof( Employee ) )
                                 .FilterId;

      // The ID is read before the Employee element is removed; doing these two steps in the other
      // order would lose it.
      context.DataTree.RemoveContextGraphElementByType( typeof( Employee ) );

      IContextGraphElement contextGraphElement
        = context.DataTree
                 .BuildNewContextGraphElement( this.BusinessObjectType, employeeId );

      // The new element takes over the employee's filter ID, so later steps find the record
      // through the social insurance type alone.
      context.DataTree.ReplaceContextGraphElementByType( this.BusinessObjectType,
                                                         contextGraphElement );
    }

    /// <inheritdoc />
    public override void OnCompleteValueDictionary( IExecutionContext context )
    {
      Arg.NotNull( nameof( context ),
                   context );

      // When the dictionary holds no provision value, nothing is translated and no exception is
      // raised.
      if( !context.DataTree
                  .TryGetFromValueDictionary( (int)BusFields.SocialInsuranceProvision,
                                              out object socialInsuranceProvision ) )
      {
        return;
      }

      // This is a direct cast, so a non-string value throws InvalidCastException. A null value
      // matches neither code and reaches the final throw.
      string socialInsuranceProvisionString = (string)socialInsuranceProvision;

      if( string.CompareOrdinal( socialInsuranceProvisionString,
                                 apply_social_insurance_east_provision_codeName ) == 0 )
      {
        // The code entry is removed first, so the same field ID then holds only the boolean. For
        // example, the east code becomes true under LegalTreatment.
        context.DataTree
               .RemoveFromValueDictionary( (int)BusFields.SocialInsuranceProvision );

        context.DataTree.AddToValueDictionary( (int)BusFields.SocialInsuranceProvision, 
                                               true,
                                               nameof( SocialInsurance.LegalTreatment ) );

        return;
      }

      if( string.CompareOrdinal( socialInsuranceProvisionString,
                                 apply_social_insurance_west_provision_codeName ) == 0 )
      {
        context.DataTree
               .RemoveFromValueDictionary( (int)BusFields.SocialInsuranceProvision );

        context.DataTree.AddToValueDictionary( (int)BusFields.SocialInsuranceProvision,
                                               false,
                                               nameof( SocialInsurance.LegalTreatment ) );

        return;
      }

      // Any other string, including an empty one, is rejected with the unmatched value in the
      // message.
      throw new ConceptualException( GeneralConstants.Messages.EnumNotFound( socialInsuranceProvisionString ) );
    }

    /// <inheritdoc />
    public override object OnSetProperty( IExecutionContext context,
                                          int               propertyFieldId,
                                          object            value )
    {
      Arg.NotNull( nameof( context ),
                   context );

      // The handle is fetched on every call, even when the field is not the provision field.
      IPersAggHandle targetPersAggHandle = context.DataTree
                                                  .GetTargetBusinessObjectHierarchyElement()
                                                  .Handle;

      if( propertyFieldId == (int)BusFields.SocialInsuranceProvision )
      {
        // If the historical attribute cannot be read at the reference date, a TechnicalException
        // is thrown naming the target class ID and field ID.
        if( !context.DataAccessService
                    .GetHistAttribute( targetPersAggHandle,
                                       context.ReferenceDate,
                                       "Hist_Array_Kennz_NBL von MA_SV von MA_Statistik",
                                       "Wahr",
                                       out string attrValueString ) )
        {
          throw new TechnicalException( GeneralConstants.Messages
                                                        .InvalidFieldId( context.DataTree.GetTargetBusinessObjectHierarchyElement()
                                                                                .ClassId,
                                                                         propertyFieldId ) );
        }

        if( string.CompareOrdinal( attrValueString,
                                   "J" ) == 0 )
        {
          return apply_social_insurance_east_provision_codeName;
        }

        // A null or empty stored flag counts as west, the same as "N".
        if( string.IsNullOrEmpty( attrValueString ) ||
            string.CompareOrdinal( attrValueString,
                                   "N" ) == 0 )
        {
          return apply_social_insurance_west_provision_codeName;
        }
      }

      // Other fields, and stored flags other than "J", "N" or empty, return the caller's value
      // unchanged.
      return value;
    }

    #endregion
  }
}
