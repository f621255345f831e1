/*
 * Turns a linked-record field into one connection update. The constructor wraps each editable
 * sub-field of the link as a standard attribute. Set finds the owning business object in the
 * context hierarchy, asks GetConnectionUpdateInfo for the update and submits it through the main
 * service. The update is built in a fixed order: a header chosen from the special connection kind,
 * an optional ownerId read from a parent object, one entry per sub-field from the value
 * dictionary, then entries copied from mapped special attributes. A missing owner id, an
 * unformattable value or a rejected submission ends in an exception that names the fields
 * involved.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Torderel.Pws.Lug.GenericDataExchange.Contracts;
using Torderel.Pws.Lug.GenericDataExchange.Contracts.Exceptions;
using Torderel.Pws.Lug.Wrap.CIEL;
using Torderel.Pws.Lug.Wrap.MOFL;
using Torderel.Pws.Lug.Wrap.OM;

namespace Torderel.Pws.Lug.GenericDataExchange
{
	internal sealed class ConnectionAttribute : WriteableAttribute
	{
		/// <summary>
		/// The link has no single field of its own, so it reports -1 and exposes its sub-fields'
		/// ids through FieldIds instead.
		/// </summary>
		public override int FieldId => -1;
		public override IEnumerable<int> FieldIds => attributeList.SelectMany(a => a.FieldIds);
		public override int ClassId => StimMetaAttribute.AttributeClassId;
		public override string Attriplex => StimMetaAttribute.Attriplex;
		private readonly StimMetaConnectionAttribute stimMetaConnectionAttribute;
		private readonly List<WriteableAttribute> attributeList;

		public ConnectionAttribute(StimMetaConnectionAttribute stimMetaConnectionAttribute)
		{
			StimMetaAttribute = stimMetaConnectionAttribute.Base;
			this.stimMetaConnectionAttribute = stimMetaConnectionAttribute;
			attributeList = new List<WriteableAttribute>();

			// Only editable sub-fields are kept, in metadata order, which is also the order their
			// values are added to the update.
			foreach (var stimMetaAttribute in stimMetaConnectionAttribute.SubAttributeArray
				.Where(a => a.IsEditable))
				attributeList.Add(new StandardAttribute(stimMetaAttribute));
		}

		/// <summary>
		/// The mandatory check needs every sub-field to pass, while one sub-field is enough for the
		/// any-value check; with no sub-fields, All yields true and Any yields false.
		/// </summary>
		public override bool HasAllMandatoryValues(ValueDictionary valueDictionary) => attributeList.All(attribute => attribute.HasAllMandatoryValues(valueDictionary));
		public override bool HasAnyValue(ValueDictionary valueDictionary) => attributeList.Any(attribute => attribute.HasAnyValue(valueDictionary));

		public override void Set(ExecutionContext context)
		{
			// The owner is looked up by the root attriplex; if it has no persistent handle yet,
			// nothing is written and the method returns without error.
			BusinessObjectHierarchyElement businessObjectOwner = context.BusinessObjectHierarchy.GetHierarchyElementByName(stimMetaConnectionAttribute.Base.AttriplexRoot);
			if (businessObjectOwner.PersAggHandleIsEmpty)
				return;
			CDLCIEL_HandleAggHandle ownerPersAggHandle = businessObjectOwner.PersAggHandle;

			// A new List starts at capacity zero and only grows when an item is added, so this
			// rejects a link that has no editable sub-fields.
			if (attributeList.Capacity == 0)
				throw new TechnicalException(GeneralConstants.Messages.FieldCouldNotBeSet(context.ValueDictionary.GetFieldName(FieldId)));

			CDLCIEL_ConnectionUpdateInfo connectionUpdateInfo = GetConnectionUpdateInfo(context);
			// The update is checked at full intensity; only the overall result is compared with
			// OK, so the exception lists the names of all sub-fields.
			if (context.CielMainService.SetConnection(ownerPersAggHandle, connectionUpdateInfo, OMCheckIntensity.CreateInstance(OMCheckIntensity.ECheckIntensity.ALL)) != CIELDefines.WRAP_CIEL_OK)
			{
				if (FieldId != -1)
					throw new TechnicalException(GeneralConstants.Messages.OneOfFieldsCouldNotBeSet(attributeList.Select(a => context.ValueDictionary.GetFieldName(a.FieldId))));
				else
					throw new TechnicalException(GeneralConstants.Messages.OneOfFieldsCouldNotBeSet(FieldIds.Select(context.ValueDictionary.GetFieldName)));
			}
		}

		/// <summary>
		/// Builds the payload without sending it; it reads the value dictionary and may read an
		/// owner attribute through the service.
		/// </summary>
		public CDLCIEL_ConnectionUpdateInfo GetConnectionUpdateInfo(ExecutionContext context)
		{
			CDLCIEL_ConnectionUpdateInfo connectionUpdateInfo = CreateConnectionUpdateInfo();

			if (!string.IsNullOrEmpty(stimMetaConnectionAttribute.ParentClass))
			{
				// set ownerId
				string ownerId = string.Empty;
				// Only the first hierarchy element whose class name equals ParentClass is read;
				// with no match ownerId stays empty and the check below throws.
				foreach (var businessObject in context.BusinessObjectHierarchy.Where(businessObject => businessObject.MetaPersAgg.Name == stimMetaConnectionAttribute.ParentClass))
				{
					context.CielMainService.GetAttribute(businessObject.PersAggHandle, stimMetaConnectionAttribute.SetAttriplex, out ownerId);
					break;
				}

				if (string.IsNullOrEmpty(ownerId))
					throw new TechnicalException(GeneralConstants.Messages.OwnerIdNotSetForConnection(ClassId, Attriplex));

				// update ownerId info
				bool isAnyAttributeChanged = attributeList.Any(x => context.ValueDictionary[x.FieldId] != null);
				connectionUpdateInfo.AddUpdateInfo(isAnyAttributeChanged ? CDLCIEL_UpdateInfo.CreateInstance("ownerId", ownerId) : CDLCIEL_UpdateInfo.CreateInstance("ownerId", string.Empty));
			}

			// add values
			foreach (WriteableAttribute attribute in attributeList)
			{
				// A missing key leaves value null, and it is still passed to enum conversion and
				// formatting.
				context.ValueDictionary.TryGetValue(attribute.FieldId, out var value);
				if (IsEnum(attribute.StimMetaAttribute))
					value = EnumConversion.ConvToPws(value?.ToString(), attribute.ClassId);

				if (!GetFormattedStringValue(value, attribute.ClassId, out string formattedStringValue))
				{
					throw new ConceptualException(GeneralConstants.Messages.FieldCouldNotBeSet(context.ValueDictionary.GetFieldName(attribute.FieldId)));
				}
				connectionUpdateInfo.AddUpdateInfo(CDLCIEL_UpdateInfo.CreateInstance(attribute.Attriplex, formattedStringValue));
			}

			var stimMetaSpecialAttributes = stimMetaConnectionAttribute.SpecialattributeArray;

			// only needed for quick&dirty fix of the connection with special connection type CopyVarient
			var stimMetaOwnerGroup = stimMetaConnectionAttribute.Base.GetOwnerGroup();
			// Owner sub-attributes are searched first by SrcAttplx1; the owner group search below
			// is only the fallback, and either source may be null.
			var stimMetaOwnerAttributes = stimMetaConnectionAttribute.Base.GetOwnerAttribute()?.SubAttributeArray;

			foreach (var stimMetaSpecialAttribute in stimMetaSpecialAttributes)
			{
				// find class attribute for special connection
				StimMetaAttribute stimMetaClassAttribute = null;

				if (stimMetaOwnerAttributes != null)
				{
					foreach (var attribute in stimMetaOwnerAttributes)
					{
						if (!string.Equals(attribute.Attriplex, stimMetaSpecialAttribute.SrcAttplx1))
							continue;

						stimMetaClassAttribute = attribute;
						break;
					}
				}

				if (stimMetaClassAttribute == null)
					stimMetaClassAttribute = stimMetaOwnerGroup?.FindAttributeByAttriplex(stimMetaSpecialAttribute.SrcAttplx1, true);

				if (stimMetaClassAttribute == null)
					throw new TechnicalException(GeneralConstants.Messages.InvalidSpecialConnectionKey(stimMetaSpecialAttribute.SrcAttplx1));

				// quick&dirty fix for copy varient because role id is overwritten on setting connection with a second wrong part master variant "Teilestamm Variante (Redundanz)"
				// first get all class attributes needed for getting the current value... normally the value is already stored in the value dictionary... but here it is not stored there...
				var classAttributes = stimMetaClassAttribute.SubAttributeArray.ToList();

				// second: get current value of the class attribute using the given attriplex2
				context.ValueDictionary.TryGetValue(classAttributes.First(x => x.Attriplex == stimMetaSpecialAttribute.SrcAttplx2).FieldId, out var specialValue);

				// The value comes from the sub-attribute whose attriplex equals SrcAttplx2, and
				// First throws if none matches; the enum test uses the class attribute, while
				// formatting uses that sub-attribute's class id.
				if (IsEnum(stimMetaClassAttribute))
					specialValue = EnumConversion.ConvToPws(specialValue?.ToString(), stimMetaClassAttribute.AttributeClassId);

				// third: format the string value to insert into the update info for setting the connection
				if (!GetFormattedStringValue(specialValue, classAttributes.First(x => x.Attriplex == stimMetaSpecialAttribute.SrcAttplx2).AttributeClassId, out string formattedStringValue))
				{
					throw new ConceptualException(GeneralConstants.Messages.FieldCouldNotBeSet(context.ValueDictionary.GetFieldName(stimMetaClassAttribute.FieldId)));
				}

				// lets add the quick and dirty values to avoid wrong classification like RollenId etc
				connectionUpdateInfo.AddUpdateInfo(CDLCIEL_UpdateInfo.CreateInstance(stimMetaSpecialAttribute.DestAttriplex, formattedStringValue));
			}

			return connectionUpdateInfo;
		}

		/// <summary>
		/// ReplaceTwoBackSelectionCurrent and ReplaceActualVariant give CURRENT;
		/// ReplaceTwoBackSelectionBase and DataStandAndReplacement give CURRENT with the jump flag
		/// set; VarianteOrRedundant gives INSTANCE. None, or any unlisted value, keeps the enum's
		/// zero value and no flag.
		/// </summary>
		private CDLCIEL_ConnectionUpdateInfo CreateConnectionUpdateInfo()
		{
			CDLCIEL_ConnectionUpdateInfo.ESelectionType selectionType = 0;
			bool jumpTwoBackFlag = false;

			switch (stimMetaConnectionAttribute.SpecialConnection)
			{
				case StimMetaConnectionAttribute.ESpecialConnection.ReplaceTwoBackSelectionCurrent:
					selectionType = CDLCIEL_ConnectionUpdateInfo.ESelectionType.CURRENT;
					break;
				case StimMetaConnectionAttribute.ESpecialConnection.ReplaceTwoBackSelectionBase:
					selectionType = CDLCIEL_ConnectionUpdateInfo.ESelectionType.CURRENT;
					jumpTwoBackFlag = true;
					break;
				case StimMetaConnectionAttribute.ESpecialConnection.ReplaceActualVariant:
					selectionType = CDLCIEL_ConnectionUpdateInfo.ESelectionType.CURRENT;
					break;
				case StimMetaConnectionAttribute.ESpecialConnection.VarianteOrRedundant:
					selectionType = CDLCIEL_ConnectionUpdateInfo.ESelectionType.INSTANCE;
					break;
				case StimMetaConnectionAttribute.ESpecialConnection.DataStandAndReplacement:
					selectionType = CDLCIEL_ConnectionUpdateInfo.ESelectionType.CURRENT;
					jumpTwoBackFlag = true;
					break;
				case StimMetaConnectionAttribute.ESpecialConnection.None:
					break;
			}

			return CDLCIEL_ConnectionUpdateInfo.CreateInstance(stimMetaConnectionAttribute.Base.Attriplex, selectionType, jumpTwoBackFlag);
		}
	}
}
