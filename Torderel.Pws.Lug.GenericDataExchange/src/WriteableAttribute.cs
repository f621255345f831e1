/*
 * Base for attributes that write a field value into a stored record, with the shared conversion
 * from a .NET value to the string form of the target field type. GetFormattedStringValue creates
 * the meta object for the class id and fills it through AssignToDtDataType, which picks a branch
 * by that object's runtime type. It then reads back the trimmed string. Subclasses supply the
 * field ids, class id and Attriplex, and decide in Set how the result is written.
 */
using System;
using System.Collections.Generic;
using Torderel.Pws.Lug.GenericDataExchange.Contracts;
using Torderel.Pws.Lug.Wrap.DT;
using Torderel.Pws.Lug.Wrap.MOFL;
using Torderel.Pws.Lug.Wrap.OM;
using Torderel.Pws.Lug.Wrap.TL;

namespace Torderel.Pws.Lug.GenericDataExchange
{
    internal abstract class WriteableAttribute
    {
        /// <summary>
        /// Marks a metadata field id as not set; IsEnum compares against it.
        /// </summary>
        protected const int UndefinedFieldId = -1;

        public StimMetaAttribute StimMetaAttribute { get; protected set; }

        protected static bool GetFormattedStringValue(object value , int classId , out string result)
        {
            var omMeta = OMMeta.CreateInstance((ushort) classId);
            var dataType = OMDataType.Upcast(omMeta);

            // When the value is rejected or the type is not handled, result is the empty string
            // and false is returned.
            if (!AssignToDtDataType(value , dataType))
            {
                result = string.Empty;

                return false;
            }

            dataType.ConvToOFL(out result);
            result = result.Trim();

            return true;
        }

        private static bool AssignToDtDataType(object value , OMDataType result)
        {
            // Null sets the field to undefined and counts as success for every type.
            if (value == null)
            {
                result.SetUndefined();

                return true;
            }

            var success = true;

            // The branches are tested in order and the first matching type wins. Each branch casts
            // value directly, so a value of the wrong .NET type throws InvalidCastException
            // instead of returning false.
            if (OMObjectId.IsOfType(result))
            {
                OMObjectId.Upcast(result).SetFromSQL((string) value);
            }
            else if (DTString.IsOfType(result))
            {
                var stringValue = (string) value;
                var dtString = DTString.Upcast(result);

                // Only the string, short, decimal and Abrechnungsdatum branches can reject a
                // value; the others assign it without a check.
                success = dtString.IsCorrect(stringValue);

                if (success)
                {
                    dtString.Assign(stringValue);
                }
            }
            else if (OMEnumeration.IsOfType(result))
            {
                result.SetFromOFL((string) value , false , TLOutputFormat.CreateInstance(default(TLOutputFormat.EOutputFormatType)));
            }
            else if (DTLong.IsOfType(result))
            {
                DTLong.Upcast(result).Assign((int) value);
            }
            else if (DTShort.IsOfType(result))
            {
                var shortValue = (short) value;
                var dtShort = DTShort.Upcast(result);

                success = dtShort.IsCorrect(shortValue);

                if (success)
                {
                    dtShort.Assign(shortValue);
                }
            }
            else if (Wahrheit.IsOfType(result))
            {
                // True becomes 'J' and false becomes 'N', stored as a signed byte.
                Wahrheit.Upcast(result).Assign((sbyte) ((bool) value ? 'J' : 'N'));
            }
            else if (Schalter.IsOfType(result))
            {
                // Stored as 1 for true and 0 for false.
                Schalter.Upcast(result).Assign((sbyte) ((bool) value ? 1 : 0));
            }
            else if (DTChar.IsOfType(result))
            {
                DTChar.Upcast(result).Assign((sbyte) value);
            }
            else if (Abrechnungsdatum.IsOfType(result))
            {
                success = TypeConversionHelper.ConvertApiStringToMonthOfEmergence((string) value , out var resultDateTime);

                if (success)
                {
                    Abrechnungsdatum.Upcast(result).Assign(resultDateTime);
                }
            }
            else if (DTDate.IsOfType(result))
            {
                // A registered custom date handler converts the value first, so while it is set
                // the value need not be a DateTime.
                if (TypeConversionHelper.CustomDateTypeHandler != null)
                {
                    DTDate.Upcast(result).Assign(TypeConversionHelper.CustomDateTypeHandler.FromCustomDate(value));
                }
                else
                {
                    DTDate.Upcast(result).Assign((DateTime) value);
                }
            }
            else if (DTDecimal.IsOfType(result))
            {
                // The value must be boxed as a double; a boxed decimal or int fails this unboxing
                // cast.
                var doubleValue = (double) value;
                var dtDecimal = DTDecimal.Upcast(result);

                success = dtDecimal.IsCorrect(doubleValue);

                if (success)
                {
                    dtDecimal.Assign(doubleValue);
                }
            }
            else if (SV_Nummer.IsOfType(result))
            {
                SV_Nummer.Upcast(result).Assign((string) value);
            }
            else
            {
                // A type not listed above reports failure instead of throwing.
                success = false;
            }

            return success;
        }

        protected static bool IsEnum(StimMetaAttribute stimMetaAttribute)
        {
            return stimMetaAttribute.EnumShortFieldId != UndefinedFieldId;
        }

        public abstract bool HasAllMandatoryValues(ValueDictionary valueDictionary);

        public abstract bool HasAnyValue(ValueDictionary valueDictionary);

        public abstract void Set(ExecutionContext context);

        public abstract int FieldId { get; }

        public abstract IEnumerable<int> FieldIds { get; }

        public abstract int ClassId { get; }

        public abstract string Attriplex { get; }
    }
}
