/*
 * Translates between stored payment-method codes and the integer codes exchanged with the external
 * record. Reading maps C1 to Barzahlung, C4 to Scheck, C6 and C8 to SEPA_Ueberweisung, the other
 * listed codes to Undefined and anything else to null. Writing accepts only Scheck, Barzahlung and
 * SEPA_Ueberweisung, so a stored C8 is written back as C6. Undefined or an unlisted number returns
 * false, and null leaves the field unchanged.
 */
using Torderel.Pws.Lug.Wrap.DT;

namespace Torderel.Pws.Lug.DataExchange.Extensions
{
    internal static class ZahlungsweiseExtension
    {
        /// <summary>
        /// Undefined (-1) is produced only when reading; passing it back makes MapFromDeid1231
        /// return false.
        /// </summary>
        public enum PaymentMethodsDE1231
        {
            Undefined = -1,
            Scheck = 1,
            Barzahlung = 4,
            SEPA_Ueberweisung = 5
        }

        public static int? MapToDeid1231(this Zahlungsweise zahlungsweise)
        {
            switch (zahlungsweise.GetValue())
            {
                case Zahlungsweise.EValues.C1:
                    return (int)PaymentMethodsDE1231.Barzahlung;

                case Zahlungsweise.EValues.C2:
                    return (int)PaymentMethodsDE1231.Undefined;

                case Zahlungsweise.EValues.C3:
                    return (int)PaymentMethodsDE1231.Undefined;

                case Zahlungsweise.EValues.C4:
                    return (int)PaymentMethodsDE1231.Scheck;

                case Zahlungsweise.EValues.C5:
                    return (int)PaymentMethodsDE1231.Undefined;

                case Zahlungsweise.EValues.C6:
                    return (int)PaymentMethodsDE1231.SEPA_Ueberweisung;

                case Zahlungsweise.EValues.C7:
                    return (int)PaymentMethodsDE1231.Undefined;

                case Zahlungsweise.EValues.C8:
                    return (int)PaymentMethodsDE1231.SEPA_Ueberweisung;

                default:
                    return null;
            }
        }

        /// <summary>
        /// For example, an incoming 5 casts to SEPA_Ueberweisung and assigns C6, while an incoming
        /// 2 falls through and returns false.
        /// </summary>
        public static bool MapFromDeid1231(this Zahlungsweise zahlungsweise, PaymentMethodsDE1231? paymentMethod)
        {
            if (paymentMethod.HasValue)
            {
                switch (paymentMethod.Value)
                {
                    case PaymentMethodsDE1231.Scheck:
                        zahlungsweise.Assign(Zahlungsweise.EValues.C4);
                        return true;

                    case PaymentMethodsDE1231.Barzahlung:
                        zahlungsweise.Assign(Zahlungsweise.EValues.C1);
                        return true;

                    case PaymentMethodsDE1231.SEPA_Ueberweisung:
                        zahlungsweise.Assign(Zahlungsweise.EValues.C6);
                        return true;
                }
            }
            else
            {
                return true;
            }

            return false;
        }
    }
}
