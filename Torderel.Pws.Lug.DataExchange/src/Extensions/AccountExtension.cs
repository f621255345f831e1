/*
 * Copies BIC and IBAN between an account record and a bank connection. Reading turns empty values
 * into null. Writing checks each non-null value before assigning it and returns false, with no
 * message, at the first invalid one, so an invalid BIC leaves the IBAN unchanged.
 */
using Torderel.Pws.Lug.Wrap.ZI;

namespace Torderel.Pws.Lug.DataExchange.Extensions
{
    internal static class AccountExtension
    {
        public static void MapFromBankverbindung(this DomainModel.Account account, Bankverbindung bankverbindung)
        {
            account.Bic = bankverbindung.BIC.Value().Nullify();
            account.Iban = bankverbindung.IBAN.Value().Nullify();
        }

        public static bool MapFromAccount(this Bankverbindung bankverbindung, DomainModel.Account account)
        {
            if (account.Bic != null)
            {
                if (!bankverbindung.BIC.Base.IsCorrect(account.Bic))
                {
                    return false;
                }

                bankverbindung.BIC.Assign(account.Bic);
            }

            if (account.Iban != null)
            {
                if (!bankverbindung.IBAN.Base.IsCorrect(account.Iban))
                {
                    return false;
                }

                bankverbindung.IBAN.Assign(account.Iban);
            }

            return true;
        }
    }
}
