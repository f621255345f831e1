/*
 * Converts the voluntary nursing insurance category between two stored attributes and exchange
 * codes. OnSetProperty reads the two attributes and returns one of three codes.
 * OnCompleteValueDictionary turns each code into a premium code plus an IsPaidByEmployee boolean
 * under a second field ID. For example, "J" with "normal" yields
 * "automatisch_mit_zuschuss_auf_entgelt", which then becomes
 * "hoechstbeitrag_automatisch_berechnet" with IsPaidByEmployee set to true. The context graph and
 * data transfer object hooks tie the record to its employee in the same way as the other
 * extensions.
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
  ///   This class allow us to manipulate data that for us to a Voluntary Insurance
  /// </summary>
  internal sealed class VoluntaryInsuranceExtension : BusinessObjectExtensionBase
  {
    #region Constants

    /// <summary>
    /// This is the field ID for the IsPaidByEmployee entry that OnCompleteValueDictionary adds
    /// alongside the category.
    /// </summary>
    private const int isPaidByEmployeeFieldId = 12575;

    #endregion

    #region Public Properties

    /// <inheritdoc />
    public override Type BusinessObjectType => typeof( VoluntaryInsurance );

    #endregion

    #region Public Methods

    /// <inheritdoc />
    public override void OnCompleteContextGraph( IExecutionContext context )
    {
      Arg.NotNull( nameof( context ),
                   context );

      this.CompareIdFromBodyWithEmployeeId( context );

      // ExecutionMode is tested as flags, so any mode that includes Delete swaps in an element
      // with an empty filter ID.
      if( ( context.ExecutionMode & ExecutionMode.Delete ) != 0 )
      {
        context.DataTree.ReplaceContextGraphElementByType( this.BusinessObjectType,
                                                           context.DataTree
                                                                  .BuildNewContextGraphElement( this.BusinessObjectType,
                                                                                                string.Empty ) );
      }
    }

    /// <inheritdoc />
    public override void OnDataTransferObjectCreated( IExecutionContext context,
                                                      object            dataTransferObject )
    {
      Arg.NotNull( nameof( context ),
                   context );

      // An object of any other type returns without reaching the base hook.
      if( !( dataTransferObject is VoluntaryInsurance voluntaryInsuranceDTO ) )
      {
        return;
      }

      string employeeId = context.DataTree
                                 .GetContextGraphElementByType( typeof( Employee ) )
                                 ?.FilterId;

      // Without an employee ID, the object is dropped before the base hook is called.
      if( string.IsNullOrEmpty( employeeId ) )
      {
        return;
      }

      voluntaryInsuranceDTO.Id = employeeId;

      base.OnDataTransferObjectCreated( context,
                                        dataTransferObject );
    }

    /// <inheritdoc />
    public override void OnCompleteValueDictionary( IExecutionContext context )
    {
      Arg.NotNull( nameof( context ),
                   context );

      // When there is no category value, neither the category nor IsPaidByEmployee is written.
      if( !context.DataTree
                  .TryGetFromValueDictionary( (int)BusFields.VoluntaryInsuranceCategory,
                                              out object voluntaryInsuranceCategory ) )
      {
        return;
      }

      // This is a direct cast, so a non-string value throws InvalidCastException. A null value
      // matches no code and reaches the final throw.
      string voluntaryInsuranceCategoryString = (string)voluntaryInsuranceCategory;

      if( string.CompareOrdinal( voluntaryInsuranceCategoryString,
                                 "automatisch_berechnet" ) == 0 )
      {
        // The code entry is removed first, so the same field ID then holds only the premium code.
        context.DataTree
               .RemoveFromValueDictionary( (int)BusFields.VoluntaryInsuranceCategory );

        // Both automatic codes map to the same premium code; only the IsPaidByEmployee value added
        // after it tells them apart.
        context.DataTree.AddToValueDictionary( (int)BusFields.VoluntaryInsuranceCategory,
                                               "hoechstbeitrag_automatisch_berechnet",
                                               "MaximalPremiumForVoluntaryNursingInsurance" );

        // "automatisch_berechnet" corresponds to stored "N", so the employer-paid flag is false.
        context.DataTree.AddToValueDictionary( isPaidByEmployeeFieldId,
                                               false,
                                               "IsPaidByEmployee" );

        return;
      }

      if( string.CompareOrdinal( voluntaryInsuranceCategoryString,
                                 "automatisch_mit_zuschuss_auf_entgelt" ) == 0 )
      {
        context.DataTree.RemoveFromValueDictionary( (int)BusFields.VoluntaryInsuranceCategory );

        context.DataTree.AddToValueDictionary( (int)BusFields.VoluntaryInsuranceCategory,
                                               "hoechstbeitrag_automatisch_berechnet",
                                               "MaximalPremiumForVoluntaryNursingInsurance" );

        // This is the only case that sets IsPaidByEmployee to true, matching stored "J" with
        // "normal".
        context.DataTree.AddToValueDictionary( isPaidByEmployeeFieldId,
                                               true,
                                               "IsPaidByEmployee" );

        return;
      }

      if( string.CompareOrdinal( voluntaryInsuranceCategoryString,
                                 "manuell_mit_betragsangabe" ) == 0 )
      {
        context.DataTree.RemoveFromValueDictionary( (int)BusFields.VoluntaryInsuranceCategory );

        // The manual code maps to a different premium code, and IsPaidByEmployee is always false
        // here.
        context.DataTree.AddToValueDictionary( (int)BusFields.VoluntaryInsuranceCategory,
                                               "abweichender_hoechstbeitrag_manuelle_eingabe",
                                               "MaximalPremiumForVoluntaryNursingInsurance" );

        context.DataTree.AddToValueDictionary( isPaidByEmployeeFieldId,
                                               false,
                                               "IsPaidByEmployee" );

        return;
      }

      // Any other string, including an empty one, is rejected with the unmatched value in the
      // message.
      throw new ConceptualException( GeneralConstants.Messages.EnumNotFound( voluntaryInsuranceCategoryString ) );
    }

    /// <inheritdoc />
    public override object OnSetProperty( IExecutionContext context,
                                          int               propertyFieldId,
                                          object            value )
    {
      Arg.NotNull( nameof( context ),
                   context );

      IPersAggHandle targetPersAggHandle = context.DataTree
                                                  .GetTargetBusinessObjectHierarchyElement()
                                                  .Handle;

      if( propertyFieldId == (int)BusFields.VoluntaryInsuranceCategory )
      {
        // Both attributes must be readable before any mapping is done; a failed read of either one
        // throws a TechnicalException naming the class ID and field ID.
        if( !context.DataAccessService
                    .GetAttribute( targetPersAggHandle,
                                   "PV_frw_AG_Zuschuss_aus_Entgelt",
                                   out string calculatingAutomaticallyOnPayment ) )
        {
          throw new TechnicalException( GeneralConstants.Messages
                                                        .InvalidFieldId( context.DataTree.GetTargetBusinessObjectHierarchyElement()
                                                                                .ClassId,
                                                                         propertyFieldId ) );
        }

        if( !context.DataAccessService
                    .GetAttribute( targetPersAggHandle,
                                   "PV_freiwillig",
                                   out string voluntarilyInsured ) )
        {
          throw new TechnicalException( GeneralConstants.Messages
                                                        .InvalidFieldId( context.DataTree.GetTargetBusinessObjectHierarchyElement()
                                                                                .ClassId,
                                                                         propertyFieldId ) );
        }

        // The two automatic codes need "normal" as the second attribute, and the first attribute
        // decides between them.
        if( string.CompareOrdinal( calculatingAutomaticallyOnPayment,
                                   "J" ) == 0 &&
            string.CompareOrdinal( voluntarilyInsured,
                                   "normal" ) == 0 )
        {
          return "automatisch_mit_zuschuss_auf_entgelt";
        }

        if( string.CompareOrdinal( calculatingAutomaticallyOnPayment,
                                   "N" ) == 0 &&
            string.CompareOrdinal( voluntarilyInsured,
                                   "normal" ) == 0 )
        {
          return "automatisch_berechnet";
        }

        // "manuell" wins whatever the first attribute holds, since the checks above it require
        // "normal".
        if( string.CompareOrdinal( voluntarilyInsured,
                                   "manuell" ) == 0 )
        {
          return "manuell_mit_betragsangabe";
        }
      }

      // Other fields, and attribute pairs that match no case (for example "J" with an unknown
      // second value), return the caller's value unchanged.
      return value;
    }

    #endregion
  }
}
