/*
 * Maps the payment interval enum to exchange codes: monthly 1, weekly 2, daily 3, hourly 4, and
 * null for anything else. Only this reading direction exists; EmployeeExtension uses it for
 * PaymentMethod.
 */
using Torderel.Pws.Lug.Wrap;
using Kernel = Torderel.Pws.Lug.Wrap.Kernel;
using CNet = Torderel.Pws.Lug.Wrap.CNet;
using DT = Torderel.Pws.Lug.Wrap.DT;
using SU = Torderel.Pws.Lug.Wrap.SU;
using PC = Torderel.Pws.Lug.Wrap.PC;
using BC = Torderel.Pws.Lug.Wrap.BC;

namespace Torderel.Pws.Lug.DataExchange.Extensions
{
	internal static class ZahlungsweiseExtension
	{
        public static int? MapToDeid1231(this DT.Zahlungsweise zahlungsweise)
		{
			switch (zahlungsweise.GetValue())
			{
				case DT.Zahlungsweise.EValues.Monatlich:
					return 1;
				case DT.Zahlungsweise.EValues.Woechentlich:
					return 2;
				case DT.Zahlungsweise.EValues.Taeglich:
					return 3;
				case DT.Zahlungsweise.EValues.Stuendlich:
					return 4;
				default:
					return null;
			}
		}

	}
}
