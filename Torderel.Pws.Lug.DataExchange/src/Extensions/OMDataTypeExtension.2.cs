/*
 * Turns an object-model decimal field into a nullable double, so an undefined field becomes null
 * instead of a default number. The mapping code uses it for working hours and the requested tax
 * allowance.
 */
using Torderel.Pws.Lug.DataExchange.Validation;

using Torderel.Pws.Lug.Wrap;
using Kernel = Torderel.Pws.Lug.Wrap.Kernel;
using CNet = Torderel.Pws.Lug.Wrap.CNet;
using DT = Torderel.Pws.Lug.Wrap.DT;
using SU = Torderel.Pws.Lug.Wrap.SU;
using OM = Torderel.Pws.Lug.Wrap.OM;
using PS = Torderel.Pws.Lug.Wrap.PS;
using PC = Torderel.Pws.Lug.Wrap.PC;
using BC = Torderel.Pws.Lug.Wrap.BC;

using Torderel.Pws.Lug.DataExchange.DomainModel;
using Torderel.Pws.Lug.DataExchange.ErrorMessages;

namespace Torderel.Pws.Lug.DataExchange.Extensions
{
	internal static class OMDataTypeExtension
	{
		public static double? GetIfDefined(this OM.DTDecimal dtDecimal)
		{
			double? decimalValue = dtDecimal.IsDefined() ? dtDecimal.Value() : (double?)null;
			return decimalValue;
		}

	}
}
